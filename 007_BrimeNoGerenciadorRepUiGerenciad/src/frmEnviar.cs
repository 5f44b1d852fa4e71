/*
 * Modal window that sends a REP's configuration in three chained stages: employer first, then
 * employees, then general settings. Each stage is run by a manager obtained for the REP in Load.
 * Starting a stage calls the manager's IniciarProcesso. The manager reports progress through
 * OnNotificarParaUsuario, and a Sucesso result in one stage's handler starts the next, so the
 * order lives in the handlers rather than in one method. Each handler moves to the UI thread with
 * BeginInvoke when raised elsewhere, then updates its value label, the status line, the error code
 * label and the buttons. In single mode the user starts the send with btnEnviar; in MultiRep mode
 * Load starts a worker that waits while the REP is reported in use, a second worker then runs the
 * send, and the form closes itself after success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEnviar : Form
    {
        #region CamposClasse

        
        /// <summary>
        /// Set only by FormClosing. The wait loop in ValidarProcessos and the bckProcessamento
        /// completion handler read it, so nothing more starts once the form is closing.
        /// </summary>
        private bool _fechandoTela = false;

        /// <summary>
        /// Delegate types used with Invoke, so that EnviarConfiguracoesREP and ValidarProcessos,
        /// which can run on a BackgroundWorker thread, touch controls only on the UI thread.
        /// </summary>
        private delegate void AtualizaLabels(Label e, string v);
        private delegate void AtualizarBtnEnviar(Button e);
        private delegate void AtualizarCursor(Cursor e);
        private delegate void AtualizarTela(frmEnviar e);


        /// <summary>
        /// Reused holder for frmMensagem dialogs. InitializarClasse creates it, SetarMensagem fills
        /// it and FormClosing sets it to null.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// REP given to ShowDialog. Load passes it to the three managers, and its RepId is used to
        /// mark the REP in use and to check whether it is in use.
        /// </summary>
        private RepBase _rep;
        private GerenciadorConfigEmpregados _gerenciadorConfigEmpregados;
        private GerenciadorConfigGeraisREP _gerenciadorConfigGeraisREP;
        private GerenciadorConfigEmpregador _gerenciadorConfigEmpregador;
        /// <summary>
        /// Last error text. It is cleared before each send, set from the message of an Aviso
        /// notification, shown after the error code label, and compared with the blocked equipment
        /// text when the employer stage fails.
        /// </summary>
        private string _msgErro;
        /// <summary>
        /// Becomes true only when the general settings stage succeeds in MultiRep mode; ShowDialog
        /// turns it into the OK result.
        /// </summary>
        private bool _envioRealizado;
        /// <summary>
        /// When true, each failure path closes the form instead of leaving it open for another try.
        /// </summary>
        private bool _fecharAuto;
        /// <summary>
        /// Selects the unattended mode. Load hides the send button and starts the workers, and
        /// ShowDialog reports OK or Cancel from the outcome.
        /// </summary>
        private bool _multiRep;
        #endregion CamposClasse

        #region Proprieades

        public bool MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }

        #endregion

        #region ConstrutorFormulario
        
        /// <summary>
        /// Load passes _rep to the managers, so the form must be shown through one of the
        /// ShowDialog overloads that set it.
        /// </summary>
        public frmEnviar()
        {
            InitializeComponent();
            // The icon is kept only when the registry flag EQUIPAMENTO_BRIMENO is set.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        /// <summary>
        /// Stores the REP, shows the form modally and blocks until it closes. In MultiRep mode the
        /// result is OK only if the send finished, otherwise Cancel; in single mode it is OK
        /// whatever happened. _fecharAuto keeps its current value, which is false for a new form.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            base.ShowDialog();
            
            if (MultiRep)
            {
                if (_envioRealizado)
                    return (int) DialogResult.OK;

                return (int) DialogResult.Cancel;
            }

            return (int) DialogResult.OK;
        }

        /// <summary>
        /// Same as the other overload, but it also sets whether failures close the form.
        /// _fecharAuto is set before base.ShowDialog because Load can already start the send.
        /// </summary>
        public int ShowDialog(RepBase rep, bool FecharAuto)
        {
            _rep = rep;
            _fecharAuto = FecharAuto;
            base.ShowDialog();

            if (MultiRep)
            {
                if (_envioRealizado)
                    return (int)DialogResult.OK;

                return (int)DialogResult.Cancel;
            }
            return (int) DialogResult.OK;
        }

        #endregion ConstrutorFormulario

        #region Eventos

        /// <summary>
        /// Calls Interface.RecuperarLayout, builds the message holder and gets the three managers
        /// for _rep before subscribing to their notifications. In MultiRep mode the send starts
        /// here without any user action.
        /// </summary>
        private void frmEnviar_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            InitializarClasse();

            // The same three fields are later used for IniciarProcesso and EncerrarConexao, and
            // FormClosing clears them.
            _gerenciadorConfigEmpregados = GerenciadorConfigEmpregados.getInstance(_rep);
            _gerenciadorConfigEmpregador = GerenciadorConfigEmpregador.getInstance(_rep);
            _gerenciadorConfigGeraisREP = GerenciadorConfigGeraisREP.getInstance(_rep);

            //  seta o evento que envia informações para Ui sobre o que esta processando
            _gerenciadorConfigEmpregados.OnNotificarParaUsuario += configGerais_NotificaEmpregados;
            _gerenciadorConfigEmpregador.OnNotificarParaUsuario += configGerais_NotificaEmpregador;
            _gerenciadorConfigGeraisREP.OnNotificarParaUsuario += configGerais_NotificaConfigGerais;

            if (MultiRep)
            {
                this.Text = this.Text + " - " + _rep.Local;
                this.btnEnviar.Visible = false;
                // Runs ValidarProcessos off the UI thread. Its completion handler then starts
                // bckConfiguracoes, which does the actual send.
                this.bckProcessamento.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Ends the connection of each manager still held and drops the reference, so the null
        /// checks in the other handlers skip it afterwards. Errors from EncerrarConexao are
        /// swallowed so they cannot stop the close. Raising _fechandoTela stops the wait loop and
        /// keeps the send worker from starting.
        /// </summary>
        private void frmEnviar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_gerenciadorConfigEmpregador != null)
                {
                    _gerenciadorConfigEmpregador.EncerrarConexao();
                    _gerenciadorConfigEmpregador = null;
                }

                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();
                    _gerenciadorConfigEmpregados = null;
                }

                if (_gerenciadorConfigGeraisREP != null)
                {
                    _gerenciadorConfigGeraisREP.EncerrarConexao();
                    _gerenciadorConfigGeraisREP = null;
                }
            }
            catch{}

            _mensagem = null;

            _fechandoTela = true;
        }

        /// <summary>
        /// Manual send. Clears the three value labels, the status line and the error code, disables
        /// the button against a second click, then starts the chain on the UI thread.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "";
            lblConfigGeraisval.Text = string.Empty;
            lblEmpregadorVal.Text = string.Empty;
            lblEmpregadosVal.Text = string.Empty;
            lblCodErro.Visible = false;

            btnEnviar.Enabled = false;
            EnviarConfiguracoesREP();
        }

        /// <summary>
        /// Third stage, called from the employees handler on success.
        /// </summary>
        private void EnviarConfigGeraisREP()
        {
            _gerenciadorConfigGeraisREP.IniciarProcesso();
        }

        /// <summary>
        /// Ends each connection before closing; FormClosing then repeats this and clears the
        /// fields. The button starts disabled and is enabled only by an Aviso notification or by a
        /// Sucesso or Erro result of the general settings stage.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (_gerenciadorConfigEmpregados != null)
                _gerenciadorConfigEmpregados.EncerrarConexao();

            if (_gerenciadorConfigEmpregador != null)
                _gerenciadorConfigEmpregador.EncerrarConexao();

            if (_gerenciadorConfigGeraisREP != null)
                _gerenciadorConfigGeraisREP.EncerrarConexao();

            Close();
        }

        #endregion Eventos

        #region Metodos
        /// <summary>
        /// Must run before any SetarMensagem call, since SetarMensagem writes into _mensagem.
        /// </summary>
        private void InitializarClasse()
        {
            _mensagem = new Mensagem();
            _msgErro = "";
        }

        /// <summary>
        /// Fills the shared message object that is then passed to frmMensagem.ShowDialog.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Métodos utilizado quando se deseja enviar configuração do REP para Equip
        /// 1º - Envia a configuração do empregador
        /// 2º - É enviado a configuração dos empregados
        /// 3º - Por ultimo envia a configuração geral do Rep
        /// </summary>
        private void EnviarConfiguracoesREP()
        {
            // Disables the exit button while connecting. It stays disabled until a notification or
            // the last stage enables it again.
            btnCancelar.Enabled = false;
            // Invoke runs the update on the UI thread and waits for it, which is needed when this
            // method runs inside bckConfiguracoes; when called from the click handler it runs at
            // once.
            Invoke(new AtualizaLabels(AtualizaText), lblStatus, Resources.msgABRINDO_CONEXAO);
            _msgErro = "";

            Invoke(new AtualizarCursor(AtualizaCursor), Cursor);
            Invoke(new AtualizarBtnEnviar(DesabilitaEnviar), btnEnviar);
            Invoke(new AtualizarTela(RefreshTela), this);

            try
            {
                // Only the first stage starts here, and the other stages start from the
                // notification handlers. So the exceptions caught below are those raised
                // synchronously while starting the employer stage.
                EnviarConfigEmpregador();
            }
            catch (SocketException err)
            {
                #region tratamento erros de conexão

                // Winsock error codes 10060, 10061 and 10058 each map to their own message
                // resource, and any other code gets the generic one. The timeout resource receives
                // a newline character as format argument 0.
                if (err.ErrorCode == 10060)
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                else if (err.ErrorCode == 10061)
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                else if (err.ErrorCode == 10058)
                    _msgErro = "" + Resources.msgERRO_CONEXAO_INTERROMPIDA;
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }

                // Marshals its UI changes with Invoke because the exception may come from the
                // worker thread. It re-enables sending, shows the error code and the red failure
                // status, and ends every connection.
                Invoke((MethodInvoker)delegate
                {
                btnEnviar.Enabled = true;
                lblCodErro.Visible = true;
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                lblStatus.ForeColor = Color.Red;
                this.Cursor = Cursors.Default;

                if (_gerenciadorConfigEmpregados != null)
                    _gerenciadorConfigEmpregados.EncerrarConexao();

                if (_gerenciadorConfigEmpregador != null)
                    _gerenciadorConfigEmpregador.EncerrarConexao();

                if (_gerenciadorConfigGeraisREP != null)
                    _gerenciadorConfigGeraisREP.EncerrarConexao();

                if (_fecharAuto)
                    Close();
                });
                #endregion
            }
            catch (AppBrimenoException err)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // Tratamento de execeção genérico

                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(err,
                                                                                                        "Politica Erro Tratado");

                // Expects the inner exception to carry a "mensagem" entry in its Data; if there is
                // no inner exception or no such entry, this line throws inside the catch.
                var mensagem = err.InnerException.Data[@"mensagem"].ToString();
                var detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, err.Message,
                                                err.InnerException.Message);

                // Shows a modal error built from the inner message, then restores the button and
                // cursor and ends all connections, as the socket branch does.
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagem, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);

                btnEnviar.Enabled = true;
                Cursor = Cursors.Default;

                if (_gerenciadorConfigEmpregados != null)
                    _gerenciadorConfigEmpregados.EncerrarConexao();

                if (_gerenciadorConfigEmpregador != null)
                    _gerenciadorConfigEmpregador.EncerrarConexao();

                if (_gerenciadorConfigGeraisREP != null)
                    _gerenciadorConfigGeraisREP.EncerrarConexao();

                if (_fecharAuto)
                    Close();

                return;
            }
            catch (Exception err)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // The "Politica Ui" policy decides whether the exception goes up; the plain throw
                // keeps the original stack trace.
                var rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(err,
                                                                                                                      "Politica Ui");

                if (rethrow)
                    throw;

                // When the exception is not rethrown, a general error dialog with its message is
                // shown and the form is reset for another try.
                var mensagemStatus = Resources.errCONSULTAR;
                var detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, err.Message);

                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);

                btnEnviar.Enabled = true;
                Cursor = Cursors.Default;

                if (_gerenciadorConfigEmpregados != null)
                    _gerenciadorConfigEmpregados.EncerrarConexao();

                if (_gerenciadorConfigEmpregador != null)
                    _gerenciadorConfigEmpregador.EncerrarConexao();

                if (_gerenciadorConfigGeraisREP != null)
                    _gerenciadorConfigGeraisREP.EncerrarConexao();

                if (_fecharAuto)
                    Close();
                
                return;
            }
        }

        /// <summary>
        /// Second stage, called from the employer handler on success.
        /// </summary>
        private void EnviarConfigEmpregados()
        {
            _gerenciadorConfigEmpregados.IniciarProcesso();
        }

        /// <summary>
        /// Employees notification, which may be raised off the UI thread, so the update is queued
        /// with BeginInvoke on the label. Unlike the other two handlers, it shows the error dialog,
        /// runs the policy and then always rethrows.
        /// </summary>
        private void configGerais_NotificaEmpregados(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke returns without waiting, so exceptions thrown inside
                    // OnUpdateLblEmpregados on this path do not reach this catch.
                    lblEmpregadosVal.BeginInvoke(new UpdateLabelCallback(OnUpdateLblEmpregados), new object[] { e});
                }
                else
                {
                    OnUpdateLblEmpregados(e);
                }
            }
            catch (Exception err)
            {
                var mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                var detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, err.Message);

                // Render modal message box
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);

                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(err, "Politica Ui");
                throw;
            }
        }

        /// <summary>
        /// Signature shared by the three label update methods, so that each one can be queued with
        /// BeginInvoke.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// The first switch sets the cursor, colors and error display from the notification kind;
        /// the second acts on the stage result. Example: a notification with Aviso and Erro first
        /// stores its Msg in _msgErro and shows it, then ends all connections and hides the
        /// progress bar.
        /// </summary>
        private void OnUpdateLblEmpregados(NotificarParaUsuarioEventArgs e)
        {
            String str = "";
            str = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    Cursor = Cursors.Default;
                    lblEmpregadosVal.ForeColor = grbConfig.ForeColor;
                    break;

                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    Cursor = Cursors.Default;

                    lblCodErro.Visible = true;
                    _msgErro = str;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                    lblStatus.ForeColor = Color.Red;
                    prbConfiguracoes.Visible = false;
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    lblEmpregadosVal.ForeColor = grbConfig.ForeColor;
                    break;
            }


            switch (e.EstadoResultadoProcesso)
            {
                
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // Employees done, so the general settings stage starts.
                    EnviarConfigGeraisREP();
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    if (_gerenciadorConfigEmpregados != null)
                        _gerenciadorConfigEmpregados.EncerrarConexao();

                    if (_gerenciadorConfigEmpregador != null)
                        _gerenciadorConfigEmpregador.EncerrarConexao();

                    if (_gerenciadorConfigGeraisREP != null)
                        _gerenciadorConfigGeraisREP.EncerrarConexao();

                    prbConfiguracoes.Visible = false;

                    if (_fecharAuto)
                        Close();
                    break;

                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
            }

            // The value label shows Msg for every result except Erro. A failure leaves the
            // previous text in place while lblCodErro shows the message.
            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblEmpregadosVal.Text = str;
            }
        }

        /// <summary>
        /// First stage. The REP is marked in use only after IniciarProcesso returns, so an
        /// exception from it skips the mark.
        /// </summary>
        private void EnviarConfigEmpregador()
        {
            _gerenciadorConfigEmpregador.IniciarProcesso();
            EnvironmentHelper.SetarRepEmUso(_rep.RepId);
        }

        /// <summary>
        /// Employer notification, marshalled the same way as the employees one. Here the policy
        /// decides whether to rethrow; if it does not, an error dialog is shown.
        /// </summary>
        private void configGerais_NotificaEmpregador(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    lblEmpregadorVal.BeginInvoke(new UpdateLabelCallback(OnUpdateLblEmpregador), new object[] { e });
                }
                else
                {
                    OnUpdateLblEmpregador(e);
                }
            }
            catch (Exception err)
            {
                var rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(err, "Politica Ui");

                if (rethrow)
                    throw;

                var mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                var detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, err.Message);

                // Render modal message box
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Same structure as OnUpdateLblEmpregados, but it also clears the status line on every
        /// notification. A failure text therefore lasts only until the next employer notification,
        /// unless that one is another Aviso.
        /// </summary>
        private void OnUpdateLblEmpregador(NotificarParaUsuarioEventArgs e)
        {
            String str = "";
            str = e.Msg;
            lblStatus.Text = string.Empty;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Processamento: 
                    Cursor = Cursors.Default;
                    lblEmpregadorVal.ForeColor = grbConfig.ForeColor;
                    break;

                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    Cursor = Cursors.Default;

                    lblCodErro.Visible = true;
                    _msgErro = str;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                    lblStatus.ForeColor = Color.Red;
                    prbConfiguracoes.Visible = false;
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
                    lblEmpregadorVal.ForeColor = grbConfig.ForeColor;
                    break;
                
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // Employer done, so the employees stage starts.
                    EnviarConfigEmpregados();
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    // _msgErro comes from an Aviso notification. Because the first switch runs
                    // before this one, a single notification with Aviso and Erro that carries the
                    // blocked text still triggers this extra warning.
                    if(_msgErro == Resources.msgEQUIPAMENTO_BLOQUEADO)
                    {
                        var mensagemErroBloqueado = Resources.msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR;
                        string detalheErronull = string.Empty;
                        var Msgerro = new frmMensagem();
                        SetarMensagem(Text, mensagemErroBloqueado, TipoMensagem.Aviso, detalheErronull);
                        Msgerro.ShowDialog(_mensagem, this);
                    }

                    if (_gerenciadorConfigEmpregados != null)
                        _gerenciadorConfigEmpregados.EncerrarConexao();

                    if (_gerenciadorConfigEmpregador != null)
                        _gerenciadorConfigEmpregador.EncerrarConexao();

                    if (_gerenciadorConfigGeraisREP != null)
                        _gerenciadorConfigGeraisREP.EncerrarConexao();

                    prbConfiguracoes.Visible = false;

                    if (_fecharAuto)
                        Close();
                    break;

                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
            }

            // As in the employees handler, an Erro result leaves the value label unchanged.
            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblEmpregadorVal.Text = str;
            }
        }

        /// <summary>
        /// General settings notification, handled like the employer one.
        /// </summary>
        private void configGerais_NotificaConfigGerais(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblConfigGerais), new object[] { e });
                }
                else
                {
                    OnUpdateLblConfigGerais(e);
                }
            }
            catch (Exception err)
            {
                var rethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(err, "Politica Ui");

                if (rethrow)
                    throw;

                var mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                var detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, err.Message);

                // Render modal message box
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Last stage. Its value label is written only on Sucesso; Erro and Nenhum leave it as it
        /// was.
        /// </summary>
        private void OnUpdateLblConfigGerais(NotificarParaUsuarioEventArgs e)
        {
            String str = "";
            str = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    Cursor = Cursors.Default;
                    lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
                    break;

                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    Cursor = Cursors.Default;

                    lblCodErro.Visible = true;
                    _msgErro = str;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                    lblStatus.ForeColor = Color.Red;
                    prbConfiguracoes.Visible = false;
                    break;

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    
                    lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:

                    // Success of the whole chain: show the final text, return the status line to
                    // the normal color, and allow a new send or exit.
                    lblConfigGeraisval.Text = str;

                    lblStatus.ForeColor = grbConfig.ForeColor;
                    lblStatus.Text = Resources.msgOPERACAO_CONCLUIDA;

                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    
                    if (MultiRep)
                    {
                        // Marks the result for ShowDialog, repaints so the completion text is
                        // visible, waits one second on the current thread and then closes.
                        _envioRealizado = true;
                        Refresh();
                        System.Threading.Thread.Sleep(1000);
                        Close();
                    }
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;

                    // In MultiRep mode a failure stays on screen for one second, and the form
                    // closes only if _fecharAuto is set; otherwise it stays open with both buttons
                    // enabled.
                    if (MultiRep)
                    {
                        Refresh();
                        System.Threading.Thread.Sleep(1000);
                        prbConfiguracoes.Visible = false;

                        if (_fecharAuto)
                            Close();
                    }
                    break;

                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
            }
        }

        #endregion Metodos

        /// <summary>
        /// Shows a fixed blocked equipment error dialog; both registry branches set the same title
        /// and text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string mensagemStatus = "Não é possivel enviar. O equipamento está bloqueado.";
            string detalheErro = string.Empty;
            var frmMensagem = new frmMensagem();

            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                SetarMensagem("Gerenciador Inner Rep", mensagemStatus, TipoMensagem.Erro, detalheErro);
            else
                SetarMensagem("Gerenciador Inner Rep", mensagemStatus, TipoMensagem.Erro, detalheErro);

            frmMensagem.ShowDialog(_mensagem, this);
        }

        /// <summary>
        /// F1 opens help for this form. KeyPreview, set in the designer, lets the form see the key
        /// before the focused control does.
        /// </summary>
        private void frmEnviar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        private void frmEnviar_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the send on the worker thread after the in-use wait has finished; the UI updates
        /// inside EnviarConfiguracoesREP go through Invoke.
        /// </summary>
        private void bckConfiguracoes_DoWork(object sender, DoWorkEventArgs e)
        {
            EnviarConfiguracoesREP();
        }

        #region DelegateProcesso (EvitarCrossThreadCallexception)

        /// <summary>
        /// Repaints right after setting the text, so the message appears even while the caller
        /// keeps the UI thread busy.
        /// </summary>
        private void AtualizaText(Label lbl, string valor)
        {
            lbl.Text = valor;
            Refresh();
        }
        
        private void AtualizaCursor(Cursor cur)
        {
            cur = Cursors.WaitCursor;
        }

        private void DesabilitaEnviar(Button btnEnv)
        {
            btnEnv.Enabled = false;
        }

        /// <summary>
        /// Forces an immediate repaint, so the opening connection message and the disabled button
        /// show before the connection attempt.
        /// </summary>
        private void RefreshTela(frmEnviar frm)
        {
            frm.Refresh();
        }



        #endregion

        /// <summary>
        /// Nothing to do here; each stage reports its outcome through the manager notifications.
        /// </summary>
        private void bckConfiguracoes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on the bckProcessamento thread. It posts the wait message, then polls
        /// VerificarRepEmUsoServico about every millisecond until it returns false or the form
        /// starts closing.
        /// </summary>
        private void ValidarProcessos()
        {
            Invoke(new AtualizaLabels(AtualizaText), lblStatus, Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES);

            while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId))
            {
                if (_fechandoTela)
                    break;
                System.Threading.Thread.Sleep(1);
                Application.DoEvents();
            }
            
        }

        private void bckProcessamento_DoWork(object sender, DoWorkEventArgs e)
        {
            ValidarProcessos();
            
        }

        /// <summary>
        /// Starts the send only if the form is not closing; FormClosing has already cleared the
        /// managers that the send would use.
        /// </summary>
        private void bckProcessamento_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_fechandoTela)
                return;
            bckConfiguracoes.RunWorkerAsync();
        }
    }
}
