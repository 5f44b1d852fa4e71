/*
 * Drives a dialog that sends a REP's employer data, employee list and general settings to the
 * device as a chain of three stages, each run by its own manager object. EnviarConfiguracoesREP
 * starts only the employer stage. Each manager reports progress through OnNotificarParaUsuario,
 * and the matching OnUpdate method, run on the UI thread, updates its label and on success starts
 * the next stage: employer, then employees, then general settings. Stage failures and exceptions
 * from the start show the error text in red and close the managers' connections. In MultiRep mode
 * the chain starts by itself on Load, and the form closes after the last stage succeeds, so the
 * int ShowDialog overloads can report whether the send finished.
 */
using System;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEnviar : Form
    {
        #region Propriedades

        /// <summary>
        /// Shared message object passed to frmMensagem. It is created on Load by InitializarClasse,
        /// filled by SetarMensagem before each dialog, and cleared when the form closes.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// REP being configured. Load reads it, so one of the ShowDialog overloads must set it
        /// before the form loads.
        /// </summary>
        private RepBase _rep;

        /// <summary>
        /// One manager per stage, created on Load from _rep. They stay null until then, which is
        /// why the cancel and error paths check each one for null before closing its connection.
        /// </summary>
        private GerenciadorConfigEmpregados _gerenciadorConfigEmpregados;
        private GerenciadorConfigGeraisREP _gerenciadorConfigGeraisREP;
        private GerenciadorConfigEmpregador _gerenciadorConfigEmpregador;

        private frmMain _frmMain;
        /// <summary>
        /// Text of the last failure reported by a stage or a socket error. It is reset at the start
        /// of every send, and OnUpdateLblEmpregador compares it with the blocked-equipment message.
        /// </summary>
        private string _msgErro;
        /// <summary>
        /// Set true only when the general settings stage succeeds in MultiRep mode. The int
        /// ShowDialog overloads read it after the dialog closes.
        /// </summary>
        private bool _envioRealizado;
        /// <summary>
        /// When true, failures close the form instead of leaving it open for another try.
        /// </summary>
        private bool _fecharAuto;
        private bool _multiRep;
        /// <summary>
        /// Must be set before the dialog is shown, because Load reads it to decide whether to send
        /// at once, with the Send button hidden.
        /// </summary>
        public bool MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }
        #endregion

        #region Construtor

        public frmEnviar()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Stores the REP and the main form, then shows the dialog modally. It returns the plain
        /// DialogResult, without the MultiRep send outcome.
        /// </summary>
        public DialogResult ShowDialog(RepBase rep, frmMain frmMain)
        {
            _rep = rep;
            _frmMain = frmMain;
            return base.ShowDialog();
        }

        /// <summary>
        /// base.ShowDialog blocks until the form closes, so the result reflects the finished
        /// dialog. Outside MultiRep mode it is always 1. In MultiRep mode, 1 means the general
        /// settings stage succeeded and 2 means it didn't, for example when the employee limit
        /// stopped the send on Load.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            base.ShowDialog();
            if (MultiRep)
            {
                if (_envioRealizado) return 1;
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Same result rule as the overload above, but it also records whether failures should
        /// close the form by themselves. This lets a MultiRep run continue without user input.
        /// </summary>
        public int ShowDialog(RepBase rep, bool FecharAuto)
        {
            _rep = rep;
            _fecharAuto = FecharAuto;
            base.ShowDialog();
            if (MultiRep)
            {
                if (_envioRealizado) return 1;
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Restores the saved layout and resets the message state. It then builds the three stage
        /// managers and subscribes to their notifications before anything can start a send.
        /// </summary>
        private void frmEnviar_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, false);

            InitializarClasse();

            _gerenciadorConfigEmpregados = new GerenciadorConfigEmpregados(_rep);
            _gerenciadorConfigEmpregador = new GerenciadorConfigEmpregador(_rep);
            _gerenciadorConfigGeraisREP = new GerenciadorConfigGeraisREP(_rep);

            _gerenciadorConfigEmpregados.OnNotificarParaUsuario += configGerais_NotificaEmpregados;
            _gerenciadorConfigEmpregador.OnNotificarParaUsuario += configGerais_NotificaEmpregador;
            _gerenciadorConfigGeraisREP.OnNotificarParaUsuario += configGerais_NotificaConfigGerais;

            // In MultiRep mode the REP's location is added to the title and the send starts here
            // with no click. If the employee count is over the limit, nothing is sent and
            // _envioRealizado stays false.
            if (MultiRep)
            {
                Text = Text + " - "+ _rep.Local;
                btnEnviar.Visible = false;

                if (EmpregadosAcimaLimite())
                    return;

                EnviarConfiguracoesREP();
            }

        }

        /// <summary>
        /// Looks the REP up again by its ID to get its employer, counts that employer's employees,
        /// and blocks the send above 5000. A count of 5000 passes; 5001 shows the limit message in
        /// red and returns true.
        /// </summary>
        private bool EmpregadosAcimaLimite()
        {
            var empregado = new Bi.Entidade.Empregado();
            Bi.Entidade.RepBase repBase = _rep.PesquisarRepPorID(_rep.RepId);
            empregado.EmpregadorId = repBase.EmpregadorId;


            var empregadoDominio = new Empregado();
            var qtdEmpregados = empregadoDominio.PesquisarQuantidadeEmpregadoPorEmpregador(empregado);

            if (qtdEmpregados > 5000)
            {                
                // The cursor is reset here because no send follows that would reset it.
                Cursor = Cursors.Default;
                lblStatus.Text = string.Format(Resources.msgEMPREGADOS_ACIMA_LIMITE, 5000);
                lblStatus.ForeColor = System.Drawing.Color.Red;

                return true;
            }           
            return false;
        }

        /// <summary>
        /// Runs however the form closes. It closes and detaches the connection managers held on the
        /// REP itself and drops the message object.
        /// </summary>
        private void frmEnviar_FormClosing(object sender, FormClosingEventArgs e)
        {
            _rep.GerenciadorConfigEmpregador.EncerrarConexao();
            _rep.GerenciadorConfigEmpregador = null;

            _rep.GerenciadorConfigGeraisREP.EncerrarConexao();
            _rep.GerenciadorConfigGeraisREP = null;

            _rep.GerenciadorConfigEmpregados.EncerrarConexao();
            _rep.GerenciadorConfigEmpregados = null;

            _mensagem = null;
        }

        /// <summary>
        /// Clears the three stage labels and any earlier error code so the new attempt starts from
        /// a blank status. It then runs the same send that MultiRep mode starts on Load.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            lblStatus.Text = string.Empty;

            lblConfigGeraisval.Text = string.Empty;
            lblEmpregadorVal.Text = string.Empty;
            lblEmpregadosVal.Text = string.Empty;
            lblCodErro.Visible = false;

            btnEnviar.Enabled = false;

            EnviarConfiguracoesREP();
        }

        private void EnviarConfigGeraisREP()
        {
            _gerenciadorConfigGeraisREP.IniciarProcesso();
        }

        /// <summary>
        /// Closes the connection of each manager that Load created, then closes the form.
        /// FormClosing then runs its own cleanup on the REP's managers.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (_gerenciadorConfigEmpregados != null)
            {
                _gerenciadorConfigEmpregados.EncerrarConexao();
            }
            if (_gerenciadorConfigEmpregador != null)
            {
                _gerenciadorConfigEmpregador.EncerrarConexao();
            }

            if (_gerenciadorConfigGeraisREP != null)
            {
                _gerenciadorConfigGeraisREP.EncerrarConexao();
            }
            Close();
        }

        private void InitializarClasse()
        {
            _mensagem = new Mensagem();
            _msgErro = "";
        }
        #region Mensagem
        /// <summary>
        /// Fills the shared _mensagem in place. Each frmMensagem dialog reads it, so this must be
        /// called right before that dialog's ShowDialog.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }
        #endregion
        /// <summary>
        /// Starts only the employer stage; the later stages start from the notification handlers.
        /// These catches therefore cover only exceptions thrown while that first call runs on this
        /// thread.
        /// </summary>
        private void EnviarConfiguracoesREP()
        {
            btnCancelar.Enabled = false;
            lblStatus.Text = Resources.msgABRINDO_CONEXAO;
            _msgErro = "";
            Cursor = Cursors.WaitCursor;
            btnEnviar.Enabled = false;
            // Refresh makes the opening-connection status and the wait cursor paint before the
            // connect call, which may block.
            Refresh();

            try
            {
                EnviarConfigEmpregador();

            }
            catch (System.Net.Sockets.SocketException socketException)
            {

                #region Trata Erro conexão

                // These are Winsock error codes: 10060 is a timeout, 10061 a refused connection
                // and 10058 a socket that was shut down. Any other code gets the generic
                // unassessed-connection text.
                if (socketException.ErrorCode == 10060)
                {
                    // Passes a newline character as the first format argument of the timeout text.
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (socketException.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (socketException.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }

                btnEnviar.Enabled = true;
                lblCodErro.Visible = true;

                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                lblStatus.ForeColor = System.Drawing.Color.Red;
                Cursor = Cursors.Default;
                // Closes each connection that is open, then closes the form only in auto-close
                // mode. Otherwise the form stays open and the Send button is enabled again for a
                // retry.
                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();
                }
                if (_gerenciadorConfigEmpregador != null)
                {
                    _gerenciadorConfigEmpregador.EncerrarConexao();
                }
                if (_gerenciadorConfigGeraisREP != null)
                {
                    _gerenciadorConfigGeraisREP.EncerrarConexao();
                }

                if (_fecharAuto) Close();
            }
            #endregion
            catch (Framework.Core.AppBrimenoException brimenoException)
            {
                // Logs the exception through the handled-error policy. The dialog title comes from
                // the inner exception's Data["mensagem"] entry, and the detail holds both
                // exception messages.
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(brimenoException, "Politica Erro Tratado");
                var titulo = brimenoException.InnerException.Data["mensagem"].ToString();
                var detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, brimenoException.Message, brimenoException.InnerException.Message);
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
                btnEnviar.Enabled = true;
                Cursor = Cursors.Default;
                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();
                }
                if (_gerenciadorConfigEmpregador != null)
                {
                    _gerenciadorConfigEmpregador.EncerrarConexao();
                }
                if (_gerenciadorConfigGeraisREP != null)
                {
                    _gerenciadorConfigGeraisREP.EncerrarConexao();
                }

                if (_fecharAuto) Close();
            }
            catch (System.Exception exception)
            {
                lblStatus.ForeColor =System.Drawing.Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // HandleException returns true when the policy asks for a rethrow. In that case
                // throw; rethrows with the original stack and skips the dialog and cleanup below.
                var freRethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Politica Ui");
                if (freRethrow)
                {
                    throw;
                }
                var titulo = Resources.errCONSULTAR;
                var detalhe = string.Format(Resources.errACONTECEU_ERRO_UI, exception.Message);
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
                btnEnviar.Enabled = true;
                Cursor = Cursors.Default;


                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();

                }
                if (_gerenciadorConfigEmpregador != null)
                {
                    _gerenciadorConfigEmpregador.EncerrarConexao();

                }
                if (_gerenciadorConfigGeraisREP != null)
                {
                    _gerenciadorConfigGeraisREP.EncerrarConexao();

                }

                if (_fecharAuto) Close();
            }
        }

        private void EnviarConfigEmpregados()
        {
            _gerenciadorConfigEmpregados.IniciarProcesso();
        }

        /// <summary>
        /// Stage notifications can arrive on a thread other than the UI thread. When
        /// InvokeRequired, BeginInvoke queues OnUpdateLblEmpregados on the UI thread and returns at
        /// once, so exceptions from that queued call don't reach this catch.
        /// </summary>
        private void configGerais_NotificaEmpregados(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke passes the array elements as the delegate's arguments, so the
                    // event args are wrapped as the array's only item.
                    object[] pList = { e };
                    lblEmpregadosVal.BeginInvoke(new UpdateLabelCallback(OnUpdateLblEmpregados), pList);
                }
                else
                {
                    OnUpdateLblEmpregados(e);
                }
            }
            catch (System.Exception exception)
            {
                // This handler always rethrows after logging. The other two handlers may show a
                // dialog instead.
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Politica Ui");

                throw;
            }
        }

        /// <summary>
        /// Signature shared by the three OnUpdate methods, so each one can be queued with
        /// BeginInvoke.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// Second-stage handler. The first switch sets the look from the notification state. The
        /// second acts on the stage result: success starts the general settings stage, error closes
        /// all connections, and not finished does nothing.
        /// </summary>
        private void OnUpdateLblEmpregados(NotificarParaUsuarioEventArgs e)
        {

            var texto = "";
            texto = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Iniciar:
                   Cursor = Cursors.Default;
                    lblEmpregadosVal.ForeColor = grbConfig.ForeColor;
                    break;

                case EnumEstadoNotificacaoParaUsuario.Falha:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                   Cursor = Cursors.Default;
                    // A failure re-enables both buttons so the user can retry or leave. The
                    // reported text becomes the error code shown under the status.
                    lblCodErro.Visible = true;
                    _msgErro = texto;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    break;

                case EnumEstadoNotificacaoParaUsuario.SemMudanca:
                    lblEmpregadosVal.ForeColor =  grbConfig.ForeColor;
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    EnviarConfigGeraisREP();
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    if (_gerenciadorConfigEmpregados != null)
                    {
                        _gerenciadorConfigEmpregados.EncerrarConexao();
                    }
                    if (_gerenciadorConfigEmpregador != null)
                    {
                        _gerenciadorConfigEmpregador.EncerrarConexao();
                    }
                    if (_gerenciadorConfigGeraisREP != null)
                    {
                        _gerenciadorConfigGeraisREP.EncerrarConexao();
                    }

                    if (_fecharAuto) Close();
                    break;

                case EnumEstadoResultadoFinalProcesso.NaoFinalizado:
                    break;
            }

            // On an error the label keeps its last progress text, because the error message goes
            // to the error-code label.
            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblEmpregadosVal.Text = texto;
            }

        }

        private void EnviarConfigEmpregador()
        {

            _gerenciadorConfigEmpregador.IniciarProcesso();
        }

        private void configGerais_NotificaEmpregador(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    object[] pList = { e };
                    lblEmpregadorVal.BeginInvoke(new UpdateLabelCallback(OnUpdateLblEmpregador), pList);
                }
                else
                {
                    OnUpdateLblEmpregador(e);
                }
            }
            catch (System.Exception exception)
            {
                var freRethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Politica Ui");
                if (freRethrow)
                {
                    throw;
                }
                var titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                var detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, exception.Message);
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// First-stage handler, with the same two-switch pattern. Success starts the employees
        /// stage.
        /// </summary>
        private void OnUpdateLblEmpregador(NotificarParaUsuarioEventArgs e)
        {

            var texto = "";
            texto = e.Msg;

            // Cleared on every notification, so the opening-connection status disappears once the
            // employer stage reports.
            lblStatus.Text = string.Empty;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Iniciar:
                  Cursor = Cursors.Default;
                    lblEmpregadorVal.ForeColor = grbConfig.ForeColor;
                    break;
                case EnumEstadoNotificacaoParaUsuario.Falha:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                   Cursor = Cursors.Default;
                    lblCodErro.Visible = true;
                    _msgErro = texto;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    break;
                case EnumEstadoNotificacaoParaUsuario.SemMudanca:
                    lblEmpregadorVal.ForeColor = grbConfig.ForeColor;
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    EnviarConfigEmpregados();
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    // _msgErro holds the text of a failure notification; the first switch sets it
                    // before this runs, even within the same event. When it equals the
                    // blocked-equipment text, an extra warning explains why nothing was sent.
                    if (_msgErro == Resources.msgEQUIPAMENTO_BLOQUEADO)
                    {
                        var titulo = Resources.msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR;
                        var detalhe = string.Empty;
                        var frmMensagem = new frmMensagem();
                        SetarMensagem(Text, titulo, TipoMensagem.Aviso, detalhe);
                        frmMensagem.ShowDialog(_mensagem, this);
                    }
                    if (_gerenciadorConfigEmpregados != null)
                    {
                        _gerenciadorConfigEmpregados.EncerrarConexao();
                    }
                    if (_gerenciadorConfigEmpregador != null)
                    {
                        _gerenciadorConfigEmpregador.EncerrarConexao();
                    }
                    if (_gerenciadorConfigGeraisREP != null)
                    {
                        _gerenciadorConfigGeraisREP.EncerrarConexao();
                    }

                    if (_fecharAuto) Close();
                    break;

                case EnumEstadoResultadoFinalProcesso.NaoFinalizado:
                    break;
            }

            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblEmpregadorVal.Text = texto;
            }
        }

        /// <summary>
        /// Same thread handling as the other stages. If the policy doesn't ask for a rethrow, an
        /// unexpected-error dialog is shown instead.
        /// </summary>
        private void configGerais_NotificaConfigGerais(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    object[] pList = { e };
                    lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblConfigGerais), pList);
                }
                else
                {
                    OnUpdateLblConfigGerais(e);
                }
            }
            catch (System.Exception exception)
            {
                var freRethrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exception, "Politica Ui");
                if (freRethrow)
                {
                    throw;
                }
                var titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                var detalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, exception.Message);
                var frmMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, detalhe);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Last-stage handler. Its success marks the whole send as finished.
        /// </summary>
        private void OnUpdateLblConfigGerais(NotificarParaUsuarioEventArgs e)
        {

            var texto = "";
            texto = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Iniciar:
                    Cursor = Cursors.Default;
                    lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
                    break;
                case EnumEstadoNotificacaoParaUsuario.Falha:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    Cursor = Cursors.Default;
                    lblCodErro.Visible = true;
                    _msgErro = texto;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    break;
                case EnumEstadoNotificacaoParaUsuario.SemMudanca:
                    lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
                    break;
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    lblStatus.ForeColor = grbConfig.ForeColor;
                    lblStatus.Text = Resources.msgOPERACAO_CONCLUIDA;
                    // On success both buttons are enabled again, so the user can send again or
                    // leave.
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    // In MultiRep mode the form records success and repaints. It then sleeps the
                    // UI thread for one second to keep the finished status on screen, and closes
                    // so the caller can go on to the next REP.
                    if (MultiRep)
                    {
                        _envioRealizado = true;
                        Refresh();
                        System.Threading.Thread.Sleep(1000);
                        Close();
                    }
                    break;

                case EnumEstadoResultadoFinalProcesso.Erro:
                    btnEnviar.Enabled = true;
                    btnCancelar.Enabled = true;
                    // On an error in MultiRep mode the status is shown for a second. The form
                    // closes only when auto-close is set; otherwise it stays open with
                    // _envioRealizado false.
                    if (MultiRep)
                    {
                        Refresh();
                        System.Threading.Thread.Sleep(1000);
                        if (_fecharAuto) Close();
                    }
                    break;

                case EnumEstadoResultadoFinalProcesso.NaoFinalizado:
                    break;
            }

            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblConfigGeraisval.Text = texto;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var titulo = "Não é possivel enviar. O equipamento está bloqueado.";
            var detalhe = string.Empty;
            var frmMensagem = new frmMensagem();
            SetarMensagem("Gerenciador Inner REP", titulo, TipoMensagem.Erro, detalhe);
            frmMensagem.ShowDialog(_mensagem, this);
        }

        /// <summary>
        /// The designer sets KeyPreview, so F1 reaches this handler from whichever control has
        /// focus and opens help for this form.
        /// </summary>
        private void frmEnviar_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        #endregion
    }
}
