/*
 * Runs a clock process against one RepBase from a modal dialog, or a daylight-saving process when
 * HorarioVerao is set, using manager objects picked by terminal type, and shows their progress.
 * ShowDialog stores the rep and flags; Load checks the communication key and, in MultiRep mode,
 * starts the BackgroundWorker at once, while in single mode the button starts it. The worker waits
 * while the service reports the rep in use, then its completion handler calls AtualizarRelogio,
 * which starts a manager with relogio_OnNotificarParaUsuario subscribed. Notifications are
 * marshalled to the UI thread, where they drive the labels, the synced flag read by ShowDialog,
 * auto-closing and, for some terminals, a follow-up time-zone process handled by
 * OnUpdateLblStatus. FormClosing sets _fechandoTela, which ends the wait loop and keeps the
 * process from starting.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;

using BrimeNo.Framework.Core;
using BrimeNo.Framework.Controles.FlatTabControl;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmRelogio : Form
    {

        #region Atributos

        /// <summary>
        /// Set only in FormClosing; the wait loop in ValidarProcessos and the worker completion
        /// handler read it, so nothing new starts once the form is closing.
        /// </summary>
        private bool _fechandoTela;
        /// <summary>
        /// Shared message object that SetarMensagem refills before each frmMensagem dialog;
        /// FormClosing sets it to null.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Managers for the clock and daylight-saving processes; AtualizarRelogio and EnviarPing
        /// assign whichever matches the terminal type and HorarioVerao, and each gets a
        /// notification handler subscribed before IniciarProcesso.
        /// </summary>
        private GerenciadorRelogio _relogio;
        private GerenciadorConfigGeraisREP _relogioHorarioVerao;
        private GerenciadorRelogioRepPlus _relogioRepPlus;
        private GerenciadorConfigHorarioVeraoREPRepPlus _relogioHorarioVeraoRepPlus;
        /// <summary>
        /// Created only in MultiRep mode, after a RemoveAviso on a RepPlus terminal whose firmware
        /// passes VerificarRepV5; it reports through configFusoHoraio_Notifica.
        /// </summary>
        private GerenciadorConfigFusoHorarioREPRepPlus _gerenciadorConfigFusoHorario;

        /// <summary>
        /// Load dereferences it through ValidarChaveComunicacao, so it has to be set before the
        /// form loads, which the ShowDialog overloads below do.
        /// </summary>
        private RepBase _rep;
        /// <summary>
        /// Last error text, set by an Aviso notification, a socket error or an invalid key; shown
        /// after the error code prefix and in the Saiba mais dialog, and cleared at the start of
        /// each AtualizarRelogio.
        /// </summary>
        private string _msgErro;
        /// <summary>
        /// Becomes true on a RemoveAviso notification and is never reset in this form; ShowDialog
        /// turns it into its return code in MultiRep mode.
        /// </summary>
        private bool _relogioSincronizado;

        /// <summary>
        /// When true, an Aviso notification, a failure in AtualizarRelogio or an invalid key closes
        /// the dialog instead of leaving it open for another try.
        /// </summary>
        private bool _fecharAuto;
        /// <summary>
        /// Batch mode: Load hides the button and starts at once, a RemoveAviso closes the dialog
        /// after one second, and ShowDialog can return 2.
        /// </summary>
        private bool _multiRep;
        /// <summary>
        /// Makes AtualizarRelogio choose the daylight-saving managers instead of the clock
        /// managers, and makes Load change the title.
        /// </summary>
        private bool _HorarioVerao;

        #endregion

        #region Delegates

        /// <summary>
        /// Used with Invoke from the worker thread in ValidarProcessos, so label changes run on the
        /// UI thread.
        /// </summary>
        private delegate void AtualizaLabels(Label e, string v);
        private delegate void AtualizaTamanhoLabels(Label e, int v);
        /// <summary>
        /// Wraps OnUpdateLblMsg and OnUpdateLblStatus for BeginInvoke when a manager raises its
        /// notification off the UI thread.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        #endregion

        #region Propriedades


        public bool FecharAuto
        {
            get { return _fecharAuto; }
            set { _fecharAuto = value; }
        }
        /// <summary>
        /// No ShowDialog overload takes this value, so callers set it before calling ShowDialog;
        /// Load reads it when the form opens.
        /// </summary>
        public bool MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }
        public bool HorarioVerao
        {
            get { return _HorarioVerao; }
            set { _HorarioVerao = value; }
        }

        #endregion

        #region Construtor
        public frmRelogio()
        {
            InitializeComponent();

            // The designer icon is kept only when the registry flag EQUIPAMENTO_BRIMENO is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Shows the dialog modally and returns after it closes. Outside MultiRep mode the result
        /// is always 1. In MultiRep mode it is 1 if a RemoveAviso arrived, otherwise 2, as after an
        /// invalid key or a communication failure.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            ShowDialog();
            if (MultiRep)
            {
                if (_relogioSincronizado)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }

        }

        /// <summary>
        /// Like the single-argument overload but also sets the daylight-saving mode; FecharAuto
        /// keeps whatever its property held.
        /// </summary>
        public int ShowDialog(RepBase rep, bool HorarioVersao)
        {
            _rep = rep;
            _HorarioVerao = HorarioVersao;
            ShowDialog();
            if (MultiRep)
            {
                if (_relogioSincronizado)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Sets all three inputs before showing; the return code follows the same 1 or 2 rule.
        /// </summary>
        public int ShowDialog(RepBase rep, bool HorarioVerao,bool fecharAuto)
        {
            _rep = rep;
            _HorarioVerao = HorarioVerao;
            _fecharAuto = fecharAuto;
            ShowDialog();
            if (MultiRep)
            {
                if (_relogioSincronizado)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
        }

        #endregion

        #region Eventos do Form

        ///<summary>
        ///Evento que é utilizado para fechar o form.
        ///</summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which sets _fechandoTela, so a worker still waiting for
            // the rep stops without starting the update.
            Close();
        }

        ///<summary>
        ///Evento utilizado para atualizar o relógio do rep.
        ///</summary>
        private void btnEvento_Click(object sender, EventArgs e)
        {
            // Stays disabled until a Sucesso or Falha notification, or a socket error on
            // connecting, re-enables it, so a second click cannot call RunWorkerAsync while the
            // worker is still busy.
            btnEvento.Enabled = false;
            bckValidarProcesso.RunWorkerAsync();          
        }

        ///<summary>
        ///Evento de carregar o form.
        ///</summary>
        private void frmRelogio_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);

            lblMsg.Text = "";

            // Must run before anything calls SetarMensagem, which writes into the _mensagem
            // created here.
            InitializarClasses();
            InicializarTimer();           

            // An invalid key returns before the title change and the MultiRep auto-start, so a
            // batch run never starts on that rep; with fecharAuto the dialog closes.
            if (!ValidarChaveComunicacao())
            {
                if (_fecharAuto)
                    Close();
                return;
            }

            // Only the title changes here; the manager choice for daylight saving happens in
            // AtualizarRelogio.
            if (_HorarioVerao)
            {
                this.Text = "Atualizar Horário de Verão";
            }
            if (MultiRep)
            {
                // In batch mode the title gets the rep's Local value, and the button is hidden
                // because the worker is started right here.
                this.Text = this.Text + " - " + _rep.Local;
                btnEvento.Visible = false;
                bckValidarProcesso.RunWorkerAsync();               
            }
        }

        ///<summary>
        ///Evento que é disparado ao fechar o form.
        ///</summary>
        private void frmRelogio_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Limpar os objetos:
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId)
                || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
                // The same five terminal checks used when starting decide which pair of manager
                // references is dropped.
                _relogioRepPlus = null;
                _relogioHorarioVeraoRepPlus = null;
            }
            else
            {
                _relogio = null;
                _relogioHorarioVerao = null;
            }
            _mensagem = null;
            // Stops the one-second tick that rewrites lblRelogio.
            timerRelogio.Enabled = false;

            _fechandoTela = true;

        }

        #endregion

        #region Eventos de Campo

        private void timerRelogio_Tick(object sender, EventArgs e)
        {
            // Builds day/month/year by hand with no zero padding, then appends the
            // culture-dependent long time; the designer sets the interval to 1000 ms, so the label
            // changes once a second.
            string dt = System.DateTime.Now.Day.ToString()
                    + "/"
                    + System.DateTime.Now.Month.ToString()
                    + "/"
                    + System.DateTime.Now.Year.ToString();

            lblRelogio.Text = dt + " " + System.DateTime.Now.ToLongTimeString();
        }

        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the last stored error text as a warning dialog owned by this form.
            string msgErro = _msgErro;

            frmMensagem frmMsg = new frmMensagem();
            SetarMensagem(this.Text, msgErro, TipoMensagem.Aviso ,null);
            frmMsg.ShowDialog(_mensagem, this);
        }

        #endregion

        #region Metodos Privados

        private void InitializarClasses()
        {
            // Creates the shared Mensagem that SetarMensagem fills; FormClosing releases it.
            _mensagem = new Mensagem();

            _msgErro = "";

            lblRelogio.Font = new System.Drawing.Font("Verdana", 12, FontStyle.Bold);
        }

        private void InicializarTimer()
        {
            // Fills the clock label at once, since the first tick only comes one interval after
            // the timer is enabled.
            string dt = System.DateTime.Now.Day.ToString()
                        + "/"
                        + System.DateTime.Now.Month.ToString()
                        + "/"
                        + System.DateTime.Now.Year.ToString();

            lblRelogio.Text = dt + " " + System.DateTime.Now.ToLongTimeString();
            timerRelogio.Enabled = true;
        }

        /// <summary>
        /// Overwrites every field of the shared _mensagem, so each dialog shows only what its own
        /// caller passed; detalheErro may be null or empty.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem,string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Runs on the UI thread for each manager notification. msgOUT starts as the notification
        /// text and is what lblMsg finally shows, except that an Aviso swaps in the generic
        /// communication-failure text and sends the real text to the error code label.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string msgOUT = "";
           
                msgOUT = e.Msg;

                switch (e.EstadoNotificacao)
                {
                    case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
                        // A RemoveAviso counts as success: ShowDialog reads this flag, and the
                        // button is enabled again for another run.
                        _relogioSincronizado = true;
                        btnEvento.Enabled = true;
                        lblMsg.ForeColor = lblRelogio.ForeColor;
                        lblMsg.Text = msgOUT;

                        lblStatusRelogio.Text = msgOUT;

                        if (MultiRep)
                        {
                            // Refresh paints the message before the one-second sleep, which blocks
                            // the UI thread; after it the dialog either closes or chains the
                            // time-zone step.
                            Refresh();
                            System.Threading.Thread.Sleep(1000); // 1 seg tempo para o usuario ler a mensagem
                            if (_HorarioVerao
                                && (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) 
                                || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId)) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                            {
                                // Ends the daylight-saving manager's connection, when one was
                                // created, before closing the dialog.
                                if (_relogioHorarioVeraoRepPlus != null)
                                    _relogioHorarioVeraoRepPlus.EncerrarConexao();
                                Close();
                            }                            
                            else if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) && UIValidacoes.VerificarRepV5(_rep.VersaoFWCompleto))
                            {
                                this.lblFuso.Visible = true;
                                // Makes the time-zone label visible and starts the time-zone
                                // process; its notifications go to configFusoHoraio_Notifica, and
                                // the dialog stays open until OnUpdateLblStatus closes it on
                                // Sucesso.
                                this._gerenciadorConfigFusoHorario = GerenciadorConfigFusoHorarioREPRepPlus.getInstance(_rep);
                                this._gerenciadorConfigFusoHorario.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(this.configFusoHoraio_Notifica);
                                this._gerenciadorConfigFusoHorario.IniciarProcesso();
                            }

                            else
                                Close();
                        }

                        break;

                    case EnumEstadoNotificacaoParaUsuario.Aviso:

                        btnEvento.Enabled = true;
                        lblMsg.ForeColor = Color.Red;
                        lblCodErro.Visible = true;

                        // Keeps the manager's own text for the error code label and the Saiba mais
                        // dialog, while lblMsg gets the generic failure text set below.
                        _msgErro = msgOUT;
                        lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;

                        msgOUT = Resources.msgFALHA_COMUNICACAO;

                        // Only an exact match with the blocked-equipment text also opens a modal
                        // warning, which shows the blocked-on-send text instead.
                        if (_msgErro == Resources.msgEQUIPAMENTO_BLOQUEADO)
                        {
                            string msgErroEnvio = Resources.msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR;
                            string cabecalhoErro = string.Empty;
                            frmMensagem frmMsg = new frmMensagem();
                            SetarMensagem(this.Text, msgErroEnvio, TipoMensagem.Aviso, cabecalhoErro);
                            frmMsg.ShowDialog(_mensagem, this);
                        }

                        if (_fecharAuto)
                        {
                            Close();
                        }

                        break;

                    // Progress messages only reset the color; their text is written after the
                    // switch.
                    case EnumEstadoNotificacaoParaUsuario.Processamento:
                        lblMsg.ForeColor = lblRelogio.ForeColor;
                        break;
                }

                // Every notification, whatever its state, ends here: the cursor is restored and
                // lblMsg shows msgOUT.
                this.Cursor = Cursors.Default;
                lblMsg.Text = msgOUT;
        }

        /// <summary>
        /// Starts the clock manager that fits the terminal type, with no daylight-saving choice,
        /// and uses the same notification handler. Unlike AtualizarRelogio, it neither marks the
        /// rep in use nor closes on failure when FecharAuto is set.
        /// </summary>
        private void EnviarPing()
        {
            this.Cursor = Cursors.WaitCursor;
            lblMsg.Text = "";

            try
            {
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId)
                    || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    _relogioRepPlus = GerenciadorRelogioRepPlus.getInstance(_rep);
                    _relogioRepPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);
                    _relogioRepPlus.IniciarProcesso();
                }
                else
                {
                    _relogio = GerenciadorRelogio.getInstance(_rep);
                    _relogio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);
                    _relogio.IniciarProcesso();
                }
            }
            catch (AppBrimenoException app)
            {
                lblMsg.Text = "";
                // Logged under the Politica Erro Tratado policy without checking for a rethrow,
                // then shown as a query error with the exception message in the detail.
                ExceptionPolicy.HandleException(app, "Politica Erro Tratado");

                string tituloErro = Resources.errCONSULTAR;
                string msgDestalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, app.Message.ToString());
                frmMensagem frmMsg1 = new frmMensagem();
                SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, msgDestalheErro);
                frmMsg1.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                lblMsg.Text = "";
                // The Politica Ui policy decides whether to rethrow; if it does, the original
                // exception propagates and no dialog is shown.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloErro = Resources.errCONSULTAR;
                string msgDestalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                frmMensagem frmMsg1 = new frmMensagem();
                SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, msgDestalheErro);
                frmMsg1.ShowDialog(_mensagem, this);
            }

            this.Cursor = Cursors.Default;
        }     

        /// <summary>
        /// Called on the UI thread by the worker completion handler. It resets the status labels,
        /// then starts one of four managers chosen by terminal type and HorarioVerao, so results
        /// arrive later as notifications rather than as a return value.
        /// </summary>
        private void AtualizarRelogio()
        {
            // Registers this rep as in use through EnvironmentHelper before any connection is
            // opened.
            EnvironmentHelper.SetarRepEmUso(_rep.RepId);

            lblMsg.ForeColor = lblRelogio.ForeColor;
            lblMsg.Text = Resources.msgABRINDO_CONEXAO;
            // Repaints the label at once, so the opening-connection text is visible before
            // IniciarProcesso runs on this thread.
            lblMsg.Refresh();
            lblCodErro.Visible = false;
            _msgErro = "";

            this.Cursor = Cursors.WaitCursor;

            try
            { 
                // Five terminal families use the RepPlus managers; every other terminal type uses
                // the other pair.
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId)
                    || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {

                    if (!_HorarioVerao)
                    {
                        _relogioRepPlus = GerenciadorRelogioRepPlus.getInstance(_rep);
                        _relogioRepPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);

                        _relogioRepPlus.IniciarProcesso();
                    }
                    else
                    {
                        _relogioHorarioVeraoRepPlus = GerenciadorConfigHorarioVeraoREPRepPlus.getInstance(_rep);
                        _relogioHorarioVeraoRepPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);

                        _relogioHorarioVeraoRepPlus.IniciarProcesso();
                    }
                }
                else
                {
                    if (!_HorarioVerao)
                    {
                        _relogio = GerenciadorRelogio.getInstance(_rep);
                        _relogio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);

                        _relogio.IniciarProcesso();
                    }
                    else
                    {
                        _relogioHorarioVerao = GerenciadorConfigGeraisREP.getInstance(_rep);
                        _relogioHorarioVerao.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(relogio_OnNotificarParaUsuario);

                        _relogioHorarioVerao.IniciarProcesso();
                    }
                }
            }
            catch (SocketException soc)
            {
                // A socket failure enables the button again so the user can retry, shows the
                // generic failure text and puts the specific reason in the error code label.
                this.Cursor = Cursors.Default;
                btnEvento.Enabled = true;
                lblMsg.ForeColor = Color.Red;
                lblCodErro.Visible = true;

                lblMsg.Text = Resources.msgFALHA_COMUNICACAO;

                // Each listed socket error code picks its own resource text (timeout, refused,
                // interrupted), and any other code gets the not-evaluated text; the timeout text
                // receives a newline as its format argument.
                if (soc.ErrorCode == 10060)
                {
                    this._msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (soc.ErrorCode == 10061)
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (soc.ErrorCode == 10058)
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    this._msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;

                if (_fecharAuto)
                {
                    Close();
                }
            }
            catch (AppBrimenoException app)
            {
                this.Cursor = Cursors.Default;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = Resources.msgFALHA_COMUNICACAO;
                ExceptionPolicy.HandleException(app, "Politica Erro Tratado");

                // Takes the dialog's message from the inner exception's Data under the key
                // mensagem; the detail line combines the outer and inner messages.
                string msgAmigavel = app.InnerException.Data["mensagem"].ToString();
                string msgDestalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, app.Message.ToString(), app.InnerException.Message);

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, msgAmigavel, TipoMensagem.Erro, msgDestalheErro);
                frmMsg.ShowDialog(_mensagem, this);

                if (_fecharAuto)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                lblMsg.ForeColor = Color.Red;
                lblMsg.Text = Resources.msgFALHA_COMUNICACAO;
                // Same rethrow rule as in EnviarPing, then an unexpected-error dialog; FecharAuto
                // still closes the form afterwards.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDestalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, msgDestalheErro);
                frmMsg.ShowDialog(_mensagem, this);

                if (_fecharAuto)
                {
                    Close();
                }
            }
        }

        private void relogio_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired) //Alterar o status no form principal, pois esta sendo executado em outra thread.
                {
                    object[] parametros = new object[] { e };
                    // BeginInvoke queues the update and returns at once, so the manager's thread
                    // does not wait for the labels or for the one-second pause in OnUpdateLblMsg.
                    lblMsg.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), parametros);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
               
                // Only the direct OnUpdateLblMsg call or the BeginInvoke call itself can throw
                // into this block; an exception inside the queued update is raised on the UI
                // thread instead.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDestalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, msgDestalheErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        private void configFusoHoraio_Notifica(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired) //Alterar o status no form principal, pois esta sendo executado em outra thread.
                {
                    object[] parametros = new object[] { e };
                    // Marshals through lblFusoVal in the same way as
                    // relogio_OnNotificarParaUsuario, but for the time-zone step.
                    lblFusoVal.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblStatus), parametros);
                }
                else
                {
                    OnUpdateLblStatus(e);
                }
            }
            catch (Exception ex)
            {

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string tituloErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgDestalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frmMsg = new frmMensagem();
                SetarMensagem(this.Text, tituloErro, TipoMensagem.Erro, msgDestalheErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Handles time-zone notifications in two passes: the notification state sets the cursor
        /// and lblFusoVal's color, then the final result decides whether the dialog closes, stays
        /// open with Sair enabled, or keeps waiting.
        /// </summary>
        private void OnUpdateLblStatus(NotificarParaUsuarioEventArgs e)
        {
            string msgOUT = "";

            msgOUT = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    this.Cursor = Cursors.Default;
                    this.lblFusoVal.ForeColor = grbRelogio.ForeColor;

                    break;

                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    this.btnCancelar.Enabled = true;
                    this.Cursor = Cursors.Default;

                    this.lblFusoVal.Text = msgOUT;
                    this.lblFusoVal.ForeColor = Color.Red;

                    break;       

                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    lblFusoVal.ForeColor = grbRelogio.ForeColor;
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:

                    this.lblFusoVal.Text = e.Msg;
                    this.lblMsg.ForeColor = Color.Green;
                    this.lblMsg.Text = Resources.msgOPERACAO_CONCLUIDA;
                    this.btnCancelar.Enabled = true;

                    // DoEvents paints the success text, the 300 ms pause keeps it on screen, and
                    // then the dialog closes; the synced flag was already set by the earlier
                    // RemoveAviso.
                    Application.DoEvents();
                    Thread.Sleep(300);      // Wait 300 milliseconds
                    Close();
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    this.btnCancelar.Enabled = true;
                    // On failure the manager's connection is ended and the dialog stays open, so
                    // the user leaves with Sair.
                    if (_gerenciadorConfigFusoHorario != null)
                    {
                        this._gerenciadorConfigFusoHorario.EncerrarConexao();
                    }
                    break;

                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
            }
            
            // On Erro the label keeps what the first switch wrote, such as the red Aviso text; in
            // every other case it shows the notification text.
            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                this.lblFusoVal.Text = msgOUT;
            }

        }

        private void frmRelogio_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so F1 reaches the form even when a button has
            // focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Rejects a key shorter than 16 characters after trimming; for example, 15 characters plus
        /// trailing spaces fail. The button stays disabled, so no update can start from this
        /// dialog, and Load decides whether to close.
        /// </summary>
        private bool ValidarChaveComunicacao()
        {
            //Validar a chave de comunicação, pois quando for vazia ou algum caracter
            //inválido o rep trava
            if (_rep.ChaveComunicacao.Trim().Length < 16)
            {
                string msgErro = Resources.msg_CHAVE_COMUNIC_INVALIDA;

                btnEvento.Enabled = false;
                lblMsg.ForeColor = Color.Red;
                lblCodErro.Visible = true;

                _msgErro = msgErro;
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                lblCodErro.ForeColor = Color.Red;
                return false;
            }

            return true;
        }


        private void ValidarProcessos()
        {
            // Runs on the worker thread, so the in-use message and the taller label are applied
            // through Invoke, which waits until the UI thread has done them.
            this.Invoke(new AtualizaLabels(AtualizaText), lblMsg, Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES);
            this.Invoke(new AtualizaTamanhoLabels(AtualizaTamanhoLabel), lblMsg, 50);

            // Waits until the service no longer reports this rep as in use, or until the form
            // starts closing. RunWorkerCompleted then calls AtualizarRelogio unless it is closing.
            while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId) && !_fechandoTela)
            {
                Thread.Sleep(1);
                Application.DoEvents();                
            }
               
        }

        /// <summary>
        /// Keeps the wait off the UI thread, so the form can still process a close while the rep is
        /// busy.
        /// </summary>
        private void bckValidarProcesso_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ValidarProcessos();
        }

        /// <summary>
        /// Raised on the UI thread, where RunWorkerAsync was called, so AtualizarRelogio can touch
        /// controls without marshalling.
        /// </summary>
        private void bckValidarProcesso_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!_fechandoTela)
                AtualizarRelogio();
        }

        /// <summary>
        /// Refreshes the whole form so the new text is painted immediately rather than at the next
        /// idle paint.
        /// </summary>
        private void AtualizaText(Label lbl, string valor)
        {
            lbl.Text = valor;
            this.Refresh();
        }

        /// <summary>
        /// Called with 50, raising lblMsg from its designer height of 26 so the longer in-use
        /// message has room.
        /// </summary>
        private void AtualizaTamanhoLabel(Label lbl, int valor)
        {
            lbl.Height = valor;
        }

        #endregion
    }
}
