/*
 * Runs one AFD collection from a time clock (REP) inside a modal dialog, then exports the AFD file
 * and closes itself. The caller passes the REP to ShowDialog(rep), and the form's Load handler
 * immediately subscribes to the REP's collection manager and starts collecting. The manager
 * reports back through two events, which may arrive on another thread and are marshalled to the UI
 * thread by BeginInvoke. The status handler owns the end of the run: on a final Sucesso or Erro
 * result it exports the AFD, pauses one second and closes the form. ShowDialog then returns 1 if a
 * final result arrived, otherwise 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BilheteEnt = BrimeNo.GerenciadorRep.Bi.Entidade.Bilhete;
using RepEnt = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;
using RepComunicacaoEnt = BrimeNo.GerenciadorRep.Bi.Entidade.RepComunicacao;
using ArquivoBilheteEnt = BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Nome da Classe: frmColetarAFD
    /// Finalidade da classe: coletar o AFD de um REP e exportá-lo ao final da coleta
    /// </summary>
    public partial class frmColetarAFD : Form
    {
        #region Atributos

        /// <summary>
        /// Shared by every error and detail dialog; SetarMensagem overwrites its four fields before
        /// each frmMensagem.ShowDialog call.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Set only by ShowDialog(rep), before Load runs; every later step reads the REP, its
        /// manager and its ID from here.
        /// </summary>
        private RepEnt _rep;
        private GerenciadorColetaAFD _gerenciadorColetaAFD;
        /// <summary>
        /// True only while a started collection has not yet reported failure or a final result;
        /// FormClosing reads it to decide whether to end the connection.
        /// </summary>
        private bool _estaColetando;
        /// <summary>
        /// Holds the last error text, both for the error-code label and for the detail shown by the
        /// "Saiba mais" link.
        /// </summary>
        private string _msgErro;
        private uint _ultimoNsr;
        /// <summary>
        /// ShowDialog replaces this default with the REP's stored communication record; its
        /// DtHrUtilizacao limits how often the REP is marked as in use.
        /// </summary>
        private RepComunicacaoEnt _repComunicacao = new RepComunicacaoEnt();
        /// <summary>
        /// Set by either final result, success or error, and read by ShowDialog(rep) after the
        /// dialog closes to choose its return code.
        /// </summary>
        private bool _coletaRealizada = false;

        #endregion

        #region Construtores

        public frmColetarAFD()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Carrega o formulário
        /// </summary>
        private void frmColetarAFD_Load(object sender, EventArgs e)
        {

            // Layout must be restored and the manager fetched before the event subscription,
            // because InicializarEventoGerenciadorColeta subscribes on _gerenciadorColetaAFD.
            Interface.RecuperarLayout(this, false, null, null, 0);
            InitializarClasses();
            InicializarEventoGerenciadorColeta();

            // Requires _rep to be set; opening the form with the plain ShowDialog() leaves it null
            // and Load throws here or in InitializarClasses.
            this.Text = this.Text + " - " + _rep.Local;
            btnColetar.Visible = false;

            // The collection starts without user action, which is why the Collect button is hidden
            // above; it stays hidden even when later code enables it.
            Coletar(); ;
            
        }

        private void frmColetarAFD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the REP connection only while a collection is running, so closing after a
            // failure or a final result does not touch the manager.
            if (_gerenciadorColetaAFD != null && _estaColetando)
                _gerenciadorColetaAFD.EncerrarConexao();

            _mensagem = null;
        }

        private void btnColetar_Click(object sender, EventArgs e)
        {
            Coletar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the last stored error text as a warning; _msgErro is empty unless a socket
            // failure or an Aviso notification has filled it.
            string msgErro = _msgErro;
            frmMensagem frm = new frmMensagem();
            SetarMensagem(this.Text, msgErro, TipoMensagem.Aviso, null);
            frm.ShowDialog(_mensagem, this);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Resets the status label, error state and flags, and takes the REP's collection manager
        /// so the subscription that follows has an object to attach to.
        /// </summary>
        private void InitializarClasses()
        {
            _mensagem = new Mensagem();
            
            lblStatus.Text = "";
            lblStatus.ForeColor = grbMonitor.ForeColor;

            lblCodErro.Visible = false;
            _msgErro = "";
            _estaColetando = false;
            _gerenciadorColetaAFD = _rep.GerenciadorColetaAFD;
        }

        private void RecuperarUltimoNsr()
        {
            // Looks up the highest NSR already stored for this REP; on failure it reports the
            // error and disables the Collect button, but Coletar still continues.
            Bi.Dominio.Marcacao ds = _rep.Marcacao;

            try
            {
                _ultimoNsr = ds.PesquisarUltimoNsrBilheteDeUmRep(_rep.RepId);
            }
            catch (AppBrimenoException ex)
            {
                // Unlike the generic branch below, the return value of this policy is ignored, so
                // this handler never rethrows.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msg = Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                // Builds the detail from the inner exception's "mensagem" data entry, so this
                // branch expects an AppBrimenoException that wraps such an inner exception.
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO,
                                                    ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);

                btnColetar.Enabled = false;
            }
            catch (Exception ex)
            {
                // HandleException returns whether the configured policy wants the exception
                // rethrown; a bare throw keeps the original stack trace.
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string msg = Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                string msgdetalhada = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);

                btnColetar.Enabled = false;
            }
        }

        private void InicializarEventoGerenciadorColeta()
        {
            // Subscribed once per form load; both handlers may be called from the manager's worker
            // thread and marshal themselves to the UI thread.
            _gerenciadorColetaAFD.OnNotificarParaUsuario += gerenciadorColeta_OnNotificarParaUsuario;
            _gerenciadorColetaAFD.OnNotificarBilhetesProcessadosParaUsuario += gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario;
        }

        /// <summary>
        /// Only fills the shared _mensagem; the caller must then pass it to frmMensagem.ShowDialog
        /// for anything to appear.
        /// </summary>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Returns true when the stored bilhete file record has a non-empty LocalBilhete path; any
        /// exception is shown to the user and the method returns false.
        /// </summary>
        private bool ChecarSeExisteArquivoBilhete()
        {
            bool retorno = false;

            try
            {
                Bi.Dominio.ArquivoBilhete arqBilheteEnt = _rep.ArquivoBilhete;
                ArquivoBilheteEnt arqBilheteEntColecao = arqBilheteEnt.PesquisarArquivoBilhete(System.Data.CommandType.Text);

                if (arqBilheteEntColecao.LocalBilhete != string.Empty)
                {
                    retorno = true;
                }
                else
                {
                    retorno = false;
                }
            }
            catch (AppBrimenoException ex)
            {
                // Both catch branches restore the cursor and re-enable Collect before reporting,
                // so the form stays usable after a failed lookup.
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;

                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msg = ex.InnerException.Data["mensagem"].ToString();
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string msg = Resources.errCONSULTAR;
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);
            }

            return retorno;
        }

        #endregion

        #region Métodos de Atualização de Controles

        /// <summary>
        /// Delegate usado para atualizar o controle <i>Label</i> de status a partir de outra thread.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);
        /// <summary>
        /// Same role as UpdateLabelCallback, for the processed-record count notification.
        /// </summary>
        public delegate void UpdateLabelTotBilheteCallbackBis(NotificarTotBilhetesParaUsuarioEventArgs e);

        /// <summary>
        /// Runs on the UI thread. It first styles the status from EstadoNotificacao, then acts on
        /// EstadoResultadoProcesso, which can close the form.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string msg = "";

            msg = e.Msg;
            switch (e.EstadoNotificacao)
            {
                case EnumEstadoNotificacaoParaUsuario.Nenhum:
                    lblStatus.ForeColor = grbMonitor.ForeColor;
                    break;
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    // A warning means the communication failed: the raw message moves to the
                    // error-code label and _msgErro, and the status line shows the generic failure
                    // text instead.
                    lblStatus.ForeColor = Color.Red;

                    btnColetar.Enabled = true;
                    lblCodErro.Visible = true;
                    _msgErro = msg;
                    lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;

                    msg = Resources.msgFALHA_COMUNICACAO;
                    this.Cursor = Cursors.Default;
                    _estaColetando = false;
                    break;
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    lblStatus.ForeColor = grbMonitor.ForeColor;
                    btnColetar.Enabled = true;
                    this.Cursor = Cursors.Default;
                    break;
            }

            // For an Aviso, msg has been replaced above, so the status label never shows the raw
            // warning text.
            lblStatus.Text = msg;

            // A final result is handled independently of EstadoNotificacao, so one notification
            // can both style the status and end the run.
            if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
            {
                _estaColetando = false;
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;

                // Set before the export, so ShowDialog returns 1 even if the export below fails.
                _coletaRealizada = true;

                // Exportar o AFD do Rep
                try
                {
                    // Any exception from the lookup or the export is shown to the user, and the form
                    // still closes.
                    Bi.Entidade.RepBase repBiEnt = _rep.PesquisarRepPorID(_rep.RepId, System.Data.CommandType.Text);

                    // The REP is looked up again by ID to get the entity that the export takes.
                    ArquivoAFD.ExportarAFDporREP(repBiEnt);

                }
                catch (Exception ex)
                {
                    string msgExportacao = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string msgdetalhadaExportacao = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                    frmMensagem frmMensagemExportacao = new frmMensagem();
                    SetarMensagem(this.Text, msgExportacao, TipoMensagem.Erro, msgdetalhadaExportacao);
                    frmMensagemExportacao.ShowDialog(_mensagem, this);
                }

                // Refresh paints the final status before the UI thread is blocked for one second;
                // Close then runs FormClosing, which skips EncerrarConexao because _estaColetando
                // is already false.
                this.Refresh();
                System.Threading.Thread.Sleep(1000);
                this.Close();

            }
            else if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Erro)
            {
                // On an error result the counter is reset to zero, yet the run still counts as
                // done and an export is still tried.
                lblQtdeBilheteProcessados.Text = "0";

                _estaColetando = false;
                _coletaRealizada = true;

                // Exportar o AFD do Rep
                try
                {
                    // Same export as on success, but any exception is swallowed, so the user sees
                    // only the status text before the form closes.
                    Bi.Entidade.RepBase repBiEnt = _rep.PesquisarRepPorID(_rep.RepId, System.Data.CommandType.Text);

                    ArquivoAFD.ExportarAFDporREP(repBiEnt);

                }
                catch (Exception)
                {
                }

                this.Refresh();
                System.Threading.Thread.Sleep(1000);
                this.Close();

            }
        }

        /// <summary>
        /// Shows the running total as text and, for one connection type, keeps the REP marked as in
        /// use while records arrive.
        /// </summary>
        private void OnUpdateLblQtdeBilProcessados(NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            lblQtdeBilheteProcessados.Text = e.TotBilhetes;

            // The configuration file is read again on every count notification.
            ConfigBD_Entidade ConfigBD_Ent = new ConfigBD_Entidade();
            ConfigBD_Ent = ConfigBD_BI.LerArquivoIni();
            if (ConfigBD_Ent.tipoConexao == 1)
            {
                // Marks the REP in use at most once every four minutes: with DtHrUtilizacao at
                // 10:00, a notification at 10:03 does nothing and one at 10:05 marks it again and
                // stores 10:05.
                if (_repComunicacao.DtHrUtilizacao < DateTime.Now.AddMinutes(-4))
                {
                    EnvironmentHelper.SetarRepEmUso(_rep.RepId);
                    _repComunicacao.DtHrUtilizacao = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Starts a collection: looks up the last NSR, resets the status to "opening connection",
        /// locks the Collect button, and asks the manager to begin. Progress and the final result
        /// then arrive only through the two event handlers.
        /// </summary>
        private void Coletar()
        {
            RecuperarUltimoNsr();

            // Abrir conexão
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblStatus.Text = Resources.msgABRINDO_CONEXAO;
            lblCodErro.Visible = false;
            _msgErro = "";

            // Forces the new status to paint right away, before the possibly slow IniciarProcesso
            // call below.
            lblStatus.Refresh();

            lblQtdeBilheteProcessados.Text = "0";

            btnColetar.Enabled = false;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Taken again from the REP each time, so a new run uses whatever manager the REP
                // now returns.
                _gerenciadorColetaAFD = _rep.GerenciadorColetaAFD;
                _gerenciadorColetaAFD.IniciarProcesso();

                // Set only after IniciarProcesso returns without throwing; any failure leaves it
                // false, so closing the form skips EncerrarConexao.
                _estaColetando = true;
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;

                // Estado do processo
                _estaColetando = false;

                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                lblStatus.ForeColor = Color.Red;

                // Each of three known socket error codes selects its own resource message; any
                // other code falls to the generic one. The timeout message is formatted with a
                // line break.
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

                // Both the error-code label and the "Saiba mais" detail use the message chosen
                // above.
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                btnCancelar.Enabled = true;
            }
            catch (AppBrimenoException ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;

                _estaColetando = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                // Handled with the policy whose result is ignored, so this branch always shows the
                // dialog instead of rethrowing.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                string msg = ex.InnerException.Data["mensagem"].ToString();
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(), ex.InnerException.Message);

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;

                _estaColetando = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string msg = Resources.errCONSULTAR;
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO_UI, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        #endregion

        #region Eventos de Atualização de Controle

        /// <summary>
        /// <i>Handler</i> do evento <i>OnNotificarBilhetesProcessadosParaUsuario</i>.
        /// </summary>
        private void gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario(object sender, NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            // If marshalling or the update throws, the cursor and Collect button are restored
            // before the error dialog, so the form does not stay locked.
            try
            {
                // Se essa propriedade for true, a chamada veio de outra thread 
                // e a atualização deve ser repassada à thread da interface.
                if (lblQtdeBilheteProcessados.InvokeRequired)
                {
                    var arg = new object[] { e };
                    // BeginInvoke queues the update and returns at once, so the manager's thread
                    // never waits for the UI.
                    lblQtdeBilheteProcessados.BeginInvoke(new UpdateLabelTotBilheteCallbackBis(OnUpdateLblQtdeBilProcessados), arg);
                }
                else
                {
                    // Caso contrário, o controle é atualizado diretamente 
                    OnUpdateLblQtdeBilProcessados(e);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                btnColetar.Enabled = true;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// <i>Handler</i> do evento <i>OnNotificarParaUsuario</i>.
        /// </summary>
        private void gerenciadorColeta_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                // Se essa propriedade for true, a chamada veio de outra thread 
                // e a atualização deve ser repassada à thread da interface.
                if (this.InvokeRequired)
                {
                    // This handler checks the form's InvokeRequired, while the count handler
                    // checks its label's; both controls belong to the same UI thread.
                    var arg = new object[] { e };
                    lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), arg);
                }
                else
                {
                    // Caso contrário, o controle é atualizado diretamente 
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                btnColetar.Enabled = true;

                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string msgdetalhada = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());

                frmMensagem frmMensagem = new frmMensagem();
                SetarMensagem(this.Text, msg, TipoMensagem.Erro, msgdetalhada);
                frmMensagem.ShowDialog(_mensagem, this);
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// The only supported way to open the form: it stores the REP and loads its communication
        /// record before the modal loop starts and Load runs.
        /// </summary>
        public int ShowDialog(RepEnt rep)
        {
            _rep = rep;
            // Replaces the default record made at field initialisation, so the four-minute check
            // in OnUpdateLblQtdeBilProcessados compares against this REP's stored time.
            _repComunicacao = RepComunicacaoBI.PesquisarRepComunicacao(rep.RepId);

            base.ShowDialog();

            // Returns 1 when a final result, success or error, arrived before closing; closing
            // early, or after a failure reported only as a warning or exception, returns 2.
            if (_coletaRealizada)
                return 1;
            else
                return 2;
        }

        #endregion

        private void frmColetarAFD_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F1 opens help whichever control has focus.
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);            
            }
        }

    }
}
