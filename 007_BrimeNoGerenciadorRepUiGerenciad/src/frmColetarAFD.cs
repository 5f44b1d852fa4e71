/*
 * Collects AFD records from one REP and reports to the caller whether the collection finished. On
 * Load it picks one of two collection managers by terminal type, subscribes to its notifications
 * and checks the communication key. It then starts a BackgroundWorker that waits until the service
 * no longer marks the REP as in use. When that worker completes, Coletar marks the REP in use,
 * reads the last stored NSR and starts the manager's process. The manager reports back through
 * events that may arrive off the UI thread, so each handler moves the work to the UI thread before
 * touching labels, and a success or an empty-connection result exports the AFD file and closes the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using FlatTab;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public class frmColetarAFD : Form
    {
        /// <summary>
        /// Set in FormClosing. It stops the wait loop in ValidarProcessos and keeps
        /// RunWorkerCompleted from starting a collection after the form has begun closing.
        /// </summary>
        private bool _fechandoTela;
        private Mensagem _mensagem;
        private RepBase _rep;
        /// <summary>
        /// Only one of these two managers is assigned, chosen by terminal type. The other stays
        /// null, which is why FormClosing null-checks both.
        /// </summary>
        private GerenciadorColetaAFD _gerenciadorColetaAFD;
        private GerenciadorColetaAFDRepPlus _gerenciadorColetaAFDRepPlus;
        /// <summary>
        /// True once IniciarProcesso has returned without throwing, and cleared on an error or a
        /// final result. FormClosing closes the connection only while it is true.
        /// </summary>
        private bool _estaColetando;
        /// <summary>
        /// Holds the last error detail. It is shown after the error-code prefix in lblCodErro and
        /// as the body of the Saiba mais dialog, and it is reset to empty at each collection start.
        /// </summary>
        private string _msgErro;
        /// <summary>
        /// Last NSR stored for this REP, read by RecuperarUltimoNsr before each collection.
        /// </summary>
        private uint _ultimoNsr;
        /// <summary>
        /// Set when a Sucesso or ConexaoEncerradaComSucessoSemNenhumDadoRetornado result arrives.
        /// ShowDialog turns it into its return code.
        /// </summary>
        private bool _coletaRealizada;
        private bool _coletaManual;

        private System.ComponentModel.IContainer components;
        private Button btnColetar;
        private Label lblQtdeBilheteProcessados;
        private Label lbProcessados;
        public Button btnCancelar;
        private GroupBox grbMonitor;
        private Label lblStatus;
        private GroupBox grbResultado;
        private LinkLabel linklblSaibaMais;
        private Label lblCodErro;
        /// <summary>
        /// Runs ValidarProcessos off the UI thread; its completion starts Coletar.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bckValidarProcessos;

        public frmColetarAFD()
        {
            InitializeComponent();
            // Without the EQUIPAMENTO_BRIMENO registry flag the form shows no icon.
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }
		
		/// <summary>
		/// Stores the REP, then blocks in the modal loop until the form closes. It returns 1 when a
		/// collection finished, including one that returned no records. It returns 2 otherwise, for
		/// example after Sair before any result or after a failure.
		/// </summary>
		public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            base.ShowDialog();
            if (_coletaRealizada)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Works like the other overload but also stores coletaManual; the return code follows the
        /// same 1/2 rule.
        /// </summary>
        public int ShowDialog(RepBase rep, bool coletaManual)
        {
            _rep = rep;
            _coletaManual = coletaManual;

            base.ShowDialog();
            if (_coletaRealizada)
            {
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Order matters here: the managers must exist before their events are subscribed, and both
        /// need _rep, so ShowDialog must set it before Load runs. An invalid key stops at the check
        /// below with the error shown, no title suffix and no worker started.
        /// </summary>
        private void frmColetarAFD_Load(object sender, EventArgs e)
        {
            Interface.RecuperarLayout(this);
            this.InitializarClasses();
            this.InicializarEventoGerenciadorColeta();

            if (!this.ValidarChaveComunicacao())
            {
                return;
            }

            Text = Text + @" - " + _rep.Local;

            // The Coletar button is hidden for the automatic run, and collection begins only after
            // the worker's wait ends.
            this.btnColetar.Visible = false;
            this.bckValidarProcessos.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on every close, including the automatic one after success. By then _estaColetando
        /// is false, so only an interrupted collection gets its connection closed.
        /// </summary>
        private void frmColetarAFD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_gerenciadorColetaAFD != null && _estaColetando)
            {
                _gerenciadorColetaAFD.EncerrarConexao();                
            }

            if (_gerenciadorColetaAFDRepPlus != null && _estaColetando)
            {
                _gerenciadorColetaAFDRepPlus.EncerrarConexao();
            }

            _mensagem = null;
            _fechandoTela = true;
        }
        
        /// <summary>
        /// Ignores the click while the wait worker is still busy, since RunWorkerAsync on a busy
        /// worker throws. It also ignores it when the key check fails.
        /// </summary>
        private void btnColetar_Click(object sender, EventArgs e)
        {
            if (this.bckValidarProcessos.IsBusy || !this.ValidarChaveComunicacao())
            {
                return;
            }
            this.bckValidarProcessos.RunWorkerAsync();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the stored _msgErro as a warning dialog titled with the form's caption.
        /// </summary>
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string titulo = Text;
            string msgSaibaMais = _msgErro;
            frmMensagem formMensagem = new frmMensagem();
            SetarMensagem(titulo, msgSaibaMais, TipoMensagem.Aviso, null);
            formMensagem.ShowDialog(_mensagem, this);
        }

        #region Métodos Privados

        /// <summary>
        /// Resets the status labels and error state, then chooses the manager. Terminal types for
        /// which any of the five UIValidacoes checks holds use GerenciadorColetaAFDRepPlus; all
        /// others use GerenciadorColetaAFD. The same condition appears in
        /// InicializarEventoGerenciadorColeta and Coletar, so all three must change together.
        /// </summary>
        private void InitializarClasses()
        {
            _mensagem = new Mensagem();
            this.lblStatus.Text = "";
            this.lblStatus.ForeColor = grbMonitor.ForeColor;
            this.lblCodErro.Visible = false;
            _msgErro = "";

            _estaColetando = false;

            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId)
                || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                || UIValidacoes.isInner373(_rep.TipoTerminalId)
                || UIValidacoes.isInova373(_rep.TipoTerminalId)
                || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId)
                )
            {
                _gerenciadorColetaAFDRepPlus = GerenciadorColetaAFDRepPlus.getInstance(_rep);
            }
            else
            {
                _gerenciadorColetaAFD = GerenciadorColetaAFD.getInstance(_rep);
            }
            
        }

        /// <summary>
        /// Queries the last stored NSR for this REP into _ultimoNsr. On failure it shows an error
        /// dialog and disables Coletar instead of throwing, unless the Politica Ui policy asks for
        /// a rethrow.
        /// </summary>
        private void RecuperarUltimoNsr()
        {
            Marcacao marcacao = _rep.Marcacao;
            try
            {
                _ultimoNsr = marcacao.PesquisarUltimoNsrBilheteDeUmRep(_rep.RepId);
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                string titulo = Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                // Builds the message from the inner exception's mensagem data entry plus the outer
                // message, so this path dereferences ex.InnerException.
                string msgErro = String.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"], ex.Message);
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
                btnColetar.Enabled = false;
            }
            catch (Exception ex)
            {
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                else
                {
                    string titulo = Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                    string msgErro = String.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message);
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                    formMensagem.ShowDialog(_mensagem, this);
                    btnColetar.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Subscribes the form to the chosen manager's status and record-count events. Only
        /// GerenciadorColetaAFD also has OnNotificarConexaoEncerrada wired, to the
        /// end-of-connection handler; that event is not subscribed for the RepPlus manager.
        /// </summary>
        private void InicializarEventoGerenciadorColeta()
        {
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId)
                || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                || UIValidacoes.isInner373(_rep.TipoTerminalId)
                || UIValidacoes.isInova373(_rep.TipoTerminalId)
                || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId)
                )
            {
                _gerenciadorColetaAFDRepPlus = GerenciadorColetaAFDRepPlus.getInstance(_rep);
                _gerenciadorColetaAFDRepPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
                _gerenciadorColetaAFDRepPlus.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
            }
            else
            {
                _gerenciadorColetaAFD = GerenciadorColetaAFD.getInstance(_rep);
                _gerenciadorColetaAFD.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
                _gerenciadorColetaAFD.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
                _gerenciadorColetaAFD.OnNotificarConexaoEncerrada += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarColetaEncerrada);
            }

        }

        /// <summary>
        /// Fills the single shared _mensagem object that frmMensagem.ShowDialog displays. Callers
        /// set it right before each dialog because the same instance is reused.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Applies a manager notification on the UI thread. EstadoNotificacao picks the colour and
        /// button state. EstadoResultadoProcesso, checked separately afterwards, decides whether
        /// the collection is over.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string msgParaUsuario = "";
            msgParaUsuario = e.Msg;

            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Normal:
                    this.lblStatus.ForeColor = grbMonitor.ForeColor;                    
                    break;
                // An error puts the generic failure text in lblStatus and moves the manager's own
                // message into lblCodErro. For example, Msg "timeout" gives lblCodErro =
                // msgCOD_ERRO + " timeout". An empty Msg hides lblCodErro.
                case EnumEstadoNotificacaoParaUsuario.Erro:
                    this.lblStatus.ForeColor = Color.Red;
                    this.btnColetar.Enabled = true;
                    this.lblCodErro.Visible = true;
                    _msgErro = msgParaUsuario;
                    if (_msgErro.Equals(""))
                    {
                        lblCodErro.Visible = false;
                    }
                    this.lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                    msgParaUsuario = Resources.msgFALHA_COMUNICACAO;
                    this.Cursor = Cursors.Default;
                    _estaColetando = false;
                    break;
                case EnumEstadoNotificacaoParaUsuario.Coletando:
                    this.lblStatus.ForeColor = grbMonitor.ForeColor;
                    this.btnColetar.Enabled = true;
                    this.Cursor = Cursors.Default;
                    break;             
            }

            this.lblStatus.Text = msgParaUsuario;

            // Success ends the collection. It sets the flag that makes ShowDialog return 1, then
            // exports the AFD for the REP's full record.
            if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
            {
                _estaColetando = false;
                this.btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _coletaRealizada = true;

                try
                {

                    // Reloads the REP by id to get the entity type that
                    // ArquivoAFD.ExportarAFDporREP takes. Any export exception is caught here, so
                    // the form still closes.
                    BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repCompleto = _rep.PesquisarRepPorID(_rep.RepId);

                    ArquivoAFD.ExportarAFDporREP(repCompleto, false);

                }
                catch
                {

                }

                this.Refresh();
                // Refresh paints the final status, and the one-second pause keeps it visible
                // before the form closes.
                System.Threading.Thread.Sleep(1000);
                this.Close();
            }
            else if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.ConexaoEncerradaComSucessoSemNenhumDadoRetornado)
            {
                // A connection that closed with no data still counts as a completed collection,
                // with the count set to 0. It then exports and closes the same way as Sucesso.
                lblQtdeBilheteProcessados.Text = "0";
                _estaColetando = false;
                _coletaRealizada = true;
                try
                {

                    BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repCompleto = _rep.PesquisarRepPorID(_rep.RepId);

                    ArquivoAFD.ExportarAFDporREP(repCompleto, false);

                }
                catch 
                {

                }

                this.Refresh();
                System.Threading.Thread.Sleep(1000);
                this.Close();
            }
        }

        /// <summary>
        /// Handles the end-of-connection event from GerenciadorColetaAFD. Unlike OnUpdateLblMsg it
        /// switches on the final result, and on Falha it keeps lblCodErro hidden and only stores
        /// the message in _msgErro. It never closes the form or sets _coletaRealizada.
        /// </summary>
        private void OnUpdateLblMsgColetaEncerrada(NotificarParaUsuarioEventArgs e)
        {
            string msgParaUsuario = "";
            msgParaUsuario = e.Msg;

            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    this.lblStatus.ForeColor = grbMonitor.ForeColor;
                    break;
                case EnumEstadoResultadoFinalProcesso.Falha:
                    this.lblStatus.ForeColor = Color.Red;
                    this.btnColetar.Enabled = true;
                    lblCodErro.Visible = false;
                    _msgErro = msgParaUsuario;
                    if (_msgErro.Equals(""))
                    {
                        lblCodErro.Visible = false;
                    }                    
                    msgParaUsuario = Resources.msgFALHA_COMUNICACAO;
                    this.Cursor = Cursors.Default;
                    _estaColetando = false;
                    break;
                case EnumEstadoResultadoFinalProcesso.Desconhecido:
                    this.lblStatus.ForeColor = grbMonitor.ForeColor;
                    this.btnColetar.Enabled = true;
                    this.Cursor = Cursors.Default;
                    break;
            }

            this.lblStatus.Text = msgParaUsuario;            
        }

        /// <summary>
        /// Copies the manager's running total, already a string, into the count label.
        /// </summary>
        private void OnUpdateLblQtdeBilProcessados(NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            try
            {
                lblQtdeBilheteProcessados.Text = e.TotBilhetes;
            }
            catch
            {
                
            }

        }
        
        /// <summary>
        /// Runs on the UI thread from RunWorkerCompleted. It marks the REP in use through
        /// EnvironmentHelper, reads the last NSR, resets the status area and disables Coletar, then
        /// starts the chosen manager. Results come back later through the subscribed events.
        /// </summary>
        private void Coletar()
        {
            EnvironmentHelper.SetarRepEmUso(_rep.RepId);

            RecuperarUltimoNsr();

            this.lblStatus.ForeColor = grbMonitor.ForeColor;
            this.lblStatus.Text = Resources.msgABRINDO_CONEXAO;
            this.lblCodErro.Visible = false;
            this._msgErro = "";

            // Forces the opening-connection text to paint before IniciarProcesso runs on this same
            // thread.
            this.lblStatus.Refresh();
            this.lblQtdeBilheteProcessados.Text = "0";
            btnColetar.Enabled = false;
            
            this.Cursor = Cursors.WaitCursor;

            // Each catch below re-enables Coletar, restores the cursor, clears _estaColetando and
            // shows the failure text in red, so the user can retry.
            try
            {
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId)
                    || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                    || UIValidacoes.isInner373(_rep.TipoTerminalId)
                    || UIValidacoes.isInova373(_rep.TipoTerminalId)
                    || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId)                    
                    )
                {
                    _gerenciadorColetaAFDRepPlus.coletaManual = true;
                    _gerenciadorColetaAFDRepPlus.IniciarProcesso();
                }
                else
                {
                    _gerenciadorColetaAFD.coletaManual = true;
                    _gerenciadorColetaAFD.IniciarProcesso();
                }

                // Reached only if IniciarProcesso returned without throwing; FormClosing relies on
                // this flag to close the connection.
                _estaColetando = true;
            }
            catch (SocketException ex)
            {
                this.btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                this.lblCodErro.Visible = true;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                this.lblStatus.ForeColor = Color.Red;
                // These are Winsock error codes: 10060 is a timeout, 10061 a refused connection
                // and 10058 a shut-down socket. Any other code gets the not-evaluated text. The
                // timeout text is formatted with a newline.
                if (ex.ErrorCode == 10060)
                {
                    _msgErro = String.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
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
                btnCancelar.Enabled = true;
            }
            catch (AppBrimenoException ex)
            {
                this.btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                // The dialog title comes from the inner exception's mensagem data entry, and the
                // body combines the outer and inner messages.
                string titulo = ex.InnerException.Data["mensagem"].ToString();
                string msgErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message, ex.InnerException.Message);
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                this.btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                this.lblStatus.ForeColor = Color.Red;
                this.lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                // Unexpected errors go through the Politica Ui policy. If it asks for a rethrow,
                // the exception leaves Coletar after the labels have already been reset.
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                {
                    throw;
                }
                string titulo = Resources.errCONSULTAR;
                string msgErro = String.Format(Resources.errACONTECEU_ERRO_UI, ex.Message);
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }
       
        #endregion

        #region Métodos de Eventos

        /// <summary>
        /// This may be raised on the manager's thread. If so, BeginInvoke queues the update on the
        /// label's UI thread without waiting; otherwise it runs directly. Dispatch errors follow
        /// the Politica Ui policy or show a dialog.
        /// </summary>
        private void gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario(object sender, NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            try
            {
                if (lblQtdeBilheteProcessados.InvokeRequired)
                {
                    var args = new object[] { e };
                    lblQtdeBilheteProcessados.BeginInvoke(new UpdateLabelTotBilheteCallbackBis(OnUpdateLblQtdeBilProcessados), args);
                }
                else
                {
                    OnUpdateLblQtdeBilProcessados(e);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.btnColetar.Enabled = true;
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                    throw;
                else
                {
                    string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string msgErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message);
                    frmMensagem formMensagem = new frmMensagem();
                    SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                    formMensagem.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Uses the same hand-off for status notifications, routed to OnUpdateLblMsg.
        /// InvokeRequired is checked on the form, which shares its UI thread with lblStatus.
        /// </summary>
        private void gerenciadorColeta_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    var args = new object[] { e };
                    lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), args);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.btnColetar.Enabled = true;
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                {
                    throw;
                }
                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message);
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Uses the same hand-off for the end-of-connection event, routed to
        /// OnUpdateLblMsgColetaEncerrada.
        /// </summary>
        private void gerenciadorColeta_OnNotificarColetaEncerrada(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    var args = new object[] { e };
                    lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsgColetaEncerrada), args);
                }
                else
                {
                    OnUpdateLblMsgColetaEncerrada(e);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.btnColetar.Enabled = true;
                bool reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow)
                {
                    throw;
                }
                string titulo = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message);
                frmMensagem formMensagem = new frmMensagem();
                SetarMensagem(Text, titulo, TipoMensagem.Erro, msgErro);
                formMensagem.ShowDialog(_mensagem, this);
            }
        }


        #endregion

        /// <summary>
        /// F1 opens help. KeyPreview is on, so this fires whichever control has focus.
        /// </summary>
        private void frmColetarAFD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Rejects a communication key shorter than 16 characters after trimming; for example, "
        /// ABCDEF  " trims to 6 and fails. On failure it shows the key error in lblCodErro, enables
        /// Coletar and returns false.
        /// </summary>
        private bool ValidarChaveComunicacao()
        {
            if (_rep.ChaveComunicacao.Trim().Length < 16)
            {
                string msgErro = Resources.msg_CHAVE_COMUNIC_INVALIDA;
                this.lblStatus.ForeColor = Color.Red;
                lblCodErro.ForeColor = Color.Red;
                this.btnColetar.Enabled = true;
                this.lblCodErro.Visible = true;
                _msgErro = msgErro;
                if (_msgErro.Equals(""))
                {
                    lblCodErro.Visible = false;
                }

                this.lblCodErro.Text = Resources.msgCOD_ERRO + " " + msgErro;

                msgErro = Resources.msgFALHA_COMUNICACAO;
                this.Cursor = Cursors.Default;
                _estaColetando = false;

                return false;

            };
            return true;        
        }

        /// <summary>
        /// Runs on the worker thread. Invoke posts the waiting message to the UI thread and waits
        /// for it. The loop then polls the service's in-use flag for this REP, sleeping 1 ms per
        /// pass, until the flag clears or FormClosing sets _fechandoTela.
        /// </summary>
        private void ValidarProcessos()
        {
            this.Invoke(new AtualizaLabels(this.AtualizaText), new object[] {lblStatus, Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES });

            while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId)
                   && !_fechandoTela)
            {
                System.Threading.Thread.Sleep(1);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Signature used with Invoke to reach AtualizaText from the worker thread.
        /// </summary>
        private delegate void AtualizaLabels(Label e, string v);

        private void AtualizaText(Label lbl, string valor)
        {
            lbl.Text = valor;
            this.Refresh();
        }

        private void bckValidarProcessos_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ValidarProcessos();
        }

        private void bckValidarProcessos_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted runs on the UI thread that started the worker, so Coletar can
            // touch controls directly. It runs even when the wait ended because the form is
            // closing, in which case no collection is started.
            if (_fechandoTela || this.IsDisposed)
            {
                return;
            }
            this.Coletar();
        }

        /// <summary>
        /// Callback types used with BeginInvoke in the notification handlers.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);      

        public delegate void UpdateLabelTotBilheteCallbackBis(NotificarTotBilhetesParaUsuarioEventArgs e);

        /// <summary>
        /// Disposes the designer container's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a result group with the record count, a monitor group with
        /// status, error code and a hidden Saiba mais link, and the Coletar and Sair buttons. It
        /// also wires the Load, KeyUp and FormClosing events and the worker's two events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColetarAFD));
            this.btnColetar = new Button();
            this.lblQtdeBilheteProcessados = new Label();
            this.lbProcessados = new Label();
            this.btnCancelar = new Button();
            this.grbMonitor = new GroupBox();
            this.lblCodErro = new Label();
            this.linklblSaibaMais = new LinkLabel();
            this.lblStatus = new Label();
            this.grbResultado = new GroupBox();
            this.bckValidarProcessos = new System.ComponentModel.BackgroundWorker();
            this.grbMonitor.SuspendLayout();
            this.grbResultado.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnColetar
            // 
            this.btnColetar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnColetar.Cursor = Cursors.Hand;
            this.btnColetar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnColetar.FlatAppearance.BorderSize = 0;
            this.btnColetar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnColetar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnColetar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnColetar.FlatStyle = FlatStyle.Flat;
            this.btnColetar.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnColetar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnColetar.Image = ((Image)(resources.GetObject("btnColetar.Image")));
            this.btnColetar.Location = new Point(250, 175);
            this.btnColetar.Name = "btnColetar";
            this.btnColetar.Size = new Size(93, 31);
            this.btnColetar.TabIndex = 20;
            this.btnColetar.Text = "C&oletar";
            this.btnColetar.UseVisualStyleBackColor = false;
            this.btnColetar.Click += new EventHandler(this.btnColetar_Click);
            // 
            // lblQtdeBilheteProcessados
            // 
            this.lblQtdeBilheteProcessados.AutoSize = true;
            this.lblQtdeBilheteProcessados.BackColor = Color.FromArgb(187, 183, 183);
            this.lblQtdeBilheteProcessados.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblQtdeBilheteProcessados.Location = new Point(199, 24);
            this.lblQtdeBilheteProcessados.Name = "lblQtdeBilheteProcessados";
            this.lblQtdeBilheteProcessados.Size = new Size(16, 16);
            this.lblQtdeBilheteProcessados.TabIndex = 17;
            this.lblQtdeBilheteProcessados.Text = "0";
            // 
            // lbProcessados
            // 
            this.lbProcessados.AutoSize = true;
            this.lbProcessados.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbProcessados.ForeColor = Color.FromArgb(187, 183, 183);
            this.lbProcessados.Location = new Point(8, 24);
            this.lbProcessados.Name = "lbProcessados";
            this.lbProcessados.Size = new Size(148, 16);
            this.lbProcessados.TabIndex = 16;
            this.lbProcessados.Text = "Registros coletados :";
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.FlatAppearance.BorderColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(22, 22, 22);
            this.btnCancelar.FlatStyle = FlatStyle.Flat;
            this.btnCancelar.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = Color.FromArgb(187, 183, 183);
            this.btnCancelar.Image = ((Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new Point(352, 175);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(94, 31);
            this.btnCancelar.TabIndex = 45;
            this.btnCancelar.Text = "&Sair";
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // grbMonitor
            // 
            this.grbMonitor.Controls.Add(this.lblCodErro);
            this.grbMonitor.Controls.Add(this.linklblSaibaMais);
            this.grbMonitor.Controls.Add(this.lblStatus);
            this.grbMonitor.Location = new Point(10, 77);
            this.grbMonitor.Name = "grbMonitor";
            this.grbMonitor.Size = new Size(436, 92);
            this.grbMonitor.TabIndex = 46;
            this.grbMonitor.TabStop = false;
            // 
            // lblCodErro
            // 
            this.lblCodErro.AutoSize = true;
            this.lblCodErro.Font = new Font("Microsoft Sans Serif", 7.25F);
            this.lblCodErro.ForeColor = Color.FromArgb(187, 183, 183);
            this.lblCodErro.Location = new Point(5, 57);
            this.lblCodErro.Name = "lblCodErro";
            this.lblCodErro.Size = new Size(59, 13);
            this.lblCodErro.TabIndex = 58;
            this.lblCodErro.Text = " Cod. erro: ";
            this.lblCodErro.Visible = false;
            // 
            // linklblSaibaMais
            // 
            this.linklblSaibaMais.AutoSize = true;
            this.linklblSaibaMais.Font = new Font("Verdana", 9.75F);
            this.linklblSaibaMais.ImeMode = ImeMode.NoControl;
            this.linklblSaibaMais.LinkColor = Color.FromArgb(242, 242, 242);
            this.linklblSaibaMais.Location = new Point(162, 55);
            this.linklblSaibaMais.Name = "linklblSaibaMais";
            this.linklblSaibaMais.Size = new Size(83, 16);
            this.linklblSaibaMais.TabIndex = 57;
            this.linklblSaibaMais.TabStop = true;
            this.linklblSaibaMais.Text = "Saiba mais ";
            this.linklblSaibaMais.Visible = false;
            this.linklblSaibaMais.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linklblSaibaMais_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = Color.Teal;
            this.lblStatus.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Location = new Point(6, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(424, 34);
            this.lblStatus.TabIndex = 2;
            // 
            // grbResultado
            // 
            this.grbResultado.Controls.Add(this.lbProcessados);
            this.grbResultado.Controls.Add(this.lblQtdeBilheteProcessados);
            this.grbResultado.Location = new Point(10, 9);
            this.grbResultado.Name = "grbResultado";
            this.grbResultado.Size = new Size(436, 62);
            this.grbResultado.TabIndex = 50;
            this.grbResultado.TabStop = false;
            // 
            // bckValidarProcessos
            // 
            this.bckValidarProcessos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bckValidarProcessos_DoWork);
            this.bckValidarProcessos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bckValidarProcessos_RunWorkerCompleted);
            // 
            // frmColetarAFD
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(22, 22, 22);
            this.ClientSize = new Size(458, 212);
            this.Controls.Add(this.grbResultado);
            this.Controls.Add(this.grbMonitor);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnColetar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmColetarAFD";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Coletar Arquivos";
            this.Load += new EventHandler(this.frmColetarAFD_Load);
            this.KeyUp += new KeyEventHandler(this.frmColetarAFD_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.frmColetarAFD_FormClosing);
            this.grbMonitor.ResumeLayout(false);
            this.grbMonitor.PerformLayout();
            this.grbResultado.ResumeLayout(false);
            this.grbResultado.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
