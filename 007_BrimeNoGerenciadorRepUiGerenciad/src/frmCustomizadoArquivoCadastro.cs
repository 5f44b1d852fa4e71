/*
 * Dialog for adding, editing or viewing a custom-format ticket file: a target path, a format mask
 * and the list of REPs linked to that file. The custom ShowDialog stores the caller's context,
 * builds the shared message object, fills the REP combo and then prepares the fields for the
 * requested action before the modal loop starts. REPs picked in the combo collect in the in-memory
 * RepsSelecionados table, which is bound to the grid and removed from through the image column. On
 * confirm, SetarCampos copies the controls into _arquivoEnt, ChecarCampos validates, and either
 * InserirArquivo or AtualizarArquivo saves the file record and then rewrites its REP links. Every
 * warning or error goes through the single _mensagem instance, filled by SetarMensagem and shown
 * by frmMensagem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmCustomizadoArquivoCadastro : Form
    {
        /// <summary>
        /// Entity being edited; SetarCampos writes the controls into it before each save, and the
        /// format editor reads and replaces its Formato.
        /// </summary>
        private Bi.Entidade.ArquivoBilhete _arquivoEnt = new Bi.Entidade.ArquivoBilhete();

        /// <summary>
        /// Shared message payload reused by every dialog; it is created in InicializarClasses, so
        /// message code needs the custom ShowDialog to have run first.
        /// </summary>
        private Mensagem _mensagem;

        /// <summary>
        /// Value handed back by ShowDialog; it remains DialogResult.None unless a save succeeds and
        /// sets it to OK.
        /// </summary>
        private DialogResult _result;
        private string _razaoSocial;
        private int _idEmpregador;
        private string _cmz;
        private frmMainMulti _frmMain;
        private int _indexRep;
        private bool _selecionadoRep;
        private bool _exibeMsgHabilitaEdicao = true;

        /// <summary>
        /// Working list of REPs linked to the file; its column order (id, description, location,
        /// delete image) is relied on by index elsewhere.
        /// </summary>
        private DataTable RepsSelecionados = new DataTable();

        public frmCustomizadoArquivoCadastro()
        {
            InitializeComponent();
            // Columns are read by position: 0 feeds Convert.ToInt32 in InserirReps, 1 is compared
            // in ExisteRep, 3 is the clickable delete image.
            RepsSelecionados.Columns.Add("RepId");
            RepsSelecionados.Columns.Add("Descrição");
            RepsSelecionados.Columns.Add("Local");
            // Typing the column as Image makes the bound grid draw the delete icon instead of
            // text.
            RepsSelecionados.Columns.Add("Excluir", typeof(Image));

            // The window icon is dropped when the EQUIPAMENTO_BRIMENO registry flag is false.
            if (RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO == false)
            {
                this.Icon = null;
            }
        }

        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Entry point callers use instead of Form.ShowDialog; it blocks until the form closes and
        /// returns _result.
        /// </summary>
        public DialogResult ShowDialog(TipoBotao evento, Bi.Entidade.ArquivoBilhete arquivoEnt, frmMainMulti frmMain,
            int idEmpregador, string razaoSocial)
        {
            _frmMain = frmMain;
            _idEmpregador = idEmpregador;
            _razaoSocial = razaoSocial;
            // Must precede the steps below, since they can raise messages that need _mensagem.
            InicializarClasses();
            Empregador e = new Empregador();
            // Runs before TratarTipoEvento, so the default mask it sets can be overwritten by the
            // format of an existing file when editing.
            CarregarComboREPS();
            TratarTipoEvento(evento, arquivoEnt);
           
            base.ShowDialog();
            return _result;
        }
        /// <summary>
        /// Prepares the form per action: Inserir starts a fresh entity, Alterar copies the given
        /// one, Consultar hides the confirm button and then behaves like Alterar, Excluir changes
        /// nothing.
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento, Bi.Entidade.ArquivoBilhete arquivoEnt)
        {
            switch (evento)
            {
                case TipoBotao.Inserir:
                    // The button caption chosen here is later compared in btnEvento_Click to
                    // decide between insert and update.
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    // Replaces the entity created at field initialization, so the Formato filled
                    // in by CarregarComboREPS is dropped here while txtMascara keeps showing the
                    // default mask; SetarCampos later rebuilds Formato from that text.
                    _arquivoEnt = new Bi.Entidade.ArquivoBilhete();
                    break;
                case TipoBotao.Alterar:
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    if (arquivoEnt != null)
                    {
                        // Fields are copied into the form's own entity rather than keeping the
                        // caller's reference, so edits in this dialog never touch the passed
                        // object.
                        _arquivoEnt.descricaoREP = arquivoEnt.descricaoREP;
                        _arquivoEnt.Formato = arquivoEnt.Formato;
                        _arquivoEnt.LocalBilhete = arquivoEnt.LocalBilhete;
                        _arquivoEnt.tipoExportacao = arquivoEnt.tipoExportacao;
                        _arquivoEnt.repID = arquivoEnt.repID;
                        _arquivoEnt.ArquivoBilheteId = arquivoEnt.ArquivoBilheteId;
                        _arquivoEnt.diasPeriodo = arquivoEnt.diasPeriodo;
                        _arquivoEnt.adicionarData = arquivoEnt.adicionarData;
                    }
                    PreencherCampos();
                    break;
                case TipoBotao.Excluir:
                    break;
                case TipoBotao.Consultar:
                    btnEvento.Visible = false;
                    // Falls through to Alterar so a read-only view still loads the path, mask and
                    // linked REPs.
                    goto case TipoBotao.Alterar;
            }
        }
        /// <summary>
        /// Shows the entity's path and mask and loads its linked REPs; the mask is displayed with
        /// every ';' removed.
        /// </summary>
        private void PreencherCampos()
        {
            txtCaminho.Text = _arquivoEnt.LocalBilhete;
            _cmz = _arquivoEnt.Formato;
            txtMascara.Visible = true;
            txtMascara.Text = _arquivoEnt.Formato.Replace(";", "");
            txtCaminho.Text = _arquivoEnt.LocalBilhete;
            PreencherRepsDoArquivo();
        }

        /// <summary>
        /// Appends the file's stored REP links to RepsSelecionados, mapping query columns 0, 1 and
        /// 2 by position and adding the delete image, then rebinds the grid.
        /// </summary>
        private void PreencherRepsDoArquivo()
        {
            Bi.Dominio.ArquivoBilhete a = new Bi.Dominio.ArquivoBilhete();
            DataTable dt = a.PesquisarRepsDoArquivo(_arquivoEnt);
            foreach (DataRow row in dt.Rows)
            {
                DataRow rowN = RepsSelecionados.NewRow();
                rowN["RepId"] = row[0];
                rowN["Descrição"] = row[1];
                rowN["Local"] = row[2];
                rowN[3] = Properties.Resources.excluir;
                RepsSelecionados.Rows.Add(rowN);
            }
            AtualizarGrid();
        }
        /// <summary>
        /// Validates before a save, in order: non-empty path, file not already in use, path of at
        /// most 200 characters, at least one linked REP; the first failing check shows its message,
        /// moves focus and returns false.
        /// </summary>
        private bool ChecarCampos()
        {
            if (txtCaminho.Text.Trim() == "")
            {
                string msgAviso = Properties.Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtCaminho.Focus();
                return false;
            }

            // ExisteArquivo shows its own message and also returns true when the lookup fails, so
            // any lookup error blocks the save.
            if (ExisteArquivo())
            {
                return false;
            }
            if (txtCaminho.Text.Length > 200)
            {
                string msgAviso = Properties.Resources.msgCAMINHO_ARQUIVO_AFD_INVALIDO;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
                txtCaminho.Focus();
                return false;
            }

            if (RepsSelecionados.Rows.Count <= 0)
            {
                string msgAviso = "Não foi possível gravar o arquivo, o arquivo não contém Reps vinculados.";
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, msgAviso, TipoMensagem.Concluido, null);
                frmMensagem.ShowDialog(_mensagem, this);
                _result = DialogResult.OK;
                cboRep.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inserts the file record, then replaces its REP links; the success message and the close
        /// happen only when the insert reports a count above zero.
        /// </summary>
        private void InserirArquivo()
        {
            int resultado = 0;
            try
            {
                Bi.Dominio.ArquivoBilhete arquivo = new Bi.Dominio.ArquivoBilhete();
                resultado = arquivo.InserirArquivoBilheteAFDPorEmpregador(_arquivoEnt);
                // Called whatever resultado is, so REP links are written even when the insert
                // reports zero rows.
                InserirReps(arquivo);

                if (resultado > 0)
                {
                    string msgAviso = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(Text, msgAviso, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    _result = DialogResult.OK;
                    Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemTitulo = Properties.Resources.errGRAVAR;
                // Builds the status text from the inner exception's "mensagem" data entry plus the
                // outer message.
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
            catch (Exception ex)
            {
                // The exception policy decides whether to rethrow; when it returns true the
                // original exception propagates unchanged.
                bool relancar = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancar)
                {
                    throw;
                }

                string mensagemTitulo = Properties.Resources.errGRAVAR;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
        }

        /// <summary>
        /// Rewrites the file's REP links from scratch: all existing links are deleted, then one is
        /// inserted per row of RepsSelecionados, so duplicates and removed rows are never carried
        /// over.
        /// </summary>
        private void InserirReps(Bi.Dominio.ArquivoBilhete arquivo)
        {
            arquivo.ExcluirRepsDoArquivo(_arquivoEnt);
            foreach (DataRow row in RepsSelecionados.Rows)
            {
                arquivo.InserirRepsDoArquivo(_arquivoEnt, Convert.ToInt32(row[0]));
            }
        }
        /// <summary>
        /// Same flow as InserirArquivo but updating the existing record; on success it sets _result
        /// to OK and closes.
        /// </summary>
        private void AtualizarArquivo()
        {
            int resultado = 0;
            try
            {
                Bi.Dominio.ArquivoBilhete arquivo = new Bi.Dominio.ArquivoBilhete();
                resultado = arquivo.AtualizarArquivoAFDPorEmpregador(_arquivoEnt);
                InserirReps(arquivo);
                if (resultado > 0)
                {
                    string msgAviso = Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(Text, msgAviso, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    _result = DialogResult.OK;
                    Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemTitulo = Properties.Resources.errGRAVAR;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
            catch (Exception ex)
            {
                bool relancar = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancar)
                {
                    throw;
                }

                string mensagemTitulo = Properties.Resources.errGRAVAR;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
        }       
        /// <summary>
        /// Asks the domain layer whether the file in _arquivoEnt is already in use; returns true
        /// with a warning when the count is above zero, and also returns true after showing any
        /// error.
        /// </summary>
        public bool ExisteArquivo()
        {
            int resultado = 0;
            try
            {
                Bi.Dominio.ArquivoBilhete arquivo = new Bi.Dominio.ArquivoBilhete();
                resultado = arquivo.VerificarSeExisteArquivo(_arquivoEnt);
                if (resultado > 0)
                {
                    string msgAviso = Properties.Resources.msgAVISO_O_ARQUIVO_JA_ESTA_SENDO_UTILIZADO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemTitulo = Properties.Resources.errCONSULTAR;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return true;
            }
            catch (Exception ex)
            {
                bool relancar = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancar)
                {
                    throw;
                }

                string mensagemTitulo = Properties.Resources.errCONSULTAR;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lets the user pick a folder for the file; an empty path starts the browser at c:\,
        /// otherwise at the current path, and cancelling leaves txtCaminho unchanged.
        /// </summary>
        public void ManipularArquivo()
        {
            try
            {
                // Indica o diretorio pai que deseja se iniciar
                fbDialog.Description = "Selecione a pasta onde será gerado o arquivo AFD:";
                if (txtCaminho.Text.Equals(""))
                    fbDialog.SelectedPath = @"c:\";
                else
                    fbDialog.SelectedPath = txtCaminho.Text;

                DialogResult resultado = fbDialog.ShowDialog();

                // Verifica se houve cancelamento
                if (resultado != DialogResult.OK) return;

                txtCaminho.Text = fbDialog.SelectedPath;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemTitulo = Properties.Resources.errARQUIVO;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
            catch (Exception ex)
            {
                bool relancar = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancar)
                {
                    throw;
                }

                string mensagemTitulo = Properties.Resources.errARQUIVO;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
        }

        /// <summary>
        /// Overwrites all four fields of the shared _mensagem, so each dialog shows only what its
        /// caller just set.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Copies the controls into _arquivoEnt; since the mask is shown without ';', this puts ';'
        /// back between adjacent braces, e.g. "{AAAA}{MM}{DD}" becomes "{AAAA};{MM};{DD}" with no
        /// trailing ';'.
        /// </summary>
        private void SetarCampos()
        {
            _arquivoEnt.Formato = txtMascara.Text.Replace("}{", "};{");
            _arquivoEnt.LocalBilhete = txtCaminho.Text;
            _arquivoEnt.tipoExportacao = Constantes.TIPO_ARQUIVO.AFD;
        }

        private void frmArquivoCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
        }

        /// <summary>
        /// Reloads the REP combo from the domain layer and selects the first entry unless
        /// _selecionadoRep asks for _indexRep; with no REPs nothing is selected.
        /// </summary>
        private void CarregarComboREPS()
        {
            Bi.Dominio.RepBase r = new Bi.Dominio.RepBase();
            List<Bi.Entidade.RepBase> reps = r.PesquisarReps();
            cboRep.Items.Clear();
            if (reps.Count > 0)
            {
                foreach (Bi.Entidade.RepBase rep in reps)
                {
                    cboRep.Items.Add(rep);
                }
                if (_selecionadoRep)
                    cboRep.SelectedIndex = _indexRep;
                else
                    cboRep.SelectedIndex = 0;
            }
            // Runs even when the REP list is empty, so the mask controls are enabled and a default
            // format is set either way.
            ArquivoCustomizado();
        }

        private void btnCustomizado_Click(object sender, EventArgs e)
        {
            frmArqCustomizado form = new frmArqCustomizado();
            _cmz = form.ShowDialog(_arquivoEnt, true);
        }

        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            SalvarArquivo();
        }

        /// <summary>
        /// Lets the user choose the target file with a save dialog filtered to .txt;
        /// OverwritePrompt is off in the designer, and cancelling keeps the current path.
        /// </summary>
        private void SalvarArquivo()
        {
            try
            {
                if (txtCaminho.Text.Equals(""))
                    sfdDialog.InitialDirectory = @"c:\";
                else
                    sfdDialog.InitialDirectory = txtCaminho.Text;

                sfdDialog.Filter = "Arquivo Texto (*.txt)|*.txt|Todos os Arquivos (*.*)|*.*";

                DialogResult resultado = sfdDialog.ShowDialog();

                if (resultado != DialogResult.OK) return;
                txtCaminho.Text = sfdDialog.FileName;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string mensagemTitulo = Properties.Resources.errARQUIVO;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
            catch (Exception ex)
            {
                bool relancar = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (relancar)
                {
                    throw;
                }

                string mensagemTitulo = Properties.Resources.errARQUIVO;
                string mensagemStatus = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(Text, mensagemTitulo, TipoMensagem.Erro, mensagemStatus);
                frmMensagem.ShowDialog(_mensagem, this);
                return;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the fields first so validation and the existence check look at the values
        /// currently on screen.
        /// </summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            SetarCampos();
            if (ChecarCampos())
            {
                // Insert versus update is chosen by the button caption set in TratarTipoEvento,
                // not by a separate flag.
                if (btnEvento.Text.Equals(Properties.Resources.btnINCLUIR))
                {
                    InserirArquivo();
                }
                else
                {
                    AtualizarArquivo();
                }
            }
        }

        private void frmArquivoCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so F1 reaches the form even while a child control
            // has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Makes sure a format exists, opens the format editor with the entity and the selected
        /// REP, stores its returned format and shows it without ';'.
        /// </summary>
        private void btnCustom_Click(object sender, EventArgs e)
        {
            ArquivoCustomizado();
            Forms.frmFormatarArqCustomizado a = new Forms.frmFormatarArqCustomizado();
            _arquivoEnt.Formato = a.ShowDialog(_arquivoEnt, (Bi.Entidade.RepBase)cboRep.SelectedItem);
            txtMascara.Text = _arquivoEnt.Formato.Replace(";", "");

        }

        /// <summary>
        /// Enables the mask controls and, when the entity has no format yet, sets a default mask
        /// and shows it with the ';' separators removed.
        /// </summary>
        private void ArquivoCustomizado()
        {
            btnCustom.Enabled = true;
            txtMascara.Visible = true;

            if (_arquivoEnt.Formato == null || _arquivoEnt.Formato == "")
            {
                _arquivoEnt.Formato = "{EEE};{##########};{AAAA};{MM};{DD};{hh};{mm};{FF};{RR};";
                txtMascara.Text = "{EEE};{##########};{AAAA};{MM};{DD};{hh};{mm};{FF};{RR};".Replace(";", "") ;
            }

            
        }

        /// <summary>
        /// Checking makes the path typeable and shows a warning only the first time per form
        /// instance; unchecking clears the path and locks it again, so it must be picked through
        /// the dialog.
        /// </summary>
        private void chkHabilitarEdicao_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHabilitarEdicao.Checked)
            {
                if (_exibeMsgHabilitaEdicao)
                {
                    _exibeMsgHabilitaEdicao = false;
                    string msgAviso = Properties.Resources.msgAVISO_HABILITA_DIGIT_CAM_ARQ;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                    frmMensagem.ShowDialog(_mensagem, this);
                }

                txtCaminho.ReadOnly = false;
                txtCaminho.Focus();
            }
            else
            {
                txtCaminho.Text = "";
                txtCaminho.ReadOnly = true;
            }
        }

        private void cboRep_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cboRep_Click(object sender, EventArgs e)
        {
        }

        private void rbAFD_CheckedChanged(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Opens the drop-down on any key press so typing shows the list of REPs.
        /// </summary>
        private void cboRep_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!cboRep.DroppedDown) cboRep.DroppedDown = true;
        }

        /// <summary>
        /// Adds the selected REP to the working list unless a row with the same description is
        /// already there; otherwise warns and leaves the list unchanged.
        /// </summary>
        private void btnAdicionarRep_Click(object sender, EventArgs e)
        {
            if (cboRep.SelectedIndex < 0) return;
            Bi.Entidade.RepBase r = ((Bi.Entidade.RepBase)cboRep.Items[cboRep.SelectedIndex]);
            if (!ExisteRep(r.Desc))
            {
                DataRow row = RepsSelecionados.NewRow();
                row["RepId"] = r.RepId;
                row["Descrição"] = r.Desc;
                row["Local"] = r.Local;
                row[3] = Properties.Resources.excluir;
                RepsSelecionados.Rows.Add(row);
                AtualizarGrid();
            }
            else
            {
                frmMensagem frmMensagem = new frmMensagem();
                Mensagem msg = new Mensagem();
                string msgAviso = string.Format("O Rep {0} já está cadastrado para este arquivo.", ((Bi.Entidade.RepBase)cboRep.SelectedItem).Desc);
                SetarMensagem(Text, msgAviso, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Rebinds the grid to RepsSelecionados, hides the id column and sets widths for
        /// description and location.
        /// </summary>
        private void AtualizarGrid()
        {
            dgvReps.DataSource = RepsSelecionados;
            dgvReps.Columns[0].Visible = false;
            dgvReps.Columns[1].Width = 150;
            dgvReps.Columns[2].Width = 250;            

            dgvReps.Refresh();
        }

        /// <summary>
        /// Duplicate check by exact description text in column 1, not by REP id; two REPs with
        /// equal descriptions count as the same.
        /// </summary>
        private bool ExisteRep(string rep)
        {
            foreach (DataRow row in RepsSelecionados.Rows)
            {
                if (row[1].ToString() == rep)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Asks for confirmation and removes the row only on Yes; the DataRow is reached through
        /// DataBoundItem, so the right row is removed even if the grid order differs from the
        /// table.
        /// </summary>
        private void AvisarExclusaoArquivo(int linha)
        {
            frmMensagem frmMensagem = new frmMensagem();

            DataRow linhaTabela = ((DataRowView)dgvReps.Rows[linha].DataBoundItem).Row;
            var msgAviso = string.Format("Deseja excluir o Rep {0} do arquivo {1}?", linhaTabela[1], txtCaminho.Text);
            SetarMensagem(Text, msgAviso, TipoMensagem.Confirmacao, null);
            
            DialogResult retorno = frmMensagem.ShowDialog(_mensagem, this);
            if (retorno.Equals(DialogResult.Yes))
                ((DataTable)RepsSelecionados).Rows.Remove(linhaTabela);
        }

        private void dgvReps_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 is the delete image; RowIndex -1 is the header row and is ignored.
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                AvisarExclusaoArquivo(e.RowIndex);

        }

        private void dgvReps_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
