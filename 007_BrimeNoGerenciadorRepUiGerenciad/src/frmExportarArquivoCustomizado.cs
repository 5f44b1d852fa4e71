/*
 * Lets the user pick one registered custom export file and writes to its path the punch records
 * collected from the REPs linked to it, either all of them or only those in a date range. Load
 * fills the combo with ItemArquivo wrappers. btnExportar_Click validates the selection and the
 * period, builds every line through MontarLinhas, checks that the target folder exists and writes
 * the file in ISO-8859-1. MontarLinhas reads each REP's records in batches and hands each batch to
 * the domain formatter with the file's mask. Avisar and SetarMensagem fill the shared _mensagem,
 * which only Load creates, so Load must run before any message is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Exportação do arquivo customizado (modo ArquivoCustomizado): escolhido um dos arquivos
    /// cadastrados, grava no caminho dele as marcações coletadas dos seus REPs (todas ou as do
    /// período), na máscara do arquivo.
    /// </summary>
    public partial class frmExportarArquivoCustomizado : Form
    {
        /// <summary>
        /// Single message object reused by every dialog this form opens; each call to SetarMensagem
        /// overwrites all four of its fields.
        /// </summary>
        private Mensagem _mensagem;

        public frmExportarArquivoCustomizado()
        {
            InitializeComponent();

            // The designer icon is kept only when the EQUIPAMENTO_BRIMENO registry flag is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                Icon = null;
            }
        }

        private void frmExportarArquivoCustomizado_Load(object sender, EventArgs e)
        {
            _mensagem = new Mensagem();
            Interface.RecuperarLayout(this);
            dtpDe.Value = DateTime.Today;
            dtpAte.Value = DateTime.Today;
            try
            {
                // Each registered custom file becomes one combo item whose visible text comes from
                // ItemArquivo.ToString. The first item is preselected, so there is an export
                // target unless the list is empty.
                foreach (ArquivoBilhete arquivo in new Bi.Dominio.ArquivoBilhete().PesquisarArquivosCustomizado())
                {
                    cboArquivo.Items.Add(new ItemArquivo(arquivo));
                }
                if (cboArquivo.Items.Count > 0)
                {
                    cboArquivo.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // TratarErro shows the error and returns true only when the exception policy asks
                // to rethrow; in that case the original exception leaves this handler.
                if (frmMensagem.TratarErro(this, ex, Resources.errCONSULTAR))
                    throw;
            }
        }

        private void chkPeriodo_CheckedChanged(object sender, EventArgs e)
        {
            dtpDe.Enabled = chkPeriodo.Checked;
            dtpAte.Enabled = chkPeriodo.Checked;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            ItemArquivo item = cboArquivo.SelectedItem as ItemArquivo;
            if (item == null)
            {
                Avisar(Resources.msg_AFD_PROCESSANDO_SEM_ARQUIVOS);
                return;
            }
            // Only the dates are compared and times are ignored, so equal dates are accepted as a
            // one-day range.
            if (chkPeriodo.Checked && dtpDe.Value.Date > dtpAte.Value.Date)
            {
                Avisar(Resources.msgAVISO_DATA_INVALIDA);
                dtpDe.Focus();
                return;
            }

            lstLog.Items.Clear();
            lstLog.Items.Add(Resources.msg_AFD_INICIANDO_EXPORTACAO);
            Cursor = Cursors.WaitCursor;
            try
            {
                List<string> linhas = MontarLinhas(item.Arquivo);
                // An empty list means no REP of the file produced records, either at all or inside
                // the period. The method returns before writing, so any existing file stays
                // untouched.
                if (linhas.Count == 0)
                {
                    Cursor = Cursors.Default;
                    lstLog.Items.Add(Resources.msg_AFD_PROCESSANDO_SEM_NSR);
                    Avisar(Resources.msg_AFD_PROCESSANDO_SEM_NSR);
                    return;
                }

                // GetFullPath resolves a relative LocalBilhete against the current directory
                // before its folder is taken. Only the folder's existence is checked here, and the
                // file itself is replaced whole by WriteAllLines.
                string pasta = Path.GetDirectoryName(Path.GetFullPath(item.Arquivo.LocalBilhete));
                if (!Directory.Exists(pasta))
                {
                    Cursor = Cursors.Default;
                    lstLog.Items.Add(Resources.msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND);
                    Avisar(Resources.msg_AFD_GRAVANDO_ARQUIVO_DIR_NOT_FOUND);
                    return;
                }
                File.WriteAllLines(item.Arquivo.LocalBilhete, linhas.ToArray(), Encoding.GetEncoding("iso-8859-1"));
                Cursor = Cursors.Default;

                lstLog.Items.Add(Resources.msg_AFD_GRAVANDO_ARQUIVO_SUCESSO);
                SetarMensagem(Text, Resources.msg_AFD_PROCESSANDO_COM_SUCESSO, TipoMensagem.Concluido, null);
                new frmMensagem().ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                lstLog.Items.Add(Resources.msg_AFD_GRAVANDO_ARQUIVO_FALHA);
                if (frmMensagem.TratarErro(this, ex, Resources.msg_AFD_ERRO_PROCESSAR_AFD))
                    throw;
            }
        }

        /// <summary>
        /// As marcações de cada REP do arquivo, lidas em lotes pelo NSR, na máscara do arquivo.
        /// </summary>
        private List<string> MontarLinhas(ArquivoBilhete arquivo)
        {
            List<string> linhas = new List<string>();
            // This global setting picks which of the two record queries is used for every REP of
            // the file.
            bool unificada = new Bi.Dominio.ConfiguracoesGerais().PesquisarConfigGerais().UnificaColetaAFD;
            Bi.Dominio.ArquivoCustomizado customizado = new Bi.Dominio.ArquivoCustomizado();
            // Stays true only for the very first non-empty batch across all REPs, not once per
            // REP, and is passed to MontaArquivoCustomizado.
            bool primeiroLote = true;

            foreach (DataRow linhaRep in new Bi.Dominio.ArquivoBilhete().PesquisarRepsDoArquivo(arquivo).Rows)
            {
                RepBase rep = new Bi.Dominio.RepBase().PesquisarRepPorID(Convert.ToInt32(linhaRep[0]));
                lstLog.Items.Add(Resources.msg_AFD_PROCESSANDO_REP + rep.Desc);
                lstLog.Refresh();

                RepAFD repAFD = Bi.Dominio.RepAFD.PesquisarRepAFDPorREP(rep.RepId);
                // A REP with no AFD record, or with ultimoNSR below 1, adds no lines and is not
                // queried.
                if (repAFD == null || repAFD.ultimoNSR < 1)
                {
                    continue;
                }

                ParametrosExportacaoAFD parametros = new ParametrosExportacaoAFD();
                parametros.TipoArquivo = Constantes.ARQUIVO_AFD.ARQUIVO_CUSTOMIZADO;
                parametros.TipoExportacao = Constantes.TIPO_ARQUIVO.CUSTOMIZADO;
                if (chkPeriodo.Checked)
                {
                    // The range is encoded as yyMMddHHmm. DataDe ends in 0000 and DataAte ends in
                    // 2359, so the last day counts up to minute 23:59. When the box is unchecked,
                    // both fields stay unset.
                    parametros.DataDe = dtpDe.Value.Date.ToString("yyMMddHHmm", CultureInfo.InvariantCulture);
                    parametros.DataAte = dtpAte.Value.Date.AddHours(23).AddMinutes(59).ToString("yyMMddHHmm", CultureInfo.InvariantCulture);
                }

                // The loop ends only when a query returns an empty batch. After each batch, the
                // NSR of its last record is stored in ultNsrPesquisado for the next query.
                while (true)
                {
                    List<RegistroAFD> lote = unificada
                        ? Bi.Dominio.RegistroAFD.PesquisarTodosOsRegistrosColetaAFD(repAFD, parametros)
                        : Bi.Dominio.RegistroAFD.PesquisarTodosOsRegistrosAFD(repAFD, parametros);
                    if (lote.Count == 0)
                    {
                        break;
                    }
                    linhas.AddRange(customizado.MontaArquivoCustomizado(lote, arquivo.Formato, rep, arquivo.LocalBilhete, primeiroLote));
                    primeiroLote = false;
                    parametros.ultNsrPesquisado = lote[lote.Count - 1].NSR;
                }
            }
            return linhas;
        }

        private void Avisar(string texto)
        {
            SetarMensagem(Text, texto, TipoMensagem.Aviso, null);
            new frmMensagem().ShowDialog(_mensagem, this);
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmExportarArquivoCustomizado_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        /// <summary>Arquivo na lista: caminho e REPs.</summary>
        private class ItemArquivo
        {
            public readonly ArquivoBilhete Arquivo;

            public ItemArquivo(ArquivoBilhete arquivo)
            {
                Arquivo = arquivo;
            }

            /// <summary>
            /// The combo text is the path, two spaces, then the REP description in parentheses.
            /// </summary>
            public override string ToString()
            {
                return Arquivo.LocalBilhete + "  (" + Arquivo.descricaoREP + ")";
            }
        }
    }
}
