/*
 * Shows the computer's clock, updated every second, and sends a clock update to one device through
 * the device's GerenciadorRelogio, reporting progress and errors in the status area. A caller
 * passes the device to ShowDialog(rep). Load prepares the message object and starts the timer; in
 * MultiRep mode it hides the send button and starts the update at once. AtualizarRelogio
 * subscribes to the manager's notifications and starts the process. Each notification is routed
 * onto the UI thread to OnUpdateLblMsg, which sets the status text, color and error code and, in
 * MultiRep mode, closes the form after a success. Closing stops the timer and clears the device's
 * manager reference, and ShowDialog then returns 1 or 2.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmRelogio : Form
    {
        #region Declaração Variáveis Globais
        /// <summary>
        /// Shared message object that SetarMensagem fills before every frmMensagem.ShowDialog call.
        /// It is created on Load and set to null when the form closes.
        /// </summary>
        private Mensagem _mensagem;

        private GerenciadorRelogio _relogio;
        private RepBase _rep;
        /// <summary>
        /// Delegate used with BeginInvoke to run OnUpdateLblMsg on the UI thread.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);
        /// <summary>
        /// Last error detail. It feeds lblCodErro and the "Saiba mais" link, and is compared with
        /// the equipment-blocked resource text.
        /// </summary>
        private String _msgErro;
        /// <summary>
        /// Set to true only by a success notification and read by ShowDialog after the dialog
        /// closes.
        /// </summary>
        private Boolean _relogioSincronizado;
        private Boolean _multiRep;
        #endregion

        #region Propriedades
        /// <summary>
        /// Must be set before ShowDialog, because Load reads it to choose automatic mode.
        /// </summary>
        public Boolean MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        } 
        #endregion

        #region Construtores
        public frmRelogio()
        {
            InitializeComponent();
        }
        #endregion


        #region Métodos Publicos
        /// <summary>
        /// Stores the device before showing the form, because Load, the update and FormClosing all
        /// use _rep. It returns only after the form closes. It returns 2 only in MultiRep mode when
        /// no success notification arrived; otherwise it returns 1, so single-device callers always
        /// get 1.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            base.ShowDialog();

            if (MultiRep)
            {
                if (_relogioSincronizado)
                    return 1;
                return 2;
            }

            return 1;
        } 
        #endregion

        #region Eventos
        //Fechar tela atualizar relogio
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        //Botão Enviar para atualizar relógio
        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Disabled so a second send cannot start while one is running. It is re-enabled by a
            // success or error notification, or when the connection fails with a socket error.
            btnEvento.Enabled = false;
            this.AtualizarRelogio();
        }

        //Ao carregar a tela 
        private void frmRelogio_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false, null, null, 0);
            this.lblMsg.Text = "";
            // Runs before any update starts, so _mensagem exists by the time an error path calls
            // SetarMensagem.
            this.InitializarClasses();
            this.InicializarTimer();

            if (MultiRep)
            {
                // Appends the device location to the title, e.g. "Atualizar Relógio - " followed
                // by _rep.Local.
                this.Text = this.Text + " - " + _rep.Local;
                btnEvento.Visible = false;
                // In multi-device mode the update runs without user action, and the success branch
                // of OnUpdateLblMsg closes the form.
                this.AtualizarRelogio();
            }

        }

        //Ao fechar tela atualizar relógio
        private void frmRelogio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the form's and the device's references to the clock manager. The next
            // AtualizarRelogio call reads _rep.GerenciadorRelogio again.
            _relogio = null;
            _rep.GerenciadorRelogio = null;

            _mensagem = null;
            // Stopping the timer keeps Tick from writing to lblRelogio after the form closes.
            this.timerRelogio.Enabled = false; ;
        } 

        //Temporizador para atualizar hora computador
        void timerRelogio_Tick(object sender, EventArgs e)
        {
            string data;
            // Day and month are not zero-padded: day 5 of month 3 gives "5/3/" followed by the
            // year.
            data = System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month + "/" +
                   System.DateTime.Now.Year;

            // The time part uses the current culture's long time format.
            lblRelogio.Text = data + " " + System.DateTime.Now.ToLongTimeString();
        }

        //Exibir mensagem com detalhe erro
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the stored error detail as a warning with no detail text.
            String text = _msgErro;
            frmMensagem mensagem = new frmMensagem();
            SetarMensagem(this.Text, text, TipoMensagem.Aviso, null);
            mensagem.ShowDialog(_mensagem, this);
        }
        #endregion

        #region Métodos Privados
        //Inicialiar classes
        private void InitializarClasses()
        {
            this._mensagem = new Mensagem();
            _msgErro = "";

            // Replaces the designer font with the same Verdana 12 bold at runtime.
            this.lblRelogio.Font = new Font("Verdana", 12f, FontStyle.Bold);
        }

        //Inicializar temporizador para atualizar hora computador
        private void InicializarTimer()
        {
            string data;

            // Uses the same format as timerRelogio_Tick, so the label is filled before the first
            // tick, which comes 1000 ms later.
            data = System.DateTime.Now.Day.ToString() + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year;
            lblRelogio.Text = data + " " + System.DateTime.Now.ToLongTimeString();

            timerRelogio.Enabled = true;
        }

        /// <summary>
        /// Overwrites all four fields on each call, so no text from an earlier dialog carries over.
        /// </summary>
        private void SetarMensagem(String titulo, String mensagemStatus, TipoMensagem tipoMensagem, String detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Runs on the UI thread. The final assignment of msg to lblMsg overrides the text set
        /// inside the success branch. In the error branch it shows the generic
        /// communication-failure text, while the notification text goes to lblCodErro.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            String msg = "";
            msg = e.Msg;
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.EnviarFimComSucesso:
                    _relogioSincronizado = true;
                    btnEvento.Enabled = true;
                    lblMsg.ForeColor = lblRelogio.ForeColor;
                    lblMsg.Text = msg;
                    if (MultiRep)
                    {
                        // Refresh paints the success text, and the one-second Sleep blocks the UI
                        // so the user can read it before the form closes.
                        this.Refresh();
                        System.Threading.Thread.Sleep(1000);
                        Close();
                    }
                    break;
                case EnumEstadoNotificacaoParaUsuario.EnviarFimComErro:
                    btnEvento.Enabled = true;
                    lblMsg.ForeColor = Color.Red;

                    lblCodErro.Visible = true;
                    // Keeps the notification text as the error detail for lblCodErro and the link.
                    _msgErro = msg;
                    lblCodErro.Text = Properties.Resources.msgCOD_ERRO + " " + _msgErro;
                    msg = Properties.Resources.msgFALHA_COMUNICACAO;

                    //Neste caso a mensagem terá que ser diferente da rotina feita para erro geral, pois a rotina de bloqueio
                    //faz o equipamento ser desbloqueado pela PCDC
                    if (_msgErro == Properties.Resources.msgEQUIPAMENTO_BLOQUEADO)
                    {

                        // Shows an extra warning dialog with an empty detail, in addition to the
                        // status-area error.
                        String msgMensagem = Properties.Resources.msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR;
                        String msgMensagemDetalhe = string.Empty;
                        frmMensagem mensagem = new frmMensagem();
                        SetarMensagem(this.Text, msgMensagem, TipoMensagem.Aviso, msgMensagemDetalhe);
                        mensagem.ShowDialog(_mensagem, this);
                    }
                    break;
                // The waiting state only resets the color. The text still comes from the
                // notification.
                case EnumEstadoNotificacaoParaUsuario.AguardandoEnviarParaEquipamento:
                    lblMsg.ForeColor = lblRelogio.ForeColor;
                    break;
            }
            this.Cursor = Cursors.Default;
            lblMsg.Text = msg;
        }
        #endregion


        #region Tratamento Métodos

        /// <summary>
        /// Same subscribe-then-call pattern as AtualizarRelogio, but calls EnviarPing and reports
        /// failures in an error dialog instead of the status area.
        /// </summary>
        private void EnviarPing()
        {
            this.Cursor = Cursors.WaitCursor;
            this.lblMsg.Text = "";
            try
            {
                this._relogio = _rep.GerenciadorRelogio;
                _relogio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);
                _relogio.EnviarPing();
            }
            catch (AppBrimenoException appEx)
            {
                this.lblMsg.Text = "";

                // The result of the "Politica Erro Tratado" policy is ignored, so this branch
                // always shows the dialog. The "Politica Ui" branches rethrow when their policy
                // asks for it.
                ExceptionPolicy.HandleException(appEx, "Politica Erro Tratado");

                string msg = Properties.Resources.errCONSULTAR;
                string msgDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO_UI, appEx.Message.ToString());
                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgDetalhe);
                mensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                this.lblMsg.Text = "";
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                { throw; }
                string msg = Properties.Resources.errCONSULTAR;
                string msgDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());
                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgDetalhe);
                mensagem.ShowDialog(_mensagem, this);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Refresh paints the "opening connection" text right away instead of waiting for the next
        /// message-loop paint.
        /// </summary>
        private void AtualizarRelogio()
        {
            this.lblMsg.ForeColor = lblRelogio.ForeColor;
            this.lblMsg.Text = Properties.Resources.msgABRINDO_CONEXAO;
            this.lblMsg.Refresh();

            // Clears any error code and detail left from the previous attempt.
            this.lblCodErro.Visible = false;
            this._msgErro = "";
            this.Cursor = Cursors.WaitCursor;

            try
            {
                this._relogio = _rep.GerenciadorRelogio;
                _relogio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);
                // The outcome arrives through the notification event. OnUpdateLblMsg then restores
                // the cursor and re-enables the button.
                _relogio.IniciarProcesso();
            }
            catch (SocketException ex)
            {
                this.Cursor = Cursors.Default;
                btnEvento.Enabled = true;
                this.lblMsg.ForeColor = Color.Red;
                this.lblCodErro.Visible = true;

                this.lblMsg.Text = Properties.Resources.msgFALHA_COMUNICACAO;

                // Windows Sockets codes: 10060 is a connection timeout, 10061 a refused connection
                // and 10058 a shut-down socket. Any other code gets the generic "not evaluated"
                // text.
                switch (ex.ErrorCode)
                {
                    case 10060:
                        // The timeout text is formatted with a newline as its first argument.
                        _msgErro = String.Format(Properties.Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                        break;
                    case 10061:
                        _msgErro = Properties.Resources.msgERRO_CONEXAO_REJEITADA;
                        break;
                    case 10058:
                        _msgErro = Properties.Resources.msgERRO_CONEXAO_INTERROMPIDA;
                        break;
                    default:
                        _msgErro = Properties.Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                        break;
                }

                this.lblCodErro.Text = Properties.Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException ex)
            {
                this.Cursor = Cursors.Default;
                this.lblMsg.ForeColor = Color.Red;
                this.lblMsg.Text = Properties.Resources.msgFALHA_COMUNICACAO;

                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                // The dialog text comes from the "mensagem" entry in the inner exception's Data,
                // and the detail combines both exception messages.
                string msg = ex.InnerException.Data["mensagem"].ToString();
                string msgDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgDetalhe);
                mensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.lblMsg.ForeColor = Color.Red;
                this.lblMsg.Text = Properties.Resources.msgFALHA_COMUNICACAO;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                { throw; }

                string msg = Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgDetalhe);
                mensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Notifications may be raised off the UI thread. In that case BeginInvoke queues
        /// OnUpdateLblMsg and returns before the labels change; on the UI thread it runs directly.
        /// </summary>
        private void relogio_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    object[] param = { e };
                    lblMsg.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), param);
                }
                else
                    this.OnUpdateLblMsg(e);
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                { throw; }

                string msg = Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDetalhe = string.Format(Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem mensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgDetalhe);
                mensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// The form's KeyPreview is on, so F1 opens help even when a child control has focus.
        /// </summary>
        private void frmRelogio_KeyUp(object sender, KeyEventArgs e)
        {            
            if(e.KeyCode == Keys.F1)
                HelpClass.MostrarHelp(this);
        }

        #endregion



    }
}
