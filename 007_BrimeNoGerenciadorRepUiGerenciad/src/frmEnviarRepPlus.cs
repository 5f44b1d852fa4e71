/*
 * Drives a modal window that sends a stored configuration to one rep as a fixed chain of steps:
 * card format, employer, a biometric-module query for some terminal types, employees, daylight
 * saving, passwords and, when an adjustment exists, biometric levels. Each step belongs to a
 * manager object: its IniciarProcesso starts the work, and its OnNotificarParaUsuario events come
 * back, are marshalled to the UI thread, and start the next step on success, so the order lives in
 * the handlers. A warning or error closes every manager's connection and re-enables the buttons,
 * and with automatic closing it ends the dialog. In batch mode (MultiRep) the chain starts by
 * itself once a worker has waited for the rep to be free, and the ShowDialog overloads report
 * whether it finished; with _EmpregadoAlteracoes only the employees step runs.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Controller;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;


namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmEnviarRepPlus : Form
    {
        #region ATRIBUTOS
        /// <summary>
        /// Set only in FormClosing. It ends the wait loop in ValidarProcessos and stops
        /// bckProcessamento_RunWorkerCompleted from starting the sending worker after the window
        /// has begun to close.
        /// </summary>
        private bool _fechandoTela;
        /// <summary>
        /// One message object shared by every error dialog and refilled by SetarMensagem. It is
        /// created in Load through InitializarClasse and set to null in FormClosing, so
        /// SetarMensagem can only be used between those two events.
        /// </summary>
        Mensagem _mensagem;
        /// <summary>
        /// The rep being configured. Every ShowDialog overload sets it before the modal loop
        /// starts, because Load, the managers and the key check all read it.
        /// </summary>
        BrimeNo.GerenciadorRep.Bi.Dominio.RepBase _rep;
        /// <summary>
        /// Step managers taken from getInstance in Load. Each one opens its own connection, and
        /// every failure path closes all of them with EncerrarConexao. In employees-only mode only
        /// the employees manager is created and the others stay null, which is why each close is
        /// guarded by a null check.
        /// </summary>
        private GerenciadorConfigEmpregadosRepPlus _gerenciadorConfigEmpregados;
		private GerenciadorConfigHorarioVeraoREPRepPlus _gerenciadorConfigHorarioVeraoREP;
		private GerenciadorConfigSenhasREPRepPlus _gerenciadorConfigSenhasREP;
		private GerenciadorConfigFormatoCartaoREPRepPlus _gerenciadorConfigFormatoCartaoREP;
		private GerenciadorConfigEmpregadorRepPlus _gerenciadorConfigEmpregador;
        /// <summary>
        /// Holds either the Sagem variant or the generic biometric-level manager, chosen in Load by
        /// terminal type. It runs last in the chain, after the passwords step.
        /// </summary>
        private TarefaAbstrata _gerenciadorConfigBio;
        /// <summary>
        /// Created only for the terminal types listed in Load. Before the employees are sent, it
        /// queries the module, and its reported count goes into the employees manager.
        /// </summary>
        private TarefasBioAbstract _gerenciadorBioInfo;
        /// <summary>
        /// Last error text shown after "Cod. erro". Each Aviso notification overwrites it, and the
        /// employer handler compares it with the blocked-equipment message when the step fails.
        /// </summary>
        String _msgErro;
        /// <summary>
        /// The outcome reported by the MultiRep ShowDialog overloads. Every step-start method
        /// clears it, and only the final success paths set it to true. The card-format
        /// Processamento notification also sets it to true for a moment, until the next step clears
        /// it again.
        /// </summary>
        bool _envioRealizado;
        /// <summary>
        /// When true, error paths close the window themselves, so a batch caller can move on to the
        /// next rep without the user closing the dialog.
        /// </summary>
        bool _fecharAuto;
        /// <summary>
        /// Employees-only mode. Load creates just the employees manager, and the employees success
        /// handler ends the operation instead of going on to daylight saving.
        /// </summary>
        bool _EmpregadoAlteracoes;
        bool _multiRep;
        /// <summary>
        /// Reported by the employer step through its own event and copied into the employees
        /// manager when the employees step starts.
        /// </summary>
        bool _empregadorREPDiferente = false;

        /// <summary>
        /// Batch mode. Set it before calling ShowDialog, because Load reads it to decide whether to
        /// compact the layout, hide Enviar and start the workers by itself.
        /// </summary>
        public bool MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }
        #endregion

        #region CONSTRUTOR
        /// <summary>
        /// The designer builds the controls first. The window icon is then removed when the
        /// registry singleton reports that the equipment is not a BrimeNo one.
        /// </summary>
        public frmEnviarRepPlus()
        {
            InitializeComponent();
            if (!BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }
        #endregion

        #region METODOS

        /// <summary>
        /// Shows the dialog modally for one rep and blocks until it closes. In MultiRep mode it
        /// returns 1 when the whole chain finished and 2 otherwise; outside MultiRep it always
        /// returns 1. This overload does not set _fecharAuto or _EmpregadoAlteracoes, so both keep
        /// their current values, which are false on a new instance.
        /// </summary>
        public int ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep)
        {
            _rep = rep;
            ShowDialog();
            if (MultiRep)
            {
                if (_envioRealizado)
                    return 1;
                else
                    return 2;
            }
            else
                return 1;
        }

        /// <summary>
        /// Same as the single-argument overload, but also sets whether failures close the window by
        /// themselves. _EmpregadoAlteracoes keeps its current value.
        /// </summary>
        public int ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, bool FecharAuto)
        {
            _rep = rep;
            _fecharAuto = FecharAuto;
            ShowDialog();
            if (MultiRep)
            {
                if (_envioRealizado)
                    return 1;
                else
                    return 2;
            }
            else
                return 1;
        }

        /// <summary>
        /// Full overload. Setting EmpregadoAlteracoes to true limits the run to the employees step:
        /// Load then creates only the employees manager, and that step's success ends the
        /// operation.
        /// </summary>
        public int ShowDialog(BrimeNo.GerenciadorRep.Bi.Dominio.RepBase rep, bool FecharAuto, bool EmpregadoAlteracoes)
        {
            _rep = rep;
            _fecharAuto = FecharAuto;
            _EmpregadoAlteracoes = EmpregadoAlteracoes;
            ShowDialog();
            if (MultiRep)
            {
                if (_envioRealizado)
                    return 1;
                else
                    return 2;
            }
            else
                return 1;
        }
        #endregion

        #region EVENTOS
        /// <summary>
        /// Prepares the send when the modal window opens. It restores the saved layout, creates the
        /// message object, checks the communication key, creates the managers and subscribes to
        /// their notifications. In MultiRep mode it also starts the send without any click.
        /// </summary>
        private void frmEnviar_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this, null, null, 0);
			InitializarClasse();

            // If the key check fails, no manager is created and no handler is subscribed. The
            // window then stays open showing the failure text, and with Enviar clicked,
            // EnviarConfiguracoesREP would reach a null manager.
            if (!ValidarChaveComunicacao()) return;

            if (_EmpregadoAlteracoes)
                _gerenciadorConfigEmpregados = GerenciadorConfigEmpregadosRepPlus.getInstance(_rep, false);
            else
            {
                _gerenciadorConfigEmpregados = GerenciadorConfigEmpregadosRepPlus.getInstance(_rep, true);
				_gerenciadorConfigEmpregador = GerenciadorConfigEmpregadorRepPlus.getInstance(_rep);
				_gerenciadorConfigHorarioVeraoREP = GerenciadorConfigHorarioVeraoREPRepPlus.getInstance(_rep);
				_gerenciadorConfigSenhasREP = GerenciadorConfigSenhasREPRepPlus.getInstance(_rep);
                _gerenciadorConfigFormatoCartaoREP = GerenciadorConfigFormatoCartaoREPRepPlus.getInstance(_rep); 
                // Copies each stored biometric-adjustment field, one by one, into the
                // AjusteBiometrico object that the biometric-level manager takes. A field added to
                // the adjustment must also be copied here, or the manager will never see it.
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBio repBio = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBio();
                BrimeNo.GerenciadorRep.Bi.Entidade.RepBio ajBio = repBio.RecuperaAjusteBiometricoPorRep(_rep.RepId);
                AjusteBiometrico ajBioInner = new AjusteBiometrico();
                ajBioInner.BioDescricao = ajBio.BioDescricao;
                ajBioInner.AjusteBiometricoId = ajBio.AjusteBiometricoId;
                ajBioInner.BioCaptura = ajBio.BioCaptura;
                ajBioInner.BioFiltro = ajBio.BioFiltro;
                ajBioInner.BioIdent= ajBio.BioIdent;
                ajBioInner.BioVerif= ajBio.BioVerif;
                ajBioInner.BioTimeOut= ajBio.BioTimeOut;
                ajBioInner.BioDedoDuplicado= ajBio.BioDedoDuplicado;
                ajBioInner.BioIdentCama= ajBio.BioIdentCama;
                ajBioInner.BioTimeOutCama= ajBio.BioTimeOutCama;
                ajBioInner.BioLFD = ajBio.BioLFD;
                ajBioInner.IdentSagem = ajBio.IdentSagem;
                ajBioInner.VerifSagem = ajBio.VerifSagem;
                ajBioInner.AdvancedMadchine = ajBio.AdvancedMadchine;
                ajBioInner.DedoDuplicadoSagem = ajBio.DedoDuplicadoSagem;
                ajBioInner.TimeoutSagem = ajBio.TimeoutSagem;
                ajBioInner.FFD = ajBio.FFD;


                // These terminal types get the Sagem biometric manager and the template-info
                // manager. EnviarConfigEmpregados tests the same list to decide whether the module
                // query runs before the employees, so the two lists must stay identical or
                // _gerenciadorBioInfo will be used while null.
                if (_rep.TipoTerminalId == 27 ||
                    _rep.TipoTerminalId == 26 ||
                    _rep.TipoTerminalId == 28 ||
                    _rep.TipoTerminalId == 30 ||
                    _rep.TipoTerminalId == 32 ||
                    _rep.TipoTerminalId == 35)
                {
                    _gerenciadorConfigBio = GerenciadorConfigNivelBiometriaRepPlusSagem.getInstance(_rep, ajBioInner);
                    _gerenciadorBioInfo = GerenciadorTemplatesBioRepPlusSagem.getInstance(_rep);
                    // Clearing semBio here matters because OnUpdateLblBioInfo reads it on failure:
                    // when it is true, a failed query still goes on to send the employees.
                    _gerenciadorBioInfo.semBio = false;
                    _gerenciadorBioInfo.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaBioInfo); 
                }
                else
                {
                    _gerenciadorConfigBio = GerenciadorConfigNivelBiometriaRepPlus.getInstance(_rep, ajBioInner);
                }

				// Each manager's notifications go to its own handler. The handlers both update the
				// labels and start the next step, so leaving out a subscription stops the chain at
				// that step.
				_gerenciadorConfigEmpregador.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaEmpregador);
				_gerenciadorConfigEmpregador.OnNotificarParaUsuarioEmpregadorREPDiferente += new EventHandler<NotificarParaUsuarioEmpregadorREPDiferenteEventArgs>(configEmpregador_NotificaEmpregadorREPDiferente);
				_gerenciadorConfigHorarioVeraoREP.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaConfigHorarioVerao);
				_gerenciadorConfigSenhasREP.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaConfigSenhas);
				_gerenciadorConfigFormatoCartaoREP.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaConfigFormatoCartao);
				_gerenciadorConfigBio.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaConfigBio); 
            }
            // Subscribed in both modes, because the employees step runs whether or not the full
            // chain does.
            _gerenciadorConfigEmpregados.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(configGerais_NotificaEmpregados);

            if (MultiRep)
            {
                // Compacts the window for employees-only mode. It hides the card, employer and
                // general rows, moves the employees row up to y=35, shrinks the group to 72
                // pixels, and moves the buttons and progress bar to y=170 in a window 240 pixels
                // high.
                if (_EmpregadoAlteracoes)
                {
                    this.Text = "Enviar alterações";
                    lblConfigGerais.Visible = false;
                    lblEmpregador.Visible = false;
                    lblFormatoCartao.Visible = false;
                    lblEmpregados.Top = 35;
                    lblEmpregadosVal.Top = 35;
                    grbConfig.Height = 72;
                    gbrComunic.Top = 90;
                    prbConfiguracoes.Top = 170;
                    btnCancelar.Top = 170;
                    btnEnviar.Top = 170;
                    this.Height = 240;
                }
                // The rep's location is appended to the title so each window in a batch can be
                // told apart. Enviar is hidden because the send starts by itself.
                this.Text = this.Text + " - " + _rep.Local;
                btnEnviar.Visible = false;
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregado = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                // If the employer is already over the employee limit, the limit message is shown
                // in red and neither worker starts, so nothing is sent and _envioRealizado stays
                // false, which makes the MultiRep ShowDialog return 2.
                if(empregado.LimiteDeEmpregadosUltrapassado(0,_rep.Empregador.EmpregadorId,true))
                {
                    this.Cursor = Cursors.Default;
                    lblStatus.Text = string.Format(Resources.msgEMPREGADOS_ACIMA_LIMITE, Limite.EMPREGADOS_REP_PLUS);
                    lblStatus.ForeColor = Color.Red;
                    return;
                }
                // The first worker waits until the rep is free. Its completion handler then starts
                // the worker that sends.
                bckProcessamento.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Closes the connections of the card-format, employer, employees, daylight-saving and
        /// password managers and sets each reference to null. Any exception from those closes is
        /// swallowed, so closing always goes on and always reaches the flag below.
        /// </summary>
        private void frmEnviar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
				if (_gerenciadorConfigFormatoCartaoREP != null)
				{
					_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
					_gerenciadorConfigFormatoCartaoREP = null;
				}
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
				if (_gerenciadorConfigHorarioVeraoREP != null)
				{
					_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
					_gerenciadorConfigHorarioVeraoREP = null;
				}
				if (_gerenciadorConfigSenhasREP != null)
				{
					_gerenciadorConfigSenhasREP.EncerrarConexao();
					_gerenciadorConfigSenhasREP = null;
				}
            }
            catch { }

            // After these two lines the wait loop stops and no sending worker will start, but
            // SetarMensagem can no longer be used.
            _mensagem = null;
            _fechandoTela = true;
        }

        /// <summary>
        /// Clears the result labels of the previous attempt and disables Enviar so a second chain
        /// cannot start while one is running, then sends on the UI thread.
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
		/// Step 5 of the full chain, started by the employees success handler. The outcome arrives
		/// in OnUpdateLblConfigHorarioVerao.
		/// </summary>
		private void EnviarConfigHorarioVeraoREP()
		{
			_envioRealizado = false;
			_gerenciadorConfigHorarioVeraoREP.IniciarProcesso();
		}

		/// <summary>
		/// Step 6, started after daylight saving succeeds. The outcome arrives in
		/// OnUpdateLblConfigSenhas.
		/// </summary>
		private void EnviarConfigSenhasREP()
		{
			_envioRealizado = false;
			_gerenciadorConfigSenhasREP.IniciarProcesso();
		}

		/// <summary>
		/// Step 1 of the full chain. After starting the card-format send, it marks the rep as in
		/// use in the environment helper. The outcome arrives in OnUpdateLblConfigFormatoCartao.
		/// </summary>
		private void EnviarConfigFormatoCartaoREP()
		{
			_envioRealizado = false;
			_gerenciadorConfigFormatoCartaoREP.IniciarProcesso(); 
            EnvironmentHelper.SetarRepEmUso(_rep.RepId);
		}

		/// <summary>
		/// The exit button ("&amp;Sair"). It closes the connections of all six managers, including
		/// the biometric-level one, and then closes the window, which runs FormClosing and closes
		/// the first five again. The designer starts it disabled, and the notification handlers
		/// enable it once a step ends or fails.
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
			if (_gerenciadorConfigHorarioVeraoREP != null)
			{
				_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
			}
			if (_gerenciadorConfigSenhasREP != null)
			{
				_gerenciadorConfigSenhasREP.EncerrarConexao();
			}
			if (_gerenciadorConfigFormatoCartaoREP != null)
			{
				_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
			}
            if (_gerenciadorConfigBio != null)
            {
                _gerenciadorConfigBio.EncerrarConexao();
            }
			
			Close(); 
		}
        #endregion

        #region METODOS
        
        /// <summary>
        /// Must run before any SetarMensagem call, because it creates the shared message object.
        /// Load calls it first thing.
        /// </summary>
        private void InitializarClasse()
		{
			_mensagem = new Mensagem();
			_msgErro = "";
		}

		/// <summary>
		/// Fills the shared message object that frmMensagem.ShowDialog reads. It overwrites the
		/// whole previous content, so build each dialog's message immediately before showing it.
		/// </summary>
		private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
		{
			_mensagem.Titulo = titulo;
			_mensagem.MensagemStatus = mensagemStatus;
			_mensagem.TipoMensagem = tipoMensagem;
			_mensagem.DetalheErro = detalheErro;
		}

        /// <summary>
        /// Delegates used with Invoke and BeginInvoke to run label, button and cursor updates on
        /// the UI thread. The two public callbacks carry the manager notifications over to the UI
        /// thread.
        /// </summary>
        private delegate void AtualizaLabels(Label e, String v);

        private delegate void AtualizarBtnEnviar(Button e);

        private delegate void AtualizarCursor(Cursor e);

        private delegate void AtualizarTela(frmEnviar e);

        public delegate void UpdateEmpregadorREPDiferenteCallback(NotificarParaUsuarioEmpregadorREPDiferenteEventArgs e);

        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        /// <summary>
        /// Starts the full chain at the card-format step and sets up the UI for a send. The catches
        /// only see exceptions thrown while the first step is being started, because later failures
        /// arrive as notifications.
        /// </summary>
        private void EnviarConfiguracoesREP()
        {
            btnCancelar.Enabled = false;
            _envioRealizado = false;
            // This runs on the UI thread, from the Enviar button or handed over by the background
            // worker through Invoke, so these Invoke calls run synchronously.
            this.Invoke(new AtualizaLabels(AtualizaText), new object[] { lblStatus, Resources.msgABRINDO_CONEXAO });
            _msgErro = "";
            this.Invoke(new AtualizarCursor(AtualizaCursor), new object[] { this.Cursor });
            this.Invoke(new AtualizarBtnEnviar(DesabilitaEnviar), new object[] { btnEnviar });
            
            
            try
            {
                 EnviarConfigFormatoCartaoREP();
            }
            catch (System.Net.Sockets.SocketException err)
            {
                // Three specific socket error codes each get their own resource message, and any
                // other code falls back to the generic one. For the first code, the '\n' passed to
                // Format puts a line break into the text.
                if (err.ErrorCode == 10060)
                {
                    _msgErro = String.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (err.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (err.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                // The label updates are wrapped so that a failure while showing the error cannot
                // stop the connections from being closed below.
                try
                {
                    btnEnviar.Enabled = true;
                    lblCodErro.Visible = true;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                    lblStatus.ForeColor = Color.Red;
                    this.Cursor = Cursors.Default;
                }
                catch { }
                // Closes every connection that is open so the next attempt starts fresh, then
                // closes the window if the caller asked for automatic closing.
                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();
                }
				if (_gerenciadorConfigEmpregador != null)
				{
					_gerenciadorConfigEmpregador.EncerrarConexao();
				}
				if (_gerenciadorConfigHorarioVeraoREP != null)
				{
					_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
				}
				if (_gerenciadorConfigSenhasREP != null)
				{
					_gerenciadorConfigSenhasREP.EncerrarConexao();
				}
				if (_gerenciadorConfigFormatoCartaoREP != null)
				{
					_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
				}
				if (_gerenciadorConfigBio != null)
                {
                    _gerenciadorConfigBio.EncerrarConexao();
                }
                if (_fecharAuto)
                    this.Close();
            }
            catch (AppBrimenoException ex)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // Logged through the "Politica Erro Tratado" policy, and its result is not
                // checked, so this branch never rethrows.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                // The user-facing text is read from the inner exception's Data under the key
                // "mensagem". An AppBrimenoException reaching here is expected to carry both.
                String errUsuario1 = ex.InnerException.Data["mensagem"].ToString();
                String errDetalhe1 = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem oMensagem = new frmMensagem();
                SetarMensagem(this.Text, errUsuario1, TipoMensagem.Erro, errDetalhe1);
                oMensagem.ShowDialog(_mensagem, this);
                btnEnviar.Enabled = true;
                this.Cursor = Cursors.Default;
                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();
                }
				if (_gerenciadorConfigEmpregador != null)
				{
					_gerenciadorConfigEmpregador.EncerrarConexao();
				}
				if (_gerenciadorConfigHorarioVeraoREP != null)
				{
					_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
				}
				if (_gerenciadorConfigSenhasREP != null)
				{
					_gerenciadorConfigSenhasREP.EncerrarConexao();
				}
				if (_gerenciadorConfigFormatoCartaoREP != null)
				{
					_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
				}
				if (_gerenciadorConfigBio != null)
                {
                    _gerenciadorConfigBio.EncerrarConexao();
                }
                if (_fecharAuto)
                    this.Close();
            }
            catch (Exception ex)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // When the "Politica Ui" policy asks for a rethrow, the exception leaves here
                // before the dialog is shown and before the connections are closed.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                String errUsuario = Resources.errCONSULTAR;
                String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                frmMensagem oMensagem = new frmMensagem();
                SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
                oMensagem.ShowDialog(_mensagem, this);
                btnEnviar.Enabled = true;
                this.Cursor = Cursors.Default;
                if (_gerenciadorConfigEmpregados != null)
                {
                    _gerenciadorConfigEmpregados.EncerrarConexao();
                }
				if (_gerenciadorConfigEmpregador != null)
				{
					_gerenciadorConfigEmpregador.EncerrarConexao();
				}
				if (_gerenciadorConfigHorarioVeraoREP != null)
				{
					_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
				}
				if (_gerenciadorConfigSenhasREP != null)
				{
					_gerenciadorConfigSenhasREP.EncerrarConexao();
				}
				if (_gerenciadorConfigFormatoCartaoREP != null)
				{
					_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
				}
				if (_gerenciadorConfigBio != null)
                {
                    _gerenciadorConfigBio.EncerrarConexao();
                }
                if (_fecharAuto)
                    this.Close();
            }
        }

        /// <summary>
        /// Step 4, reached after the employer succeeds (or started directly in employees-only
        /// mode). It first passes along the employer-mismatch flag. For the listed terminal types
        /// it asks the module for its biometric information, and OnUpdateLblBioInfo then starts the
        /// employees manager; other types start the employees manager at once.
        /// </summary>
        private void EnviarConfigEmpregados()
        {
            _gerenciadorConfigEmpregados.EmpregadorREPDiferente = _empregadorREPDiferente;
            _envioRealizado = false;
            if (_rep.TipoTerminalId == 27 ||
                _rep.TipoTerminalId == 26 ||
                _rep.TipoTerminalId == 28 ||
                _rep.TipoTerminalId == 30 ||
                _rep.TipoTerminalId == 32 ||
                _rep.TipoTerminalId == 35)
            {
                _gerenciadorBioInfo.IniciarProcesso(ProcessoTemplates.SolicitarInformacoesBiometricas);
            }
            else
            {
                _gerenciadorConfigEmpregados.IniciarProcesso();
            }
        }

        /// <summary>
        /// Runs on the manager's thread or on the UI thread. When marshalling is needed, it queues
        /// the update with BeginInvoke and returns without waiting. Unlike the other handlers, any
        /// exception here is shown in a dialog and then always rethrown.
        /// </summary>
        private void configGerais_NotificaEmpregados(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    object[] pList = { e };             
                    lblEmpregadosVal.BeginInvoke(new UpdateLabelCallback(OnUpdateLblEmpregados), pList);
                }
                else
                {
                    OnUpdateLblEmpregados(e);
                }
            }
            catch (Exception ex)
            {
                string errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                frmMensagem oMensagem = new frmMensagem();
                SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
                oMensagem.ShowDialog(_mensagem, this);
                ExceptionPolicy.HandleException(ex, "Politica Ui");
                throw;
            }
        }

        /// <summary>
        /// Handles employees-step notifications. The first switch updates the UI for progress or a
        /// warning, and the second acts on the final result: in full mode success waits one second
        /// and starts daylight saving; in employees-only mode it ends the run. A single
        /// notification can carry both a state and a result.
        /// </summary>
        private void OnUpdateLblEmpregados(NotificarParaUsuarioEventArgs e)
        {
            String mensagem = "";
            mensagem = e.Msg;
            switch (e.EstadoNotificacao)
            {

                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    {
                        this.Cursor = Cursors.Default;
                        lblEmpregadosVal.ForeColor = grbConfig.ForeColor;
                        lblStatus.Text = string.Empty;
                        break;
                    }
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    {
                        btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
                        this.Cursor = Cursors.Default;
                        lblCodErro.Visible = true;
                        _msgErro = mensagem;
                        lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                        lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                        lblStatus.ForeColor = Color.Red;
                        prbConfiguracoes.Visible = false;
                        break;
                    }
            }

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    {
                        // In full mode, daylight saving is started one second after the employees
                        // succeed. In employees-only mode this is the last step, so the operation
                        // is marked done and, in batch mode, the window closes after one second so
                        // the result shows.
                        if (!_EmpregadoAlteracoes)
                        {
                            Thread.Sleep(1000);
                            EnviarConfigHorarioVeraoREP();
                        }    
                        else
                        {
                            lblStatus.ForeColor = grbConfig.ForeColor;
                            lblStatus.Text = Resources.msgOPERACAO_CONCLUIDA;
                            btnEnviar.Enabled = true;
                            btnCancelar.Enabled = true;
                            if (MultiRep)
                            {
                                _envioRealizado = true;
                                this.Refresh();
                                Thread.Sleep(1000);
                                this.Close();
                            }
                        }
                        break;
                    }
                // On error every connection is closed and the progress bar hidden. The label keeps
                // its previous text because the final check below skips the error case.
                case EnumEstadoResultadoFinalProcesso.Erro:
                    {
                        if (_gerenciadorConfigEmpregados != null)
                        {
                            _gerenciadorConfigEmpregados.EncerrarConexao();
                        }
						if (_gerenciadorConfigEmpregador != null)
						{
							_gerenciadorConfigEmpregador.EncerrarConexao();
						}
						if (_gerenciadorConfigHorarioVeraoREP != null)
						{
							_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigSenhasREP != null)
						{
							_gerenciadorConfigSenhasREP.EncerrarConexao();
						}
						if (_gerenciadorConfigFormatoCartaoREP != null)
						{
							_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigBio != null)
                        {
                            _gerenciadorConfigBio.EncerrarConexao();
                        }
                        prbConfiguracoes.Visible = false;
                        if (_fecharAuto)
                        {
                            this.Close();
                        }
                        break;
                    }
                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
                default:
                    break;
            }

            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblEmpregadosVal.Text = mensagem;
            }
        }

		/// <summary>
		/// Step 2, started after the card format succeeds. The outcome arrives in
		/// OnUpdateLblEmpregador.
		/// </summary>
		private void EnviarConfigEmpregador()
		{
			_envioRealizado = false;
			_gerenciadorConfigEmpregador.IniciarProcesso();
		}

		/// <summary>
		/// Marshals employer notifications to the UI thread with BeginInvoke. The error dialog is
		/// shown only when the "Politica Ui" policy does not ask for a rethrow.
		/// </summary>
		private void configGerais_NotificaEmpregador(object sender, NotificarParaUsuarioEventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					object[] pList = { e };
					lblEmpregadorVal.BeginInvoke(new UpdateLabelCallback(OnUpdateLblEmpregador), pList);
				}
				else
				{
					OnUpdateLblEmpregador(e);
				}
			}
			catch (Exception ex)
			{
				bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (rethrow)
				{
					throw;
				}
				String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
				String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

				frmMensagem oMensagem = new frmMensagem();
				SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
				oMensagem.ShowDialog(_mensagem, this);
			}
		}

        /// <summary>
        /// A separate employer event carrying only the mismatch flag, marshalled the same way as
        /// the label notifications.
        /// </summary>
        private void configEmpregador_NotificaEmpregadorREPDiferente(object sender, NotificarParaUsuarioEmpregadorREPDiferenteEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    object[] pList = { e };
                    lblEmpregadorVal.BeginInvoke(new UpdateEmpregadorREPDiferenteCallback(OnUpdateEmpregadorREPDiferente), pList);
                }
                else
                {
                    OnUpdateEmpregadorREPDiferente(e);
                }
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
                String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem oMensagem = new frmMensagem();
                SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
                oMensagem.ShowDialog(_mensagem, this);
            }

        }

        /// <summary>
        /// Only stores the flag. The flag takes effect when EnviarConfigEmpregados copies it into
        /// the employees manager.
        /// </summary>
        private void OnUpdateEmpregadorREPDiferente(NotificarParaUsuarioEmpregadorREPDiferenteEventArgs e)
        {
            _empregadorREPDiferente = e.EmpregadorREPDiferente;
        }

		/// <summary>
		/// Handles employer-step notifications. Success starts the employees step, and an error
		/// closes all connections.
		/// </summary>
		private void OnUpdateLblEmpregador(NotificarParaUsuarioEventArgs e)
		{
			String mensagem = "";
			mensagem = e.Msg;
			lblStatus.Text = string.Empty;
			switch (e.EstadoNotificacao)
			{

				case EnumEstadoNotificacaoParaUsuario.Processamento:
					{
						this.Cursor = Cursors.Default;
						lblEmpregadorVal.ForeColor = grbConfig.ForeColor;
						break;
					}
				case EnumEstadoNotificacaoParaUsuario.Aviso:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						this.Cursor = Cursors.Default;
						lblCodErro.Visible = true;
						_msgErro = mensagem;
						lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
						lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
						lblStatus.ForeColor = Color.Red;
						prbConfiguracoes.Visible = false;
						break;
					}
			}

			switch (e.EstadoResultadoProcesso)
			{
				case EnumEstadoResultadoFinalProcesso.Sucesso:
					{
						EnviarConfigEmpregados();
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Erro:
					{
                        // _msgErro was set by this same notification's Aviso case in the first
                        // switch, so a notification that is both a warning and an error with the
                        // blocked-equipment text also gets this extra warning dialog.
                        if (_msgErro == Resources.msgEQUIPAMENTO_BLOQUEADO)
                        {
                            string erro2 = Resources.msgEQUIPAMENTO_BLOQUEADO_ERRO_ENVIAR;
                            string detalheErro2 = string.Empty;
                            frmMensagem oMensagem2 = new frmMensagem();
                            SetarMensagem(this.Text, erro2, TipoMensagem.Aviso, detalheErro2);
                            oMensagem2.ShowDialog(_mensagem, this);
                        }

						if (_gerenciadorConfigEmpregados != null)
                        {
                            _gerenciadorConfigEmpregados.EncerrarConexao();
                        }
						if (_gerenciadorConfigEmpregador != null)
						{
							_gerenciadorConfigEmpregador.EncerrarConexao();
						}
						if (_gerenciadorConfigHorarioVeraoREP != null)
						{
							_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigSenhasREP != null)
						{
							_gerenciadorConfigSenhasREP.EncerrarConexao();
						}
						if (_gerenciadorConfigFormatoCartaoREP != null)
						{
							_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigBio != null)
                        {
                            _gerenciadorConfigBio.EncerrarConexao();
                        }
						prbConfiguracoes.Visible = false;
						if (_fecharAuto)
						{
							this.Close();
						}
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Nenhum:
					break;
				default:
					break;
			}

			if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
			{
				lblEmpregadorVal.Text = mensagem;
			}
		}

		/// <summary>
		/// Daylight-saving, password and card-format notifications share this marshalling pattern.
		/// The first two write to the general-configuration label, and the card-format handler
		/// writes to its own label.
		/// </summary>
		private void configGerais_NotificaConfigHorarioVerao(object sender, NotificarParaUsuarioEventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					object[] pList = { e };
					lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblConfigHorarioVerao), pList);
				}
				else
				{
					OnUpdateLblConfigHorarioVerao(e);
				}
			}
			catch (Exception ex)
			{
				bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (rethrow)
				{
					throw;
				}
				String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
				String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

				frmMensagem oMensagem = new frmMensagem();
				SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
				oMensagem.ShowDialog(_mensagem, this);
			}
		}

		private void configGerais_NotificaConfigSenhas(object sender, NotificarParaUsuarioEventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					object[] pList = { e };
					lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblConfigSenhas), pList);
				}
				else
				{
					OnUpdateLblConfigSenhas(e);
				}
			}
			catch (Exception ex)
			{
				bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (rethrow)
				{
					throw;
				}
				String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
				String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

				frmMensagem oMensagem = new frmMensagem();
				SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
				oMensagem.ShowDialog(_mensagem, this);
			}
		}

		private void configGerais_NotificaConfigFormatoCartao(object sender, NotificarParaUsuarioEventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					object[] pList = { e };
					lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblConfigFormatoCartao), pList);
				}
				else
				{
					OnUpdateLblConfigFormatoCartao(e);
				}
			}
			catch (Exception ex)
			{
				bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (rethrow)
				{
					throw;
				}
				String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
				String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

				frmMensagem oMensagem = new frmMensagem();
				SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
				oMensagem.ShowDialog(_mensagem, this);
			}
		}

		/// <summary>
		/// Handles daylight-saving notifications. Success waits one second and starts the password
		/// step. On error the label gets a fixed failure text instead of the manager's message.
		/// </summary>
		private void OnUpdateLblConfigHorarioVerao(NotificarParaUsuarioEventArgs e)
		{
			String mensagem = "";
			mensagem = e.Msg;
			switch (e.EstadoNotificacao)
			{

				case EnumEstadoNotificacaoParaUsuario.Processamento:
					{
						this.Cursor = Cursors.Default;
						lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
						break;
					}
				case EnumEstadoNotificacaoParaUsuario.Aviso:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						this.Cursor = Cursors.Default;
						lblCodErro.Visible = true;
						_msgErro = mensagem;
						lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
						lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
						lblStatus.ForeColor = Color.Red;
						prbConfiguracoes.Visible = false;
						break;
					}
			}

			switch (e.EstadoResultadoProcesso)
			{

				case EnumEstadoResultadoFinalProcesso.Sucesso:
					{
						
						Thread.Sleep(1000);
						EnviarConfigSenhasREP();
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Erro:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						if (_gerenciadorConfigEmpregados != null)
                        {
                            _gerenciadorConfigEmpregados.EncerrarConexao();
                        }
						if (_gerenciadorConfigEmpregador != null)
						{
							_gerenciadorConfigEmpregador.EncerrarConexao();
						}
						if (_gerenciadorConfigHorarioVeraoREP != null)
						{
							_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigSenhasREP != null)
						{
							_gerenciadorConfigSenhasREP.EncerrarConexao();
						}
						if (_gerenciadorConfigFormatoCartaoREP != null)
						{
							_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigBio != null)
                        {
                            _gerenciadorConfigBio.EncerrarConexao();
                        }
                        // Only in batch mode does the window pause one second so the failure shows
                        // and, if automatic closing is on, close itself. Outside batch mode the
                        // user closes the window.
                        if (MultiRep)
                        {
                            this.Refresh();
                            Thread.Sleep(1000);
                            prbConfiguracoes.Visible = false;
                            if (_fecharAuto)
                            {
                                this.Close();
                            }
                        }
                        break;
					}
				case EnumEstadoResultadoFinalProcesso.Nenhum:
					break;
				default:
					break;
			}

			if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
			{
				lblConfigGeraisval.Text = mensagem;
			}
			else
				lblConfigGeraisval.Text = "Falha ao enviar Horario de Verão";
		}

		/// <summary>
		/// Handles password notifications. On success it decides whether the biometric step runs or
		/// the operation is finished.
		/// </summary>
		private void OnUpdateLblConfigSenhas(NotificarParaUsuarioEventArgs e)
		{
			String mensagem = "";
			mensagem = e.Msg;
			switch (e.EstadoNotificacao)
			{

				case EnumEstadoNotificacaoParaUsuario.Processamento:
					{
						this.Cursor = Cursors.Default;
						lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
						break;
					}
				case EnumEstadoNotificacaoParaUsuario.Aviso:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						this.Cursor = Cursors.Default;
						lblCodErro.Visible = true;
						_msgErro = mensagem;
						lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
						lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
						lblStatus.ForeColor = Color.Red;
						prbConfiguracoes.Visible = false;
						break;
					}
			}

			switch (e.EstadoResultadoProcesso)
			{

				case EnumEstadoResultadoFinalProcesso.Sucesso:
					{
						Thread.Sleep(1000);
                        // Reads the biometric adjustment again from storage. The biometric step
                        // runs only when ModeloFim is not 255 and an adjustment exists (id other
                        // than 0). For example, with ModeloFim 255, or with id 0, the chain ends
                        // here as completed.
                        BrimeNo.GerenciadorRep.Bi.Dominio.RepBio repBio = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBio();
                        BrimeNo.GerenciadorRep.Bi.Entidade.RepBio ajBioInner = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBio();
                        ajBioInner = repBio.RecuperaAjusteBiometricoPorRep(_rep.RepId);
                        if (_rep.ModeloFim != 255 && ajBioInner.AjusteBiometricoId != 0)
                        {
                            EnviarConfigBio();
                        }
                        else
                        {
                            lblStatus.ForeColor = grbConfig.ForeColor;
                            lblStatus.Text = Resources.msgOPERACAO_CONCLUIDA;
                            btnEnviar.Enabled = true;
                            btnCancelar.Enabled = true;
                            if (MultiRep)
                            {
                                _envioRealizado = true;
                                this.Refresh();
                                Thread.Sleep(1000);
                                this.Close();
                            }
                        }
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Erro:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						if (_gerenciadorConfigEmpregados != null)
                        {
                            _gerenciadorConfigEmpregados.EncerrarConexao();
                        }
						if (_gerenciadorConfigEmpregador != null)
						{
							_gerenciadorConfigEmpregador.EncerrarConexao();
						}
						if (_gerenciadorConfigHorarioVeraoREP != null)
						{
							_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigSenhasREP != null)
						{
							_gerenciadorConfigSenhasREP.EncerrarConexao();
						}
						if (_gerenciadorConfigFormatoCartaoREP != null)
						{
							_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigBio != null)
                        {
                            _gerenciadorConfigBio.EncerrarConexao();
                        }
                        if (MultiRep)
                        {
                            this.Refresh();
                            Thread.Sleep(1000);
                            prbConfiguracoes.Visible = false;
                            if (_fecharAuto)
                            {
                                this.Close();
                            }
                        }
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Nenhum:
					break;
				default:
					break;
			}

			if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
			{
				lblConfigGeraisval.Text = mensagem;
			}
			else
				lblConfigGeraisval.Text = "Falha ao enviar Senhas";
		}

		/// <summary>
		/// The biometric-level notification and the module-query notification share the
		/// general-configuration label, so the value shown is from whichever notification was
		/// handled last.
		/// </summary>
		private void configGerais_NotificaConfigBio(object sender, NotificarParaUsuarioEventArgs e)
		{
			try
			{
				if (this.InvokeRequired)
				{
					object[] pList = { e };
					lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblConfigBio), pList);
				}
				else
				{
					OnUpdateLblConfigBio(e);
				}
			}
			catch (Exception ex)
			{
				bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
				if (rethrow)
				{
					throw;
				}
				String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
				String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

				frmMensagem oMensagem = new frmMensagem();
				SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
				oMensagem.ShowDialog(_mensagem, this);
			}
		}

        private void configGerais_NotificaBioInfo(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    object[] pList = { e };
                    lblConfigGeraisval.BeginInvoke(new UpdateLabelCallback(OnUpdateLblBioInfo), pList);
                }
                else
                {
                    OnUpdateLblBioInfo(e);
                }
            }
            catch (Exception ex)
            {
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                String errUsuario = Resources.errACONTECU_UM_ERRO_INESPERADO;
                String errDetalhe = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem oMensagem = new frmMensagem();
                SetarMensagem(this.Text, errUsuario, TipoMensagem.Erro, errDetalhe);
                oMensagem.ShowDialog(_mensagem, this);
            }
        }

		/// <summary>
		/// Handles the last step of the full chain. Success first records the adjustment as sent,
		/// then marks the operation complete and, in batch mode, closes after one second.
		/// </summary>
		private void OnUpdateLblConfigBio(NotificarParaUsuarioEventArgs e)
		{
			String mensagem = "";
			mensagem = e.Msg;
			switch (e.EstadoNotificacao)
			{

				case EnumEstadoNotificacaoParaUsuario.Processamento:
					{
						this.Cursor = Cursors.Default;
						lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
						break;
					}
				case EnumEstadoNotificacaoParaUsuario.Aviso:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						this.Cursor = Cursors.Default;
						lblCodErro.Visible = true;
						_msgErro = mensagem;
						lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
						lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
						lblStatus.ForeColor = Color.Red;
						prbConfiguracoes.Visible = false;
						break;
					}
			}

			switch (e.EstadoResultadoProcesso)
			{

				case EnumEstadoResultadoFinalProcesso.Sucesso:
					{
                        AtualizarAjusteBioEnviado();
						lblStatus.ForeColor = grbConfig.ForeColor;
						lblStatus.Text = Resources.msgOPERACAO_CONCLUIDA;
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						if (MultiRep)
						{
							_envioRealizado = true;
							this.Refresh();
							Thread.Sleep(1000);
							this.Close();
						}
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Erro:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						if (_gerenciadorConfigEmpregados != null)
						{
							_gerenciadorConfigEmpregados.EncerrarConexao();
						}
						if (_gerenciadorConfigEmpregador != null)
						{
							_gerenciadorConfigEmpregador.EncerrarConexao();
						}
						if (_gerenciadorConfigHorarioVeraoREP != null)
						{
							_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigSenhasREP != null)
						{
							_gerenciadorConfigSenhasREP.EncerrarConexao();
						}
						if (_gerenciadorConfigFormatoCartaoREP != null)
						{
							_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigBio != null)
						{
							_gerenciadorConfigBio.EncerrarConexao();
						}
						if (MultiRep)
						{
							this.Refresh();
							Thread.Sleep(1000);
							prbConfiguracoes.Visible = false;
							if (_fecharAuto)
							{
								this.Close();
							}
						}
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Nenhum:
					break;
				default:
					break;
			}

			if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
			{
				lblConfigGeraisval.Text = mensagem;
			}
			else
				lblConfigGeraisval.Text = "Falha ao enviar configuração Bio";
		}

        /// <summary>
        /// Handles the module query that comes before the employees on the listed terminal types.
        /// Success passes the module's count to the employees manager and starts it.
        /// </summary>
        private void OnUpdateLblBioInfo(NotificarParaUsuarioEventArgs e)
        {
            String mensagem = "";
            mensagem = e.Msg;
            switch (e.EstadoNotificacao)
            {

                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    {
                        this.Cursor = Cursors.Default;
                        lblConfigGeraisval.ForeColor = grbConfig.ForeColor;
                        break;
                    }
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    {
                        btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
                        this.Cursor = Cursors.Default;
                        lblCodErro.Visible = true;
                        _msgErro = mensagem;
                        lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                        lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                        lblStatus.ForeColor = Color.Red;
                        prbConfiguracoes.Visible = false;
                        break;
                    }
            }

            switch (e.EstadoResultadoProcesso)
            {

                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    {
                        _gerenciadorConfigEmpregados.QuantidadeUsuarioLM = _gerenciadorBioInfo.QtdBioModulo;
                        _gerenciadorConfigEmpregados.IniciarProcesso();

                        break;
                    }
                case EnumEstadoResultadoFinalProcesso.Erro:
                    {
                        // A failed query still goes on to the employees when the manager reports
                        // that the module has no biometrics. Any other failure ends the chain like
                        // other step errors.
                        if (_gerenciadorBioInfo.semBio)
                        {
                            _gerenciadorConfigEmpregados.IniciarProcesso();
                        }
                        else
                        {
                            btnEnviar.Enabled = true;
                            btnCancelar.Enabled = true;
                            if (_gerenciadorConfigEmpregados != null)
                            {
                                _gerenciadorConfigEmpregados.EncerrarConexao();
                            }
                            if (_gerenciadorConfigEmpregador != null)
                            {
                                _gerenciadorConfigEmpregador.EncerrarConexao();
                            }
                            if (_gerenciadorConfigHorarioVeraoREP != null)
                            {
                                _gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
                            }
                            if (_gerenciadorConfigSenhasREP != null)
                            {
                                _gerenciadorConfigSenhasREP.EncerrarConexao();
                            }
                            if (_gerenciadorConfigFormatoCartaoREP != null)
                            {
                                _gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
                            }
                            if (_gerenciadorConfigBio != null)
                            {
                                _gerenciadorConfigBio.EncerrarConexao();
                            }

                            if (MultiRep)
                            {
                                this.Refresh();
                                Thread.Sleep(1000);
                                prbConfiguracoes.Visible = false;
                                if (_fecharAuto)
                                {
                                    this.Close();
                                }
                            }
                        }

                        break;
                    }
                case EnumEstadoResultadoFinalProcesso.Nenhum:
                    break;
                default:
                    break;
            }

            if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
            {
                lblConfigGeraisval.Text = mensagem;
            }
            else
                lblConfigGeraisval.Text = "Falha ao solicitar Modelo Bio";
        }

		/// <summary>
		/// Handles card-format notifications, the first step. On success it may record the person
		/// who configured the reader, and then it starts the employer step.
		/// </summary>
		private void OnUpdateLblConfigFormatoCartao(NotificarParaUsuarioEventArgs e)
		{
			String mensagem = "";
			mensagem = e.Msg;
			lblStatus.Text = string.Empty;
			switch (e.EstadoNotificacao)
			{

				case EnumEstadoNotificacaoParaUsuario.Processamento:
					{
						this.Cursor = Cursors.Default;
						lblFormatosCartoesVal.ForeColor = grbConfig.ForeColor;
						_envioRealizado = true;
						break;
					}
				case EnumEstadoNotificacaoParaUsuario.Aviso:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						this.Cursor = Cursors.Default;
						_envioRealizado = false;
						lblCodErro.Visible = true;
						_msgErro = mensagem;
						lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
						lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
						lblStatus.ForeColor = Color.Red;
						prbConfiguracoes.Visible = false;
						break;
					}
			}

            switch (e.EstadoResultadoProcesso)
			{
				case EnumEstadoResultadoFinalProcesso.Sucesso:
					{
                        BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBase = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase();
                        BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repBaseRetorno = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();
                        repBaseRetorno = repBase.PesquisarRepPorID(_rep.RepId);
                        // The responsible CPF and the current time are saved when the manager
                        // reports "sent successfully". They are also saved when it reports
                        // "nothing to send" or "already sent" and the stored rep has an empty
                        // reader CPF. For example, "Sem alterações para enviar." with a stored CPF
                        // of "" is saved, and with any other stored CPF it is not. These texts
                        // must match the manager's messages exactly, including the \r\n.
                        if (e.Msg.Equals("Enviado com sucesso.") || ((e.Msg.Equals("Sem alterações para enviar.") ||
                            e.Msg.Equals("Configurações de cartões já enviadas\r\nanteriormente.")) && repBaseRetorno.ConfiguracaoLeitorCpf == ""))
                        {
                            repBaseRetorno = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBase();
                            repBaseRetorno.ConfiguracaoLeitorCpf = _rep.CpfResponsavel;
                            repBaseRetorno.ConfiguracaoLeitorDataHora = DateTime.Now;
                            repBaseRetorno.RepId = _rep.RepId;
                            _rep.AtualizarConfiguracoesLeitorCPF(repBaseRetorno);
                        }
                        // Lets queued window messages, such as label repaints, run before the
                        // employer step starts on this thread.
                        Application.DoEvents();
						EnviarConfigEmpregador();
						break;
					}
				case EnumEstadoResultadoFinalProcesso.Erro:
					{
						btnEnviar.Enabled = true;
                        btnCancelar.Enabled = true;
						if (_gerenciadorConfigEmpregados != null)
                        {
                            _gerenciadorConfigEmpregados.EncerrarConexao();
                        }
						if (_gerenciadorConfigEmpregador != null)
						{
							_gerenciadorConfigEmpregador.EncerrarConexao();
						}
						if (_gerenciadorConfigHorarioVeraoREP != null)
						{
							_gerenciadorConfigHorarioVeraoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigSenhasREP != null)
						{
							_gerenciadorConfigSenhasREP.EncerrarConexao();
						}
						if (_gerenciadorConfigFormatoCartaoREP != null)
						{
							_gerenciadorConfigFormatoCartaoREP.EncerrarConexao();
						}
						if (_gerenciadorConfigBio != null)
                        {
                            _gerenciadorConfigBio.EncerrarConexao();
                        }
                        if (MultiRep)
                        {
                            this.Refresh();
                            Thread.Sleep(1000);
                            prbConfiguracoes.Visible = false;
                            if (_fecharAuto)
                            {
                                this.Close();
                            }
                        }
                        break;
					}
				case EnumEstadoResultadoFinalProcesso.Nenhum:
					break;
				default:
					break;
			}

			if (e.EstadoResultadoProcesso != EnumEstadoResultadoFinalProcesso.Erro)
			{
				lblFormatosCartoesVal.Text = mensagem;
			}
		}

        private void button1_Click(object sender, EventArgs e)
        {
            string mensagem = "Não é possivel enviar. O equipamento está bloqueado.";
            string divsaoMssg = string.Empty;
            frmMensagem oMensagem = new frmMensagem();
            if (!BrimeNo.GerenciadorRep.Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                SetarMensagem("Gerenciador Inner Rep", mensagem, TipoMensagem.Erro, divsaoMssg);
            }
            else
            {
                SetarMensagem("Gerenciador Inner Rep", mensagem, TipoMensagem.Erro, divsaoMssg);
            }
                
            oMensagem.ShowDialog(_mensagem, this);
        }
        #endregion

        /// <summary>
        /// The designer sets KeyPreview, so F1 opens the help from whichever child control has
        /// focus.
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

        #region BackgroundWorker
        /// <summary>
        /// Runs the whole send on the UI thread through Invoke, so this worker thread only blocks
        /// until the chain has started. Employees-only mode runs the same UI setup as
        /// EnviarConfiguracoesREP and then starts at the employees step.
        /// </summary>
        private void bckConfiguracoes_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
            if (_EmpregadoAlteracoes)
            {
                btnCancelar.Enabled = false;
                this.Invoke(new AtualizaLabels(AtualizaText), new object[] { lblStatus, Resources.msgABRINDO_CONEXAO });
                _msgErro = "";
                this.Invoke(new AtualizarCursor(AtualizaCursor), new object[] { this.Cursor });
                this.Invoke(new AtualizarBtnEnviar(DesabilitaEnviar), new object[] { btnEnviar });
                EnviarConfigEmpregados();
            }
            else
            {
                EnviarConfiguracoesREP();
            }
            });
        }

        /// <summary>
        /// Refreshing right after setting the text repaints the label at once, even while the UI
        /// thread stays busy with the send.
        /// </summary>
        private void AtualizaText(Label lbl, String valor)
        {
            lbl.Text = valor;
            this.Refresh();
        }
        
        private void AtualizaCursor(Cursor cur)
        {
            cur = Cursors.WaitCursor;
        }

        private void DesabilitaEnviar(Button btnEnv)
        {
            btnEnv.Enabled = false;
        }

        private void RefreshTela(frmEnviar frm)
        {
            frm.Refresh();
        }

        private void bckConfiguracoes_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        
        #endregion

        #region METODOS

        /// <summary>
        /// The communication key must have at least 16 characters after trimming. For example,
        /// "ABCD1234 " trims to 8 characters and is rejected. On rejection the failure text is
        /// shown, both buttons are enabled and false is returned, so Load stops before creating
        /// managers.
        /// </summary>
        private bool ValidarChaveComunicacao()
        {
            if (_rep.ChaveComunicacao.Trim().Length < 16)
            {
                string mensagem = Resources.msg_CHAVE_COMUNIC_INVALIDA;
                btnEnviar.Enabled = true;
                btnCancelar.Enabled = true;
                this.Cursor = Cursors.Default;
                _envioRealizado = false;
                lblCodErro.Visible = true;
                _msgErro = mensagem;
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + mensagem;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                lblStatus.ForeColor = Color.Red;
                prbConfiguracoes.Visible = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Step 7, the last of the full chain. The outcome arrives in OnUpdateLblConfigBio.
        /// </summary>
        private void EnviarConfigBio()
        {
            _gerenciadorConfigBio.IniciarProcesso();
        }

        /// <summary>
        /// Saves the responsible CPF, the send time and the configuration id on the stored
        /// biometric adjustment. Any failure is swallowed, so the handler still reports success.
        /// The false set here is turned back to true by the caller in batch mode.
        /// </summary>
        private void AtualizarAjusteBioEnviado()
        {
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBio repBio = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBio();
                BrimeNo.GerenciadorRep.Bi.Entidade.RepBio ajBioInner = new BrimeNo.GerenciadorRep.Bi.Entidade.RepBio();
                ajBioInner = repBio.RecuperaAjusteBiometricoPorRep(_rep.RepId);
                ajBioInner.CpfResponsavel = _rep.CpfResponsavel;
                ajBioInner.DataHoraEnvio = DateTime.Now;
                ajBioInner.ConfiguracaoId = _rep.ConfiguracaoId;
                _envioRealizado = false;
                repBio.AtualizarConfiguracaoBio(ajBioInner);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on the bckProcessamento thread. Through Invoke it shows a wait message, then polls
        /// the service until the rep is no longer reported in use or the window starts closing.
        /// </summary>
        private void ValidarProcessos()
        {
            this.Invoke(new AtualizaLabels(AtualizaText), new object[] { lblStatus, Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES });
            while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId) &&
                !_fechandoTela)
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }
        }

        private void bckProcessamento_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ValidarProcessos();
        }

        /// <summary>
        /// Runs when the wait ends. The sending worker starts only if the window is still open;
        /// otherwise the wait ended because the window is closing.
        /// </summary>
        private void bckProcessamento_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!_fechandoTela)
                bckConfiguracoes.RunWorkerAsync(); 
        }

        #endregion

    }
}
