/*
 * Sends network configuration to a single device in server or client mode and reports the outcome
 * through the colour and text of lblResultado. A caller uses ShowDialog(RepBase) to set _rep and
 * open the form modally; Load then appends the device description. The send button checks the
 * communication key and reads the automatic-collection settings. Depending on the machine-name
 * check and the Servidor flag, it either hands the device to frmEnviarClient or starts a
 * background wait that polls while a service holds the device. When the wait ends,
 * EnviarTesteConexao picks one of two configuration managers and starts it; their notifications
 * are moved to the UI thread by OnUpdateLblMsg, which sets the result and releases the device.
 * _fechandoTela ends the wait and cancels a pending send once the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;
using ColetaAutomatica = BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmConfigRepClient : Form
    {
        /// <summary>
        /// Set on FormClosing; ends the polling loop in ValidarProcessos and makes the worker's
        /// completion handler skip the send.
        /// </summary>
        private bool _fechandoTela;
        /// <summary>
        /// Shared message object that SetarMensagem fills before each frmMensagem dialog; it is
        /// created in InitializarClasses during Load, so dialogs rely on Load having run.
        /// </summary>
        private Mensagem _mensagem;
        private GerenciadorConfigREPClient _gerenciador;
        private GerenciadorConfigREPClientRepPlus _gerenciadorRepPlus;
        /// <summary>
        /// Device being configured; it must be assigned before the form loads because
        /// frmRelogio_Load reads _rep.Desc.
        /// </summary>
        private RepBase _rep;
        /// <summary>
        /// Detail text for the "Saiba mais" link; cleared on Load and at the start of each send,
        /// and filled by the failure paths.
        /// </summary>
        private string _msgErro;

        public frmConfigRepClient()
        {
            InitializeComponent();
            
            if(!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        #region Metodos Publicos

        /// <summary>
        /// Exibe a tela de configuração de rede do REP (usar no lugar do ShowDialog())
        /// </summary>
        /// <param name="rep">REP que receberá as configurações</param>
        public int ShowDialog(RepBase rep)
        {
            // Assigned before showing, since the Load handler and every send path read it.
            _rep = rep;
            this.ShowDialog();
            // The label colour is the only result channel: only red maps to Cancel. For example,
            // closing without ever pressing Enviar leaves the colour non-red and returns OK.
            if (lblResultado.ForeColor == Color.Red)  
            {
                return (int)TaskDialogResult.Cancel;
            }
            else
            {
                return (int)TaskDialogResult.OK;
            }
        }

        #endregion

        #region Eventos

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEvento_Click(object sender, EventArgs e)
        {

            // Returns before the button is disabled; ValidarChaveComunicacao has already written
            // the red message.
            if (!ValidarChaveComunicacao())
                return;
            

            // Kept disabled until a result or failure path re-enables it, so a second send cannot
            // start while one is running.
            btnEvento.Enabled = false;

            // Resets a red or green colour left by an earlier attempt to the neutral info-label
            // colour.
            lblResultado.ForeColor = lblInfoServidor.ForeColor;

            ColetaAutomatica configGeralProcessamento = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
            //VERIFICA SE O REP É UTILIZADO POR ESTE COMPUTADOR
            bool naoUtilizadoPorEstaUsuario = EnvironmentHelper.VerifyMachineName(configGeralProcessamento.NomeMaquina);

            // A true result sends from this form after the background wait; otherwise the Servidor
            // flag picks between frmEnviarClient and the same background wait.
            if(naoUtilizadoPorEstaUsuario)
            {
                //VERIFICA SE O REP ESTÁ SENDO UTILIZADO POR ALGUM SERVIÇO NA REDE
                bckValidarProcessos.RunWorkerAsync();
            }
            else
            {
                //VERIFICA SE O TIPO DE PROCESSAMENTO É SERVIDOR. CASO SEJA A COMUNIC PASSARÁ A SER FEITA PELA UI, CASO CONTRÁRIO PELO SERVIÇO
                if(configGeralProcessamento.Servidor)
                {
                    //LIBERA O REP
                    EnvironmentHelper.LiberarRep(_rep.RepId);
                    // Defaults to Cancel, so any result from the sending form other than an
                    // explicit OK shows failure.
                    int resultadoForm = (int)TaskDialogResult.Cancel;

                    frmEnviarClient telaEnvioRepClient = new frmEnviarClient();
                    telaEnvioRepClient.MultiRep = true;
                    // The sending form handles the device using the ConfigRep screen type and this
                    // form's title. Its integer result alone decides the green or red outcome
                    // below.
                    resultadoForm = telaEnvioRepClient.ShowDialog(_rep, (int)TelasEnvio.ConfigRep, this.Text, false);

                    if (resultadoForm == (int)TaskDialogResult.OK)
                    {
                        btnEvento.Enabled = true;
                        btnEvento.Enabled = true;
                        lblResultado.ForeColor = System.Drawing.Color.Green;
                        lblResultado.Text = Resources.msgCONFIG_REDE_ENVIADA_COM_SUCESSO;
                    }
                    else
                    {
                        btnEvento.Enabled = true;
                        lblResultado.ForeColor = System.Drawing.Color.Red;
                        lblResultado.Text = Resources.msgFALHA_COMUNICACAO;
                        _msgErro = Resources.msgFALHA_COMUNICACAO;
                    }
                }
                else
                {
                    //VERIFICA SE O REP ESTÁ SENDO UTILIZADO POR ALGUM SERVIÇO NA REDE
                    bckValidarProcessos.RunWorkerAsync();
                }
            }
        }

        private void frmRelogio_Load(object sender, EventArgs e)
        {
            
            // Applies the stored layout before any labels are set.
            Interface.RecuperarLayout(this);
            lblResultado.Text = "";

            // Must run before anything calls SetarMensagem, because it creates _mensagem.
            InitializarClasses();

            lblResultado.Text = string.Empty;

            // Appends to the designer text "Enviar configurações para: ", so the label shows that
            // prefix followed by the description.
            lblDescRep.Text += _rep.Desc;
        }

        private void frmRelogio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only references are dropped here; the flag set next is what stops a pending wait and
            // a pending send.
            _gerenciadorRepPlus = null;
            _gerenciador = null;
            _mensagem = null;

            _fechandoTela = true;


        }

        


        ///SAIBA MAIS SELECIONADO
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string msg = _msgErro;

            frmMensagem msgStatus = new frmMensagem();

            // Fills the shared message as a warning with no detail; the dialog reads it on the
            // next line.
            SetarMensagem(this.Text, msg, TipoMensagem.Aviso, null);
            msgStatus.ShowDialog(_mensagem, this);
        }

        #endregion

        #region Metodos privados

        private void InitializarClasses()
        {
            _mensagem = new Mensagem();

            _msgErro = "";
        }

        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem,
                                   string detalheErro)
        {
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Returns true only when the device is in frmMainMulti.DicRepsDominio and the first queued
        /// task is a digit capture or face capture with status EmProcessamento. A missing key or an
        /// empty task list gives false. Callers skip LiberarRep when it returns true; for example,
        /// a first task of CapturarFace in processing keeps the device reserved.
        /// </summary>
        private bool ExiteTarefaAndamento(RepBase rep)
        {
            bool exiteTarefa = false;

            //VERIFICA SE EXISTE ALGUMA TAREFA ABERTA PARA ESTE REP
            if (frmMainMulti.DicRepsDominio.ContainsKey(rep.RepId))
            {
                if (frmMainMulti.DicRepsDominio[rep.RepId].TarefaAbstrata.Count > 0)
                {
                    //VERIFICA SE A TAREFA É DE CAPTURA DE BIO OU FACIAL
                    if ((frmMainMulti.DicRepsDominio[rep.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.CapturarDigitosBIO &&
                     frmMainMulti.DicRepsDominio[rep.RepId].TarefaAbstrata[0].StatusProcesso == Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento) ||
                         (frmMainMulti.DicRepsDominio[rep.RepId].TarefaAbstrata[0].TipoTarefa == Constantes.TIPO_TAREFA.CapturarFace &&
                     frmMainMulti.DicRepsDominio[rep.RepId].TarefaAbstrata[0].StatusProcesso == Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento))
                    {
                        exiteTarefa = true;
                    }
                }
            }

            return exiteTarefa;
        }

        # region Implementaçao Delegate (Chamada de Thread Externa)

        #region Controles de LBLmsg

        /// <summary>
        /// Runs on the UI thread. RemoveAviso counts as success: green text, with the success
        /// resource replacing e.Msg. Aviso counts as failure: red text, e.Msg stored in _msgErro,
        /// and the generic failure text shown. Any other state changes only the cursor and sets the
        /// label to e.Msg, keeping the colour.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            string cValMsg = "";

            cValMsg = e.Msg;

            switch (e.EstadoNotificacao)
            {

                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:

                    btnEvento.Enabled = true;
                    lblResultado.Text = cValMsg;

                    btnEvento.Enabled = true;
                    lblResultado.ForeColor = System.Drawing.Color.Green;
                    lblResultado.Text = Resources.msgCONFIG_REDE_ENVIADA_COM_SUCESSO;
                    //VERIFICA SE EXISTE ALGUMA TAREFA ABERTA PARA ESTE REP
                    if (!ExiteTarefaAndamento(_rep))
                    {
                        EnvironmentHelper.LiberarRep(_rep.RepId);
                    }
                    break;

                case EnumEstadoNotificacaoParaUsuario.Aviso:

                    btnEvento.Enabled = true;

                    lblResultado.ForeColor = System.Drawing.Color.Red;
                    lblResultado.Text = string.Empty;
                    _msgErro = cValMsg;
                    cValMsg = Resources.msgFALHA_COMUNICACAO;

                    //VERIFICA SE EXISTE ALGUMA TAREFA ABERTA PARA ESTE REP
                    if (!ExiteTarefaAndamento(_rep))
                    {
                        EnvironmentHelper.LiberarRep(_rep.RepId);
                    }

                    break;
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            // RemoveAviso already set its final text; for Aviso this writes the generic failure
            // text, and for other states the raw message.
            if (e.EstadoNotificacao != EnumEstadoNotificacaoParaUsuario.RemoveAviso)
                lblResultado.Text = cValMsg;

        }

        private void relogio_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    object[] objArgs = { e };
                    // BeginInvoke queues the update on the label's UI thread without blocking the
                    // notifying thread.
                    this.lblResultado.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), objArgs);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                //fazer re-throw se ExceptionPolicy mandar
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;

                string cMensagemErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string cDetalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message);

                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, cMensagemErro, TipoMensagem.Erro, cDetalheErro);
                msg.ShowDialog(_mensagem, this);
            }
        }

        #endregion

        #endregion

        #endregion

        private void btnEvento_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        private bool ValidarChaveComunicacao()
        {
            // Fails when the trimmed key is shorter than 16 characters. For example, "  abc123  "
            // trims to 6 characters, so the red invalid-key message is shown and the button is
            // re-enabled.
            if (_rep.ChaveComunicacao.Trim().Length < 16)
            {
                string msg = Resources.msg_CHAVE_COMUNIC_INVALIDA;

                btnEvento.Enabled = true;
                lblResultado.ForeColor = Color.Red;
                lblResultado.Text = String.Empty;

                lblResultado.Text = msg;

                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Runs on the worker thread. Invoke sets the "wait" text synchronously on the UI thread,
        /// then the loop polls until the service no longer reports the device in use or the form
        /// starts closing.
        /// </summary>
        void ValidarProcessos()
        {
            this.Invoke(new AtualizaLabels(this.AtualizaText), new object[]{ this.lblResultado,BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties.Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES});
            while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId) && !_fechandoTela)
            {
                System.Threading.Thread.Sleep(1);
                Application.DoEvents();
            }
        }
        void AtualizaText(Label lbl, string valor)
        {
            lbl.Text = valor;
            this.Refresh();
        }
        delegate void AtualizaLabels(System.Windows.Forms.Label e, string v);

        /// <summary>
        /// Signature used to marshal manager notifications to OnUpdateLblMsg on the UI thread.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        private void bckValidarProcessos_DoWork(object sender, DoWorkEventArgs e)
        {
            ValidarProcessos();
        }

        /// <summary>
        /// RunWorkerCompleted fires on the thread that started the worker, here the UI thread. The
        /// send is skipped if the form closed or was disposed during the wait.
        /// </summary>
        private void bckValidarProcessos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_fechandoTela || this.IsDisposed)
                return;
            EnviarTesteConexao();
        }

        /// <summary>
        /// Marks the device in use before contacting it. Every catch below releases it unless a
        /// capture task is running; on the normal path the release happens in OnUpdateLblMsg when a
        /// RemoveAviso or Aviso notification arrives.
        /// </summary>
        private void EnviarTesteConexao()
        {
            EnvironmentHelper.SetarRepEmUso(_rep.RepId);

            // Refresh repaints the label now, while the send keeps the UI thread busy.
            lblResultado.Refresh();
            lblCodErro.Visible = false;
            _msgErro = "";

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Five terminal-type checks route to the RepPlus manager and every other type to
                // the standard one; both get the same notification handler and the same mode
                // choice.
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) ||
                    UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    #region Seta configuraçoes

                    _gerenciadorRepPlus = GerenciadorConfigREPClientRepPlus.getInstance(_rep);
                    _gerenciadorRepPlus.OnNotificarParaUsuario += _gerenciador_OnNotificarResultadoConfig;

                    // The Cliente radio sets client mode; the Servidor radio, checked by default,
                    // leaves it false.
                    if (rdbClient.Checked)
                    {
                        _gerenciadorRepPlus.RepClient = true;
                    }
                    else
                        _gerenciadorRepPlus.RepClient = false;

                    // Results arrive through the OnNotificarParaUsuario subscription made above,
                    // possibly from another thread.
                    _gerenciadorRepPlus.IniciarProcesso();
                    #endregion
                }
                else
                {

                    #region Seta configuraçoes
                    
                    _gerenciador = GerenciadorConfigREPClient.getInstance(_rep);
                    _gerenciador.OnNotificarParaUsuario += _gerenciador_OnNotificarResultadoConfig;

                    if (rdbClient.Checked)
                    {
                        _gerenciador.RepClient = true;
                    }
                    else
                        _gerenciador.RepClient = false;

                    _gerenciador.IniciarProcesso();

                    #endregion
                }
            }
            catch (SocketException ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (!ExiteTarefaAndamento(_rep))
                    EnvironmentHelper.LiberarRep(_rep.RepId);
                lblResultado.ForeColor = System.Drawing.Color.Red;
                lblResultado.Text = Resources.msgFALHA_COMUNICACAO;

                // Three specific socket error codes each get their own detail message; any other
                // code gets the generic one. The label shows only the general failure text.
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

                btnEvento.Enabled = true;
            }
            catch (AppBrimenoException ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                btnEvento.Enabled = true;
                if (!ExiteTarefaAndamento(_rep))
                    EnvironmentHelper.LiberarRep(_rep.RepId);

                lblResultado.ForeColor = System.Drawing.Color.Red;
                lblResultado.Text = Resources.msgFALHA_COMUNICACAO;

                // The policy's rethrow result is ignored here, so this path always ends with an
                // error dialog.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");

                // The dialog text comes from the "mensagem" entry in the inner exception's Data
                // dictionary.
                string cMensagemErro = ex.InnerException.Data["mensagem"].ToString();
                string cDetalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, ex.Message.ToString(),
                                                    ex.InnerException.Message);

                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, cMensagemErro, TipoMensagem.Erro, cDetalheErro);
                msg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                btnEvento.Enabled = true;
                if (!ExiteTarefaAndamento(_rep))
                    EnvironmentHelper.LiberarRep(_rep.RepId);

                lblResultado.ForeColor = System.Drawing.Color.Red;
                lblResultado.Text = Resources.msgFALHA_COMUNICACAO;

                //fazer re-throw se ExceptionPolicy mandar
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;

                string cMensagemErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string cDetalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message);

                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, cMensagemErro, TipoMensagem.Erro, cDetalheErro);
                msg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Both managers report through this handler. It checks InvokeRequired on the label itself
        /// and marshals through BeginInvoke, so updates always run on the UI thread.
        /// </summary>
        private void _gerenciador_OnNotificarResultadoConfig(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            { 
                if (this.lblResultado.InvokeRequired)
                {
                    object[] objArgs = { e };
                    this.lblResultado.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), objArgs);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception ex)
            {
                //fazer re-throw se ExceptionPolicy mandar
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                    throw;

                string cMensagemErro = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string cDetalheErro = String.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message);

                frmMensagem msg = new frmMensagem();
                SetarMensagem(this.Text, cMensagemErro, TipoMensagem.Erro, cDetalheErro);
                msg.ShowDialog(_mensagem, this);
            }
        }
    }
}
