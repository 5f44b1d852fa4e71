/*
 * Exports the stored punch records (marcações) for one employer to a file, filtered by card
 * number, date range and either one Rep or all of that employer's Reps, in one of two output
 * formats picked by radio buttons. On Load, Inicializar sets the default dates and fills the
 * employer combo. Selecting an employer fires cboMainEmpregador_SelectedIndexChanged, which
 * refills the Rep combo from that employer's ListaRep. The browse button chooses and creates the
 * target file. The export button first runs ChecarFiltro and ChecarCaminhoArquivo, then Exportar
 * builds a Bilhete filter through CriarFiltro and passes it to Marcacao.ProcessarBilhetes. All
 * message boxes share the single _mensagem object, whose fields are overwritten before each
 * frmMensagem.ShowDialog call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;
using ArquivoBilhete = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;
using RepBase = BrimeNo.GerenciadorRep.Bi.Entidade.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmExportarMarcacaoMulti : Form
    {
        /// <summary>
        /// Created in Inicializar; ConfigArquivoCustomizado sets its Formato and passes it to
        /// frmArqCustomizado.
        /// </summary>
        private ArquivoBilhete _arquivoEnt = null;
        /// <summary>
        /// Shared by every message box on this form; it stays null until Inicializar runs, and
        /// btnCancelar_Click sets it back to null before closing.
        /// </summary>
        private Mensagem _mensagem = null;
        /// <summary>
        /// Holds the stream returned by SaveFileDialog.OpenFile only long enough to close it.
        /// </summary>
        private System.IO.FileStream _fs = null;
        /// <summary>
        /// Custom layout returned by frmArqCustomizado; when it is null or empty, Exportar uses the
        /// default template instead.
        /// </summary>
        private string _cmz;
        /// <summary>
        /// These two indices are read only when _selecionadoRep is true.
        /// </summary>
        private int _indexEmpregador;
        private int _indexRep;
        /// <summary>
        /// Set to true only by ShowDialog(int, int); it puts the form into a mode where the
        /// employer and Rep are preselected and locked.
        /// </summary>
        private bool _selecionadoRep;

        public frmExportarMarcacaoMulti()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The indices must be stored before this.ShowDialog runs, because Load, and the combo
        /// selection it triggers, reads them during that call. Both are assigned straight to
        /// ComboBox.SelectedIndex, so each must be a valid position: the first in the employer
        /// list, the second in that employer's Rep list.
        /// </summary>
        public void ShowDialog(int indexEmpregador, int indexRep)
        {
            _selecionadoRep = true;
            _indexEmpregador = indexEmpregador;
            _indexRep = indexRep;
            this.ShowDialog();
        }

        /// <summary>
        /// _mensagem is created first because CarregarComboEmpregador fires the employer selection
        /// handler, and that handler can already show a message that writes into _mensagem.
        /// </summary>
        private void Inicializar()
        {
            try
            {
                _mensagem = new Mensagem();
                CarregarDatas();
                CarregarComboEmpregador();
                _arquivoEnt = new ArquivoBilhete();
            }
            catch (AppBrimenoException ee)
            {
                // AppBrimenoException is logged under the handled-error policy and never rethrown.
                // Other exceptions go through "Politica Ui", whose return value decides whether
                // they are rethrown or shown.
                ExceptionPolicy.HandleException(ee, "Politica Erro Tratado");
                string titulo = Resources.errCONSULTAR;
                // The error detail combines the inner exception's Data["mensagem"] entry with the
                // outer message.
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO,
                    ee.InnerException.Data["mensagem"].ToString(),
                    ee.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ee)
            {
                bool rethrow = ExceptionPolicy.HandleException(ee, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string titulo = Resources.errCONSULTAR;
                string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1,
                                                   ee.Message.ToString());

                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }

        }

        /// <summary>
        /// The default range runs from the first day of the current month to today; for example, on
        /// the 15th the From picker becomes the 1st of that month.
        /// </summary>
        private void CarregarDatas()
        {
            tmpDataDe.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 01);
            tmpDataAte.Value = DateTime.Today;
        }

        /// <summary>
        /// Setting SelectedIndex on the employer combo raises SelectedIndexChanged, which is what
        /// fills the Rep combo. If no employers are returned, nothing is selected and the Rep combo
        /// stays empty.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<Empregador> listaEmpregadorEnt;
            var empregadorAppCtrl = new Bi.Dominio.Empregador();
            listaEmpregadorEnt = empregadorAppCtrl.PesquisarEmpregadoresComAssociados(CommandType.Text);
            cboMainEmpregador.Items.Clear();
            foreach (Empregador empregadorEnt in listaEmpregadorEnt)
            {
                cboMainEmpregador.Items.Add(empregadorEnt);
            }
            if (cboMainEmpregador.Items.Count > 0)
            {
                if (_selecionadoRep)
                    cboMainEmpregador.SelectedIndex = _indexEmpregador;
                else
                    cboMainEmpregador.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clears the text when "all cards" is checked, so ChecarFiltro does not validate a number
        /// that CriarFiltro would ignore anyway.
        /// </summary>
        private void DesabilitarTxtCartao()
        {
            if (chkTodosCartoes.Checked)
            {
                txtCartao.Text = "";
                txtCartao.Enabled = false;
            }
            else
            {
                txtCartao.Enabled = true;
            }
        }

        /// <summary>
        /// The picker values are kept while disabled; CriarFiltro simply skips them when "no
        /// interval" is checked.
        /// </summary>
        private void DesabilitarIntervalo()
        {
            if (chkSemIntervalo.Checked)
            {
                tmpDataDe.Enabled = false;
                tmpDataAte.Enabled = false;
            }
            else
            {
                tmpDataDe.Enabled = true;
                tmpDataAte.Enabled = true;
            }
        }

        /// <summary>
        /// txtCaminho is read-only, so it is empty only when the user has not browsed yet or
        /// declined to overwrite an existing file.
        /// </summary>
        private bool ChecarCaminhoArquivo()
        {
            string msg = "";
            frmMensagem frmMsg = null;

            if (txtCaminho.Text.Equals(""))
            {
                msg = Resources.msgAVISO_CAMINHO_DO_ARQUIVO_DEVE_SER_INFORMADO;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The checks run in order, and the first one that fails shows a warning and returns false,
        /// sometimes after moving focus to the field at fault. Passing every check guarantees what
        /// CriarFiltro needs: a numeric card when one is required, and a selected Rep unless all
        /// Reps is checked.
        /// </summary>
        private bool ChecarFiltro()
        {
            string msg = "";
            frmMensagem frmMsg = null;
            bool semParametros = false;

            if (txtCartao.Text.Equals("") && chkTodosCartoes.Checked == false)
            {
                msg = Resources.msgINFORME_CARTAO;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                txtCartao.Focus();
                return false;
            }

            // KeyPress blocks typed non-digits but not pasted text, so the card is also checked by
            // parsing it.
            if (!txtCartao.Text.Equals("") && chkTodosCartoes.Checked == false && ChecarSomenteNumerico() == false)
            {
                msg = Resources.msgAVISO_CARTAO_INVALIDO;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                txtCartao.Focus();
                return false;
            }

            // A single Rep must be chosen unless "all Reps" is checked; cboRep.SelectedIndex is -1
            // after each employer change.
            if (chkTodosRep.Checked == false && cboRep.SelectedIndex < 0)
            {
                msg = Resources.msgINFORME_REP;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                cboRep.Focus();
                return false;
            }


            if (chkTodosCartoes.Checked == false && txtCartao.Text.Equals(""))
            {
                semParametros = true;
            }
            else
            {
                semParametros = false;
            }

            if (semParametros && chkSemIntervalo.Checked)
            {
                msg = Resources.msgINFORME_FILTRO;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            // Equal dates are accepted; only a To date earlier than the From date is rejected, for
            // example From the 10th and To the 9th.
            if (chkSemIntervalo.Checked == false && tmpDataAte.Value < tmpDataDe.Value)
            {
                msg = Resources.msgAVISO_INTERVALO_INVALIDO;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the text parses as an unsigned 64-bit number. With MaxLength 16, any
        /// digit string fits below the UInt64 limit, so text accepted here also parses in
        /// CriarFiltro.
        /// </summary>
        private bool ChecarSomenteNumerico()
        {
            try
            {
                UInt64.Parse(txtCartao.Text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Callers pass the form's Text as the title and the specific resource text as the status
        /// line, including in the error handlers.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Resets the card and interval controls and reloads the default dates; it leaves the
        /// employer, the Rep and the path unchanged.
        /// </summary>
        private void Limpar()
        {
            txtCartao.Text = "";
            chkTodosCartoes.Checked = false;
            txtCartao.Enabled = true;
            chkSemIntervalo.Checked = false;
            tmpDataDe.Enabled = true;
            tmpDataAte.Enabled = true;
            CarregarDatas();
        }

        /// <summary>
        /// The suggested file name, extension and filter come from the TPC resources when TopPonto
        /// Cripto is checked, and from the TXT resources otherwise.
        /// </summary>
        private void ProcurarArquivo()
        {
            try
            {
                if (rdbTopPontoCripto.Checked)
                {
                    sfdDialog.FileName = Resources.msgNOME_ARQUIVO_BILHETES_TPC;
                    sfdDialog.DefaultExt = Resources.msgEXTENSAO_TPC;
                    sfdDialog.Filter = Resources.msgFILTRO_TPC;
                }
                else
                {
                    sfdDialog.FileName = Resources.msgNOME_ARQUIVO_BILHETES_TXT;
                    sfdDialog.DefaultExt = Resources.msgEXTENSAO_TXT;
                    sfdDialog.Filter = Resources.msgFILTRO_TXT;
                }
                sfdDialog.InitialDirectory = @"c:\";
                sfdDialog.RestoreDirectory = true;
                sfdDialog.Title = Text;

                DialogResult drslt = sfdDialog.ShowDialog();

                //não faz nada se o usuário cancelar o FileDialog.
                if (drslt != DialogResult.OK)
                {
                    return;
                }

                // OverwritePrompt is off in the designer, so this code asks its own confirmation
                // when the chosen file already exists.
                if (!sfdDialog.FileName.Equals(""))
                {
                    if (!System.IO.File.Exists(sfdDialog.FileName))
                    {
                        // SaveFileDialog.OpenFile creates or truncates the file, and it is closed
                        // at once, so an empty file exists at the path before any export runs.
                        _fs = (System.IO.FileStream)sfdDialog.OpenFile();
                        _fs.Close();
                        txtCaminho.Text = sfdDialog.FileName;
                    }
                    else
                    {
                        var frmMsg = new frmMensagem();
                        String msg = Resources.msgARQUIVO_JA_EXISTE;

                        _mensagem.Titulo = Text;
                        _mensagem.MensagemStatus = msg;
                        _mensagem.TipoMensagem = TipoMensagem.Confirmacao;
                        _mensagem.DetalheErro = null;

                        DialogResult resultado = frmMsg.ShowDialog(_mensagem, this);

                        // Any answer other than Yes clears the path, so ChecarCaminhoArquivo then
                        // blocks the export.
                        if (resultado.Equals(DialogResult.Yes))
                        {
                            _fs = (System.IO.FileStream)sfdDialog.OpenFile();
                            _fs.Close();
                            txtCaminho.Text = sfdDialog.FileName;
                        }
                        else
                        {
                            txtCaminho.Text = "";
                        }
                    }
                }

            }
            catch (AppBrimenoException ee)
            {
                ExceptionPolicy.HandleException(ee, "Politica Erro Tratado");
                string titulo = Resources.errARQUIVO;
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO,
                    ee.InnerException.Data["mensagem"].ToString(),
                    ee.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ee)
            {
                bool rethrow = ExceptionPolicy.HandleException(ee, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string titulo = Resources.errARQUIVO;
                string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1,
                                                   ee.Message.ToString());

                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Formato is reset to the default template on every call, so the custom-layout dialog
        /// always opens from the default rather than from the previous _cmz. The layout it returns
        /// replaces _cmz.
        /// </summary>
        private void ConfigArquivoCustomizado()
        {
            _arquivoEnt.Formato = "{DD};[/];{MM};[/];{AA};[ ];{HH};[:];{UU};[ ];{################};[ ];{III};";
            var frmCmz = new frmArqCustomizado();
            _cmz = frmCmz.ShowDialog(_arquivoEnt, true);
        }

        /// <summary>
        /// The format code is 2 when TopPonto Cripto is checked and 3 otherwise, and it is passed
        /// unchanged to ProcessarBilhetes. A true result shows the completion message; false shows
        /// the warning that no records were found.
        /// </summary>
        private void Exportar()
        {
            string msg = "";
            frmMensagem frmMsg = null;
            int formatoArq = 0;
            string caminhoArq = "";
            if (rdbTopPontoCripto.Checked)
            {
                formatoArq = 2;
            }
            else
            {
                formatoArq = 3;
            }
            var bilheteEnt = new Bilhete();
            CriarFiltro(bilheteEnt);
            var marcacaoAppCtrl = new Marcacao();
            caminhoArq = txtCaminho.Text;

            // Uses the same default template that ConfigArquivoCustomizado seeds, so export works
            // even if the custom dialog was never opened.
            if (_cmz == null || _cmz == String.Empty)
            {
                _cmz = "{DD};[/];{MM};[/];{AA};[ ];{HH};[:];{UU};[ ];{################};[ ];{III};";
            }

            bool registros = marcacaoAppCtrl.ProcessarBilhetes(bilheteEnt, formatoArq, caminhoArq, _cmz);
            if (registros)
            {
                msg = Resources.msgAVISO_OPERACAO_EFETUADA;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Concluido, null);
                frmMsg.ShowDialog(_mensagem, this);
            }
            else
            {
                msg = Resources.msgAVISO_NENHUMA_MARCACAO;
                frmMsg = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// MultiRep is always set on the filter. The card and date fields are filled only when
        /// their flags are true, so the Cartao and DataDe/DataAte values are meaningful only with
        /// TemFiltroCartao and TemIntervaloData.
        /// </summary>
        private void CriarFiltro(Bilhete bilheteEnt)
        {
            var repString = "";
            bilheteEnt.MultiRep = true;
            if (chkTodosCartoes.Checked)
            {
                bilheteEnt.TemFiltroCartao = false;
            }
            else
            {
                bilheteEnt.TemFiltroCartao = true;
                bilheteEnt.Cartao = UInt64.Parse(txtCartao.Text);
            }
            if (chkSemIntervalo.Checked)
            {
                bilheteEnt.TemIntervaloData = false;
            }
            else
            {
                bilheteEnt.TemIntervaloData = true;
                bilheteEnt.DataDe = tmpDataDe.Value;
                bilheteEnt.DataAte = tmpDataAte.Value;
            }
            if (chkTodosRep.Checked)
            {
                bilheteEnt.TodosRepPorEmpregador = true;
                // Builds a parenthesised, comma-separated id list. For Reps with ids 3 and 7, the
                // loop produces "(3,7,"; removing the last comma gives "(3,7", and the closing
                // bracket makes "(3,7)".
                repString = "(";
                foreach (var item in cboRep.Items)
                {
                    repString += ((RepBase)item).RepId + ",";
                }
                int aux = repString.LastIndexOf(",");
                repString = repString.Remove(aux);
                repString += ")";
                bilheteEnt.RepIds = repString;
            }
            else
            {
                bilheteEnt.TodosRepPorEmpregador = false;
                // A non-null SelectedItem is guaranteed here because ChecarFiltro rejects
                // SelectedIndex < 0 when all Reps is unchecked.
                bilheteEnt.RepId = ((RepBase)cboRep.SelectedItem).RepId;
            }
        }

        /// <summary>
        /// Replaces the Rep combo's contents with the employer's ListaRep. In preselected mode it
        /// selects _indexRep; otherwise it selects 0, which the calling handler then resets to -1.
        /// </summary>
        private void SetarEmpregadorComAssociados(Empregador empregadorEnt)
        {

            SortableBindingList<RepBase> listaRepBaseEnt = empregadorEnt.ListaRep;
            cboRep.Items.Clear();
            if (listaRepBaseEnt.Count > 0)
            {

                foreach (RepBase item in listaRepBaseEnt)
                {
                    cboRep.Items.Add(item);
                }

                if (_selecionadoRep)
                    cboRep.SelectedIndex = _indexRep;
                else
                    cboRep.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The controls are filled first, then the saved layout is applied through
        /// Interface.RecuperarLayout.
        /// </summary>
        private void frmExportarMarcacao_Load(object sender, EventArgs e)
        {
            Inicializar();
            Interface.RecuperarLayout(this);
        }

        /// <summary>
        /// Swaps ".tpc" for ".txt" in the displayed path and enables the custom-layout button only
        /// while this radio is checked.
        /// </summary>
        private void rdbCustomizado_Click(object sender, EventArgs e)
        {
            if (!txtCaminho.Text.Equals(""))
            {
                txtCaminho.Text = txtCaminho.Text.Replace(".tpc", ".txt");
            }
            if (rdbCustomizado.Checked)
            {
                btnCustomizado.Enabled = true;
            }
            else
            {
                btnCustomizado.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of rdbCustomizado_Click: ".txt" becomes ".tpc" and the custom-layout button is
        /// disabled.
        /// </summary>
        private void rdbTopPontoCripto_Click(object sender, EventArgs e)
        {
            if (!txtCaminho.Text.Equals(""))
            {
                txtCaminho.Text = txtCaminho.Text.Replace(".txt", ".tpc");
            }

            if (rdbTopPontoCripto.Checked)
            {
                btnCustomizado.Enabled = false;
            }
            else
            {
                btnCustomizado.Enabled = true;
            }
        }

        /// <summary>
        /// Validation stops the export before the cursor changes. Both catch blocks restore the
        /// default cursor because an exception skips the reset that follows Exportar.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ChecarFiltro())
                {
                    return;
                }
                if (!ChecarCaminhoArquivo())
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                Exportar();
                Cursor = Cursors.Default;
            }
            catch (AppBrimenoException ee)
            {
                Cursor = Cursors.Default;
                ExceptionPolicy.HandleException(ee, "Politica Erro Tratado");
                string titulo = Resources.errEXPORTACAO_MARCACOES;
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO,
                    ee.InnerException.Data["mensagem"].ToString(),
                    ee.Message.ToString());
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ee)
            {
                Cursor = Cursors.Default;
                bool rethrow = ExceptionPolicy.HandleException(ee, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string titulo = Resources.errEXPORTACAO_MARCACOES;
                string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1,
                                                   ee.Message.ToString());

                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        private void chkTodosCartoes_Click(object sender, EventArgs e)
        {
            DesabilitarTxtCartao();
        }

        private void chkSemIntervalo_Click(object sender, EventArgs e)
        {
            DesabilitarIntervalo();
        }

        /// <summary>
        /// Only digits and backspace reach the text box; every other typed character is swallowed.
        /// </summary>
        private void txtCartao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)08)
            {
                e.Handled = true;
            }
        }

        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            ProcurarArquivo();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _mensagem = null;
            this.Close();
        }

        private void btnCustomizado_Click(object sender, EventArgs e)
        {
            ConfigArquivoCustomizado();
        }

        /// <summary>
        /// Runs for both automatic and user selections. It refills the Rep combo and clears the
        /// all-Reps box so that the Rep combo's enabled state starts over.
        /// </summary>
        private void cboMainEmpregador_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboMainEmpregador.Items.Count > 0)
                {
                    var empregadorEnt = (Empregador)cboMainEmpregador.SelectedItem;
                    SetarEmpregadorComAssociados(empregadorEnt);
                    chkTodosRep.Checked = false;
                    if (_selecionadoRep)
                    {
                        // Preselected mode hides the all-Reps option, locks both combos and checks
                        // all cards and no date interval, so the export covers only the given Rep.
                        chkTodosRep.Visible = false;
                        cboRep.Enabled = false;
                        cboMainEmpregador.Enabled = false;
                        chkTodosCartoes.Checked = true;
                        chkSemIntervalo.Checked = true;
                    }
                    else
                    {
                        // Clears the automatic first selection so that the user must pick a Rep
                        // explicitly, or check all Reps, before ChecarFiltro passes.
                        cboRep.SelectedIndex = -1;
                        cboRep.Enabled = true;
                    }
                }

            }
            catch (Exception ee)
            {
                bool rethrow = ExceptionPolicy.HandleException(ee, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string titulo = Resources.errCONSULTAR;
                string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1,
                                                   ee.Message.ToString());

                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Checking the box disables the Rep combo only when the selected employer has Reps.
        /// Otherwise it warns and unchecks the box, so CriarFiltro never builds an id list from an
        /// empty combo.
        /// </summary>
        private void chkTodosRep_Click(object sender, EventArgs e)
        {
            string msg = "";
            frmMensagem frmMensagem = null;
            try
            {
                if (chkTodosRep.Checked)
                {
                    if (cboMainEmpregador.Items.Count > 0)
                    {
                        var empregadorEnt = (Empregador)cboMainEmpregador.SelectedItem;
                        if (empregadorEnt.ListaRep.Count > 0)
                        {
                            cboRep.Enabled = false;
                        }
                        else
                        {
                            msg = Resources.msgEMPREGADOR_NAO_TEM_REP;
                            frmMensagem = new frmMensagem();
                            SetarMensagem(Text, msg, TipoMensagem.Aviso, null);
                            frmMensagem.ShowDialog(_mensagem, this);
                            chkTodosRep.Checked = false;
                        }
                    }
                }
                else
                {
                    cboRep.Enabled = true;
                }
            }
            catch (Exception ee)
            {
                bool rethrow = ExceptionPolicy.HandleException(ee, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                msg = Resources.errCONSULTAR;
                string detalheErro = String.Format(Resources.errACONTECEU_UM_ERRO_1,
                                                   ee.Message.ToString());

                frmMensagem = new frmMensagem();
                SetarMensagem(Text, msg, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so F1 opens help even while a child control has focus.
        /// </summary>
        private void frmExportarMarcacaoMulti_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
    }
}
