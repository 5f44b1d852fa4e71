/*
 * Links a CFG file to one rep and saves that link through ArquivoCFGBI. Callers open the form with
 * ShowDialog(rep), which sets the rep before Load looks up any existing record for that rep. The
 * browse button lets the user pick a file, and PadraoTLM turns it into a hex CFG string and a
 * company name. The Associar button rebuilds the entity, validates it, and inserts it when its ID
 * is 0 or updates it otherwise. The returned DialogResult is OK only after a save reports affected
 * rows.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using Ferramentas;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmArquivoCFGCadastro : Form
    {
        #region VARIAVEIS


        /// <summary>
        /// Shared message object that SetarMensagem fills before each frmMensagem dialog. It is
        /// created only in InicializarClasses, so every message path depends on the form having
        /// been opened through ShowDialog(RepBase).
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Value that ShowDialog(rep) returns. It keeps its default (None) unless InserirArquivo or
        /// AtualizarArquivo gets a result greater than 0, so Cancel or closing the window reports
        /// no save.
        /// </summary>
        private DialogResult _result;
        /// <summary>
        /// Replaced in Load by the lookup for the current rep. An ID of 0 means no stored record,
        /// which btnEvento_Click turns into an insert instead of an update.
        /// </summary>
        private ArquivoCFGEntity _arquivoCFGEnt = new ArquivoCFGEntity();
        private ArquivoCFGBI _arquivoCFGBI = new ArquivoCFGBI();
        private RepBase _rep = new RepBase();

        /// <summary>
        /// Path picked in the open dialog. It stays empty until the user picks a file and is reset
        /// to empty if loading the file throws, so SetarCampos then falls back to the CFG already
        /// held in the entity.
        /// </summary>
        private string _caminhoArquivoCFG = string.Empty;

        #endregion

        public frmArquivoCFGCadastro()
        {
            InitializeComponent();
        }

        private void InicializarClasses()
        {
            _mensagem = new Mensagem();
        }

        /// <summary>
        /// Order matters here: _mensagem must exist before any message can be shown, and _rep must
        /// be set before the modal ShowDialog call because Load reads _rep.RepId.
        /// </summary>
        public DialogResult ShowDialog(RepBase rep)
        {
            InicializarClasses();
            _rep = rep;

            lblRepVal.Text = _rep.Desc;

            ShowDialog();

            return _result;
        }

        /// <summary>
        /// Adjusts the action button to the requested mode: Consultar hides it, while Inserir and
        /// Alterar change its caption.
        /// </summary>
        private void TratarTipoEvento(TipoBotao evento, ArquivoBilhete arquivoEnt)
        {
            switch (evento)
            {
                case TipoBotao.Inserir:
                    btnEvento.Text = Properties.Resources.btnINCLUIR;
                    break;

                case TipoBotao.Consultar:
                    btnEvento.Visible = false;
                    break;

                case TipoBotao.Alterar:
                    btnEvento.Text = Properties.Resources.btnALTERAR;
                    PreencherCampos();
                    break;

                default:
                    break;
            }
        }

        private void PreencherCampos()
        {

        }

        /// <summary>
        /// Returns false when the CFG text or company name is blank after trimming, or when no rep
        /// id was set. A rep id of 0 counts as missing.
        /// </summary>
        private bool ChecarCampos()
        {
            bool retorno = true;

            if (_arquivoCFGEnt.CFG.Trim() == string.Empty || _arquivoCFGEnt.NomeEmpresa.Trim() == string.Empty || _arquivoCFGEnt.RepId == 0)
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// A return value greater than 0 counts as success: the form shows a confirmation, sets
        /// _result to OK and closes. A result of 0 shows nothing and leaves the form open.
        /// </summary>
        private void InserirArquivo()
        {
            int result = 0;
            try
            {
                result = _arquivoCFGBI.InserirArquivoCFG(_arquivoCFGEnt);

                if (result > 0)
                {
                    string msgInclusaorealizadaOk = Properties.Resources.msgAVISO_INCLUSAO_REALIZADA;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, msgInclusaorealizadaOk, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    _result = DialogResult.OK;
                    this.Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                // Handled application errors take their detail text from the inner exception's
                // Data["mensagem"] entry, formatted together with the outer message.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msgErroGravar = Properties.Resources.errGRAVAR;
                string msgErroGenerico = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroGravar, TipoMensagem.Erro, msgErroGenerico);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // The "Politica Ui" policy decides whether the exception propagates. Only when it
                // returns false is the error shown here.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msgErroGravar = Properties.Resources.errGRAVAR;
                string msgErroGenerico = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroGravar, TipoMensagem.Erro, msgErroGenerico);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Same flow as InserirArquivo, but calls AtualizarArquivoCFG and shows the save-success
        /// text instead of the insert text.
        /// </summary>
        private void AtualizarArquivo()
        {
            int result = 0;

            try
            {
                result = _arquivoCFGBI.AtualizarArquivoCFG(_arquivoCFGEnt);

                if (result > 0)
                {
                    string msgGravadoOk = Properties.Resources.msgAVISO_GRAVACAO_REALIZA_COM_SUCESSO;
                    frmMensagem frmMensagem = new frmMensagem();

                    SetarMensagem(this.Text, msgGravadoOk, TipoMensagem.Concluido, null);
                    frmMensagem.ShowDialog(_mensagem, this);

                    _result = DialogResult.OK;
                    this.Close();
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msgErroGravar = Properties.Resources.errGRAVAR;
                string msgErroGenerico = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroGravar, TipoMensagem.Erro, msgErroGenerico);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msgErroGravar = Properties.Resources.errGRAVAR;
                string msgErroGenerico = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroGravar, TipoMensagem.Erro, msgErroGenerico);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Returns false when the user cancels or an error is shown, and true only after a path is
        /// stored. The dialog does not check that the file or path exists, so the stored path may
        /// not point to a real file.
        /// </summary>
        public bool ManipularArquivo()
        {
            try
            {
                DialogResult result = ofDialog.ShowDialog();
                if (result != DialogResult.OK)
                    return false;
                else
                    _caminhoArquivoCFG = ofDialog.FileName;
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string msgErroArquivo = Properties.Resources.errARQUIVO;
                string msgErroGenerico = string.Format(Properties.Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroArquivo, TipoMensagem.Erro, msgErroGenerico);
                frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                string msgErroArquivo = Properties.Resources.errARQUIVO;
                string msgErroGenerico = string.Format(Properties.Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroArquivo, TipoMensagem.Erro, msgErroGenerico);
                frmMensagem.ShowDialog(_mensagem, this);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites all four fields on each call, so passing null for detalheErro clears any
        /// detail left from an earlier error.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Three cases. With no picked path and an empty stored CFG, the form warns and stops. With
        /// a picked path, the CFG is rebuilt from that file. Otherwise the CFG loaded in Load is
        /// kept, so an existing record can be saved again without choosing a file.
        /// </summary>
        private void SetarCampos()
        {
            if (_caminhoArquivoCFG == string.Empty && _arquivoCFGEnt.CFG == string.Empty)
            {
                string msgErroArquivo = Properties.Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroArquivo, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                return;
            }
            else if (_caminhoArquivoCFG != string.Empty)
            {
                _arquivoCFGEnt.CFG = PadraoTLM.GetCFGHex(_caminhoArquivoCFG);
            }
            // Also catches a null CFG, which the first check lets through because null is not
            // equal to string.Empty.
            if (_arquivoCFGEnt.CFG != null && _arquivoCFGEnt.CFG != string.Empty)
            {
                _arquivoCFGEnt.NomeEmpresa = PadraoTLM.GetNomeEmpresa(_arquivoCFGEnt.CFG);
            }
            else
            {
                string msgErroArquivo = Properties.Resources.msgAVISO_O_CAMINHO_DO_ARQ_DEVE_SER_INFORMADO;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroArquivo, TipoMensagem.Aviso, null);
                frmMensagem.ShowDialog(_mensagem, this);

                return;
            }

            _arquivoCFGEnt.RepId = _rep.RepId;

            // Both radio buttons are hidden, so this flag normally keeps the value that Load
            // restored from the stored record.
            if (rdb10Digitos.Checked)
                _arquivoCFGEnt.Tlm10Digitos = true;
            else
                _arquivoCFGEnt.Tlm10Digitos = false;
        }

        /// <summary>
        /// Shows the stored company name only when a record exists (ID other than 0), and restores
        /// the 10/14-digit choice from it.
        /// </summary>
        private void frmArquivoCFGCadastro_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false, null, null, 0);

            _arquivoCFGEnt = _arquivoCFGBI.PesquisarArquivoCFGPorRepID(_rep.RepId);

            if (_arquivoCFGEnt.ID != 0)
                lblEmpresa.Text = _arquivoCFGEnt.NomeEmpresa;
            else
                lblEmpresa.Text = string.Empty;

            if (_arquivoCFGEnt.Tlm10Digitos)
                rdb10Digitos.Checked = true;
            else
                rdb14Digitos.Checked = true;
        }

        private void frmArquivoCFGCadastro_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        /// <summary>
        /// The label is cleared first, so a cancelled or failed pick leaves it blank even though
        /// the entity may still hold the earlier name.
        /// </summary>
        private void btnProcurarLocal_Click(object sender, EventArgs e)
        {
            lblEmpresa.Text = string.Empty;

            try
            {
                if (ManipularArquivo())
                {
                    SetarCampos();

                    if (_arquivoCFGEnt.NomeEmpresa != string.Empty)
                        lblEmpresa.Text = _arquivoCFGEnt.NomeEmpresa;
                }
            }
            catch (Exception ex)
            {
                // Resetting the path stops a later Associar click from reading the same failing
                // file again.
                _caminhoArquivoCFG = string.Empty;
                string msgErroCarregarArq = Properties.Resources.msgERRO_CARREGAR_ARQUIVO_CFG;
                frmMensagem frmMensagem = new frmMensagem();

                SetarMensagem(this.Text, msgErroCarregarArq, TipoMensagem.Erro, ex.StackTrace);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Closes without touching _result, so the caller receives the default result.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {
            // SetarCampos only shows its warnings and returns nothing. ChecarCampos is what
            // actually blocks the save, and the picked file is read again on every click.
            SetarCampos();

            if (ChecarCampos())
            {
                if (_arquivoCFGEnt.ID == 0)
                    InserirArquivo();
                else
                    AtualizarArquivo();
            }
        }
    }
}
