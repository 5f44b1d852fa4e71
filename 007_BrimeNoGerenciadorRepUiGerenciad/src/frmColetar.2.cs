/*
 * Runs a collection for one rep in a dialog and shows its progress, using the rep's
 * GerenciadorColeta to do the work. ShowDialog(rep) stores the rep and opens the form. Load
 * subscribes to the manager's two notification events and, in MultiRep mode, starts Coletar at
 * once. Coletar looks up the last NSR and calls IniciarProcesso. The manager's events are posted
 * to the UI thread and handled by OnUpdateLblMsg and OnUpdateLblQtdeBilProcessados, which update
 * the labels and the _estaColetando and _coletaRealizada flags. On closing, the form ends an open
 * connection and unsubscribes, and ShowDialog turns _coletaRealizada into its return code.
 */
#region Using de Namespaces

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;

using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

#endregion

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmColetar : Form
    {
        #region Delegates

        /// <summary>
        /// Lets a status notification be posted to the UI thread with BeginInvoke; it matches
        /// OnUpdateLblMsg.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);
        /// <summary>
        /// Same as UpdateLabelCallback, for the processed-count notification handled by
        /// OnUpdateLblQtdeBilProcessados.
        /// </summary>
        public delegate void UpdateLabelTotBilheteCallbackBis(NotificarTotBilhetesParaUsuarioEventArgs e);
        #endregion

        #region Private Serializable



        /// <summary>
        /// One shared message object. SetarMensagem overwrites it just before each frmMensagem is
        /// shown. It is created in InitializarClasses and set to null on closing.
        /// </summary>
        private Mensagem _mensagem;
        private RepBase _rep;
        private GerenciadorColeta _gerenciadorColeta;
        /// <summary>
        /// True from a successful IniciarProcesso until an error or completion notification.
        /// FormClosing reads it to decide whether EncerrarConexao is needed.
        /// </summary>
        private Boolean _estaColetando;
        /// <summary>
        /// Error text behind lblCodErro and the "saiba mais" link. It is cleared at the start of
        /// every Coletar.
        /// </summary>
        private string _msgErro;
        /// <summary>
        /// Passed to IniciarProcesso. If the lookup fails, it keeps its previous value, which is 0
        /// before any lookup succeeds.
        /// </summary>
        private UInt32 _ultimoNsr;
        /// <summary>
        /// Set only by the two completion notifications and never reset, so it stays true once any
        /// collection in this form has finished.
        /// </summary>
        private Boolean _coletaRealizada;
        private Boolean _multiRep;

        #endregion

        #region Public Serializable

        /// <summary>
        /// Must be set before ShowDialog, because Load reads it to choose between automatic and
        /// button-driven collection.
        /// </summary>
        public Boolean MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }
        #endregion
     
        #region Construtores

        public frmColetar()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Blocks until the form closes. Outside MultiRep it always returns 1. In MultiRep it
        /// returns 1 when a completion notification arrived (with or without records) and 2
        /// otherwise, for example after Cancel or an error.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            // _rep has to be assigned first, since the Load handler runs inside this call and
            // reads _rep.
            base.ShowDialog();

            if (MultiRep)
            {
                if (_coletaRealizada)
                    return 1;
                return 2;
            }
            return 1;            
        }

        #endregion

        #region Eventos

        private void frmColetar_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false, null, null, 0);
            
            // Must run before InicializarEventoGerenciadorColeta, which subscribes on the
            // _gerenciadorColeta assigned here.
            InitializarClasses();

            InicializarEventoGerenciadorColeta();
            
            // In MultiRep mode the button is hidden, so collection starts from Load. The form then
            // closes itself when a completion notification arrives.
            if (MultiRep)
            {
                this.Text = this.Text + " - " + _rep.Local;
                btnColetar.Visible = false;
                Coletar();
            }
                        
        }
        private void frmColetar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EncerrarConexao is called only while a collection is marked as running. The handlers
            // are removed whenever a manager exists, so later notifications no longer reach this
            // closed form.
            if ((_gerenciadorColeta != null) && (_estaColetando))
            {
                _gerenciadorColeta.EncerrarConexao();
            }
            if (_gerenciadorColeta != null)
            {
                _gerenciadorColeta.OnNotificarParaUsuario -= new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
                _gerenciadorColeta.OnNotificarBilhetesProcessadosParaUsuario -= new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
            }
            _mensagem = null;
        }
        
        private void btnColetar_Click(object sender, EventArgs e)
        {
            Coletar();
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Shows the last stored error text, _msgErro, as a warning with no detail. The local frm
        /// is only the viewer; its content comes from _mensagem.
        /// </summary>
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string msgErro = _msgErro;
            frmMensagem frm = new frmMensagem();
            SetarMensagem(this.Text, msgErro, TipoMensagem.Aviso, null);
            frm.ShowDialog(_mensagem, this);
        }
        
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Resets the status area and flags to the idle state and takes the manager from the rep.
        /// </summary>
        private void InitializarClasses()
        {
            _mensagem = new Mensagem();
            
            lblStatus.Text = "";
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblCodErro.Visible = false;
            _msgErro = "";
            _estaColetando = false;
            _gerenciadorColeta = _rep.GerenciadorColeta;
        }

        /// <summary>
        /// Errors are shown in a dialog and btnColetar is disabled, but nothing propagates to
        /// Coletar. Coletar goes on with whatever _ultimoNsr already holds.
        /// </summary>
        private void RecuperarUltimoNsr()
        {
            Bi.Dominio.Marcacao marcacao = _rep.Marcacao;

            try
            {
                _ultimoNsr = marcacao.PesquisarUltimoNsrBilheteDeUmRep(_rep.RepId);
            }
            catch (AppBrimenoException err)
            {
                // The result of the "Politica Erro Tratado" policy is ignored, so this branch
                // always shows its dialog. The "Politica Ui" branches below may rethrow instead.
                ExceptionPolicy.HandleException(err, "Politica Erro Tratado");
                string titulo = Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                // Assumes err.InnerException is set and has a "mensagem" entry in its Data.
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO,
                                                   err.InnerException.Data["mensagem"].ToString(),
                                                   err.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);

                btnColetar.Enabled = false;
            }
            catch (Exception ex)
            {
                // When the policy asks for a rethrow, the exception leaves the method unchanged
                // and no dialog is shown.
                Boolean reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string titulo = Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                string detalheErro = string.Format(Resources.errACONTECEU_UM_ERRO_1,
                                                   ex.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);

                btnColetar.Enabled = false;
            }
        }

        private void InicializarEventoGerenciadorColeta()
        {
            _gerenciadorColeta.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
            _gerenciadorColeta.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
        }
        /// <summary>
        /// Overwrites all four fields of the shared _mensagem, including DetalheErro, which may be
        /// null. Call it right before each frmMensagem.ShowDialog.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        
        /// <summary>
        /// Returns true only when the looked-up record has a non-empty LocalBilhete. After either
        /// caught error it shows a dialog and returns false.
        /// </summary>
        private Boolean ChecarSeExisteArquivoBilhete()
        {
            Boolean existeArquivo = false;

            try
            {
                Bi.Dominio.ArquivoBilhete arquivoBilhete = _rep.ArquivoBilhete;
                Bi.Entidade.ArquivoBilhete arqBilhete = arquivoBilhete.PesquisarArquivoBilhete(CommandType.Text);
                if (arqBilhete.LocalBilhete != String.Empty)
                {
                    existeArquivo = true;
                }
                else
                {
                    existeArquivo = false;
                }

            }
            catch (AppBrimenoException err)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                ExceptionPolicy.HandleException(err, "Politica Erro Tratado");
                string titulo = err.InnerException.Data["mensagem"].ToString();
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI,
                                                    err.Message.ToString(), err.InnerException.Message);

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                Boolean reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO_UI,
                                                    ex.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }

            return existeArquivo;
        }

        /// <summary>
        /// Runs on the UI thread. It first sets colors and controls from EstadoNotificacao, then
        /// writes the status text, then acts on EstadoResultadoProcesso for completion.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string msg = "";

            msg = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.IndioPiscando:
                {
                    lblStatus.ForeColor = grbMonitor.ForeColor;
                    break;
                }
                case EnumEstadoNotificacaoParaUsuario.Erro:
                {
                    lblStatus.ForeColor = Color.Red;
                    btnColetar.Enabled = true;
                    lblCodErro.Visible = true;
                    // The manager's text is kept as the error code for lblCodErro and the link,
                    // while lblStatus shows the generic failure message.
                    _msgErro = msg;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    msg = Resources.msgFALHA_COMUNICACAO;
                    this.Cursor = Cursors.Default;
                    _estaColetando = false;
                    break;
                }
                case EnumEstadoNotificacaoParaUsuario.Info:
                {
                    lblStatus.ForeColor = grbMonitor.ForeColor;
                    btnColetar.Enabled = true;
                    this.Cursor = Cursors.Default;
                   
                    break;
                }
            }

            lblStatus.Text = msg;
            // On success, collection is marked done. In MultiRep the form is repainted before the
            // one-second Sleep so the final status is visible while the UI thread is blocked, and
            // then it closes.
            if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.ConcluiuSucesso)
            {
                _estaColetando = false;
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _coletaRealizada = true;
                if (MultiRep)
                {
                    this.Refresh();
                    Thread.Sleep(1000);

                    Close();
                }
            }
            else
            {
                // A run with no records collected still counts as done for ShowDialog's return
                // value. The label is set to "0", but the button and cursor are left as the Info
                // case set them.
                if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.ConcluiuNenhumaMarcacaoColetada)
                {
                    lblQtdeBilheteProcessados.Text = "0";
                    _estaColetando = false;
                    _coletaRealizada = true;
                    
                    if (MultiRep)
                    {
                        this.Refresh();
                        Thread.Sleep(1000);

                        Close();
                    }
                }
            }
        }
        /// <summary>
        /// Copies the manager's total string into the label as-is.
        /// </summary>
        private void OnUpdateLblQtdeBilProcessados(NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            lblQtdeBilheteProcessados.Text = e.TotBilhetes;
        }
        /// <summary>
        /// The order matters. The NSR lookup comes first so IniciarProcesso gets the current value.
        /// The UI then switches to the busy state (button disabled, wait cursor) before the call.
        /// Each catch restores the idle state and reports the error.
        /// </summary>
        private void Coletar()
        {
            RecuperarUltimoNsr();

            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblStatus.Text =  Resources.msgABRINDO_CONEXAO;
            lblCodErro.Visible = false;
            _msgErro = "";

            // Repaints the label now, so "opening connection" shows even if IniciarProcesso holds
            // the UI thread.
            lblStatus.Refresh();
            // Always false here, so IniciarProcesso is given false on every run.
            Boolean bExisteArquivoBilhete = false;
            lblQtdeBilheteProcessados.Text = "0";
            btnColetar.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The manager is read again from the rep. The event handlers were attached in Load
                // to the instance read then.
                _gerenciadorColeta = _rep.GerenciadorColeta;
                _gerenciadorColeta.IniciarProcesso(bExisteArquivoBilhete, _ultimoNsr);

                // Set only after IniciarProcesso returns without an exception.
                _estaColetando = true;
            }
            catch (SocketException ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                lblStatus.ForeColor = Color.Red;

                // These are Winsock error codes: 10060 is a timeout, 10061 a refused connection,
                // and 10058 a socket already shut down. Any other code gets the generic "not
                // evaluated" text. The timeout text is formatted with '\n' as its argument.
                if (ex.ErrorCode == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (ex.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (ex.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }

                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException err)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;                
                ExceptionPolicy.HandleException(err, "Politica Erro Tratado");
                // Same precondition as the other AppBrimenoException branches: InnerException with
                // a "mensagem" entry in Data.
                string titulo = err.InnerException.Data["mensagem"].ToString();
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI,
                                                    err.Message.ToString(),err.InnerException.Message);

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                Boolean reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;

                string titulo = Resources.errCONSULTAR;
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO_UI,
                                                    ex.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }
        /// <summary>
        /// Updates the count only when the event arrives off the UI thread, by posting to
        /// OnUpdateLblQtdeBilProcessados with BeginInvoke.
        /// </summary>
        private void gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario(object sender, NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            try
            {
                if (lblQtdeBilheteProcessados.InvokeRequired)
                {
                    Object[] para = {e};
                    // BeginInvoke returns without waiting, so exceptions thrown inside
                    // OnUpdateLblQtdeBilProcessados are not caught by this try.
                    lblQtdeBilheteProcessados.BeginInvoke(new UpdateLabelTotBilheteCallbackBis(OnUpdateLblQtdeBilProcessados), para);
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                btnColetar.Enabled = true;
                Boolean reThrow = ExceptionPolicy.HandleException(err, "Politica Ui");
                if (reThrow)
                    throw;

                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1,
                                                    err.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }
        /// <summary>
        /// Posts to the UI thread when needed and calls OnUpdateLblMsg directly otherwise. Only the
        /// direct path runs OnUpdateLblMsg inside this try.
        /// </summary>
        private void gerenciadorColeta_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Object[] para = {e};
                    lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), para);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                btnColetar.Enabled = true;
                Boolean reThrow = ExceptionPolicy.HandleException(err, "Politica Ui");
                if (reThrow)
                    throw;

                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1,
                                                    err.Message.ToString());

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, titulo, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }
        #endregion

        /// <summary>
        /// F1 opens help for this form through HelpClass.
        /// </summary>
        private void frmColetar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }
    }
}
