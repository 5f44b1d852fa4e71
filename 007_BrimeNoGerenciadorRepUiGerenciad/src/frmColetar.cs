/*
 * Collects the time records of one REP and shows the connection status and a running count while
 * it works. On load the form picks one of two collection managers by the device's terminal type,
 * attaches its two notification events, checks the communication key and, in multi-REP mode,
 * starts the background worker at once; otherwise the Coletar button starts it. The worker waits
 * while another collection or full import for the same device is in progress, then its completion
 * handler calls Coletar on the UI thread. The manager reports progress through events that are
 * marshalled back to the labels. Closing the form ends an open connection, detaches the events and
 * stops the wait loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Dominio;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Formulário utilizado para coletar as marcações de um REP, exibindo o status da comunicação e o total de marcações coletadas.
    /// </summary>
    public partial class frmColetar : Form
    {
        #region Fields

        // Faz force exit
        private bool _fechandoTela;
        // Mensagem a ser exibida
        private Mensagem _mensagem;
        // Entidade que foi passada para a classe como conteiner da comunicação
        private RepBase _rep;
        // Delegate para invocar a atualização dos componentes da interface
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);
        // Delegate para invocar a atualização dos componentes da interface
        public delegate void UpdateLabelTotBilheteCallbackBis(NotificarTotBilhetesParaUsuarioEventArgs e);
        // Objeto regra que controla a execução da tarefa de coleta de marcações
        private GerenciadorColeta _gerenciadorColeta;
        /// <summary>
        /// Manager used instead of _gerenciadorColeta for the terminal types listed in
        /// InitializarClasses. Only one of the two fields is assigned for a given device; the other
        /// stays null.
        /// </summary>
        private GerenciadorColetaRepPlus _gerenciadorColetaRepPlus;
        // Flag que representa estado da Form, indicando se esta em execução
        private bool _estaColetando;
        // Mensagem de erro
        private string _msgErro;
        // recupera ultimo NSR antes de coletar
        private uint _ultimoNsr;
        // Flag que indica se a coleta foi realizada, diferente de Aberto
        private bool _coletaRealizada;
        // propriedade
        private bool _multiRep;

        /// <summary>
        /// Set by the caller before ShowDialog(RepBase). When true, the form starts collecting on
        /// load, hides the Coletar button, closes itself after a successful collection, and the
        /// result of ShowDialog reports whether the collection happened.
        /// </summary>
        public bool MultiRep
        {
            get { return _multiRep; }
            set { _multiRep = value; }
        }


        #endregion


        #region Construtores

        /// <summary>
        /// The designer icon is kept only when the registry singleton's EQUIPAMENTO_BRIMENO flag is
        /// true; otherwise the form shows no icon.
        /// </summary>
        public frmColetar()
        {
            InitializeComponent();
            if (!Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                this.Icon = null;
        }

        #endregion

        #region Metodos

        /// <summary>
        /// The device must be stored before the modal loop starts, because the Load handler reads
        /// _rep. Returns 1 in single-REP mode whatever happened. In multi-REP mode it returns 1
        /// when a successful notification set _coletaRealizada and 2 otherwise, for example when
        /// the key check failed on load and the user closed the form.
        /// </summary>
        public int ShowDialog(RepBase rep)
        {
            _rep = rep;
            this.ShowDialog();
            if (MultiRep)
            {
                if (_coletaRealizada)
                    return 1;
                else
                    return 2;
            }
            else
                return 1;
        }

        #endregion


        #region Eventos

        /// <summary>
        /// Evento disparado ao carregar a janela
        /// </summary>
        private void frmColetar_Load(object sender, EventArgs e)
        {
            //Recupera o layout
            Interface.RecuperarLayout(this);
            // Order matters: InitializarClasses assigns the manager field that
            // InicializarEventoGerenciadorColeta subscribes to, so swapping these calls would
            // subscribe on a null field.
            InitializarClasses();
            InicializarEventoGerenciadorColeta();
            // An invalid key leaves the error shown and returns before the worker starts, so in
            // multi-REP mode nothing is collected and _coletaRealizada stays false.
            if (!ValidarChaveComunicacao())
                return;
            if (MultiRep)
            {
                // The device location is appended to the title so that several open collection
                // windows can be told apart.
                this.Text = this.Text + " - " + _rep.Local;
                btnColetar.Visible = false;
                // Load runs on the UI thread, so RunWorkerCompleted, and therefore Coletar, also
                // runs on the UI thread.
                bckValidarProcessos.RunWorkerAsync();                
            }
        }

        /// <summary>
        /// Cleanup that Close triggers, including the close that OnUpdateLblMsg performs after a
        /// multi-REP success.
        /// </summary>
        private void frmColetar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_gerenciadorColeta != null)
            {
                // The connection is closed only while a collection is marked as running. Handlers
                // that end the process (a warning, a success or a caught error) clear
                // _estaColetando first, so the connection is not closed a second time.
                if (_estaColetando)
                    _gerenciadorColeta.EncerrarConexao();                
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match. This stops the manager from calling back into a
                // form that is closing.
                _gerenciadorColeta.OnNotificarParaUsuario -= new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
                _gerenciadorColeta.OnNotificarBilhetesProcessadosParaUsuario -= new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
            }
            if (_gerenciadorColetaRepPlus != null)
            {
                if (_estaColetando)
                    _gerenciadorColetaRepPlus.EncerrarConexao();
                _gerenciadorColetaRepPlus.OnNotificarParaUsuario -= new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
                _gerenciadorColetaRepPlus.OnNotificarBilhetesProcessadosParaUsuario -= new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
            }
            // Anything that calls SetarMensagem after this point would fail, because _mensagem is
            // now null.
            _mensagem = null;
            // Setting this flag ends the wait loop in ValidarProcessos and keeps
            // RunWorkerCompleted from starting Coletar.
            _fechandoTela = true;
        }

        /// <summary>
        /// Evento disparado ao clicar no botão de coleta
        /// </summary>
        private void btnColetar_Click(object sender, EventArgs e)
        {
            // IsBusy guards against a double click while the worker is still waiting: calling
            // RunWorkerAsync on a busy worker throws InvalidOperationException. The key is checked
            // again on every click.
            if (bckValidarProcessos.IsBusy || !ValidarChaveComunicacao())
                return;
            bckValidarProcessos.RunWorkerAsync();            
        }

        /// <summary>
        /// Evento disparado ao clicar no botão de cancelar
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing goes through frmColetar_FormClosing, which ends an open collection.
            this.Close();
        }

        /// <summary>
        /// Evento disparado ao clicar no link de 'Saiba mais ' na label de erro
        /// </summary>
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // _msgErro holds the raw error text that was stored when the failure was shown. The
            // dialog shows it as a warning with no detail text.
            string msgErro = _msgErro;

            frmMensagem frm = new frmMensagem();

            SetarMensagem(this.Text, msgErro, TipoMensagem.Aviso, null);
            frm.ShowDialog(_mensagem, this);
        }

        #region Métodos privados

        /// <summary>
        /// Instanciar as classes de negócio utilizadas
        /// </summary>
        private void InitializarClasses()
        {
            // Resets all status widgets and flags so that each load starts with no error showing
            // and no collection running.
            _mensagem = new Mensagem();
            lblStatus.Text = "";
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblCodErro.Visible = false;
            _msgErro = "";
            _estaColetando = false;

            // The same five-type test appears in InicializarEventoGerenciadorColeta and Coletar,
            // and the three copies must stay identical. If they differ, the event subscription
            // targets the null manager field and throws.
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId)
                || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                _gerenciadorColetaRepPlus = GerenciadorColetaRepPlus.getInstance(_rep);
            else
                _gerenciadorColeta = GerenciadorColeta.getInstance(_rep);
        }

        /// <summary>
        /// Recupera último bloco do NSR de acordo com determinado tipo do bloco NSR
        /// </summary>
        private bool RecuperarUltimoNsr()
        {
            // The last NSR stored for this device is kept in _ultimoNsr and later passed to
            // IniciarProcesso.
            Marcacao marcacao = _rep.Marcacao;
            try
            {
                _ultimoNsr = marcacao.PesquisarUltimoNsrBilheteDeUmRep(_rep.RepId);
                return true;
            }
            catch (AppBrimenoException exc)
            {
                // The policy's return value is ignored here, so a handled business error is never
                // rethrown.
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Erro Tratado");
                // Expects the AppBrimenoException to wrap an inner exception with a "mensagem"
                // entry in its Data. Coletar reads it the same way.
                string detalheErro = string.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO, exc.InnerException.Data["mensagem"].ToString(), exc.Message.ToString());
                string mensagem = Ui.GerenciadorRepWin.Properties.Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
                // After a lookup failure the Coletar button stays disabled, so the user cannot
                // retry from this form.
                btnColetar.Enabled = false;
            }
            catch (Exception exc)
            {
                // For unexpected errors the "Politica Ui" policy decides whether to rethrow. When
                // it does, the message box and the disabled button are skipped.
                bool reThrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Ui");
                if (reThrow) throw;
                string mensagem = Ui.GerenciadorRepWin.Properties.Resources.errERRO_PESQUISAR_ULTIMO_NSR;
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_UM_ERRO_1, exc.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
                btnColetar.Enabled = false;
            }
            // Reached only after one of the catch blocks has shown its message.
            return false;
        }

        /// <summary>
        /// Inicializar os eventos de coleta e processamento
        /// </summary>
        private void InicializarEventoGerenciadorColeta()
        {
            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId)
                || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
                _gerenciadorColetaRepPlus.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);                
                _gerenciadorColetaRepPlus.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
            }
            else
            {
                _gerenciadorColeta.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarParaUsuario);
                _gerenciadorColeta.OnNotificarBilhetesProcessadosParaUsuario += new EventHandler<NotificarTotBilhetesParaUsuarioEventArgs>(gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario);
            }
        }

        /// <summary>
        /// Seta parâmetros mensagem
        /// </summary>
        /// <param name="titulo">Titulo da mensagem</param>
        /// <param name="mensagemStatus">mensagem da mensagem</param>
        /// <param name="tipoMensagem">Tipo que representa mensagem (informação, alerta, critica,..)</param>
        /// <param name="detalheErro">detalheErro </param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // Fills the single shared _mensagem object in place instead of creating a new one.
            // _mensagem is created in InitializarClasses and cleared in FormClosing.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Checar se existe ao menos um arquivo bilhete para que possa ser coletada a marcação (bilhete)
        /// </summary>
        /// <returns>Retorna true se for associado ao menos um arquivo Bilhete, caso contrário false.</returns>
        private bool ChecarSeExisteArquivoBilhete()
        {
            // Returns true only when the stored bilhete file entity has a LocalBilhete other than
            // String.Empty. A failure in the lookup shows a message and returns false.
            bool existeArqBilhete = false;
            try
            {
                ArquivoBilhete arquivoBilheteBusiness = _rep.ArquivoBilhete;
                Bi.Entidade.ArquivoBilhete arquivoBilheteEntidade = arquivoBilheteBusiness.PesquisarArquivoBilhete();
                //Se o campo LocalBilhete diferente da constante vazio (Não possui arquivo de bilhete que identifique corretamente o layout do Marcacao)
                if (arquivoBilheteEntidade.LocalBilhete != String.Empty)
                {
                    existeArqBilhete = true;
                }
                else
                {
                    existeArqBilhete = false;
                }
            }
            catch (AppBrimenoException exc)
            {
                // The cursor and button are restored before the modal message so that the form is
                // usable once it is dismissed.
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Erro Tratado");
                // The user-facing text comes from the inner exception's Data["mensagem"] entry,
                // and the outer and inner exception messages go into the detail text.
                string mensagem = exc.InnerException.Data["mensagem"].ToString();
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI, exc.Message.ToString(), exc.InnerException.Message);

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception exc)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                bool reThrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Ui");
                if (reThrow) throw;
                string mensagem = Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_UI, exc.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            return existeArqBilhete;
        }

        /// <summary>
        /// Atualiza label de status com a mensagem referente ao processo de coleta
        /// </summary>
        /// <param name="e">Parâmetros da notificação</param>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {      
            // e.Msg is shown as is for processing updates. For a warning it is swapped for the
            // generic failure text, and the original text moves to the error-code label.
            string msgStatus = "";
            msgStatus = e.Msg;

            switch (e.EstadoNotificacao)
            {
                // A processing update only restores the normal colour; the button and cursor stay
                // in their busy state.
                case EnumEstadoNotificacaoParaUsuario.Processamento:
                    {
                        lblStatus.ForeColor = grbMonitor.ForeColor;                        
                        break;
                    }
                // A warning ends the current attempt: the button is enabled, the cursor is
                // restored and _estaColetando is cleared, so closing the form does not call
                // EncerrarConexao again.
                case EnumEstadoNotificacaoParaUsuario.Aviso:
                    {
                        lblStatus.ForeColor = Color.Red;
                        btnColetar.Enabled = true;
                        lblCodErro.Visible = true;
                        _msgErro = msgStatus;
                        lblCodErro.Text = Ui.GerenciadorRepWin.Properties.Resources.msgCOD_ERRO + " " + _msgErro;
                        msgStatus = Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                        this.Cursor = Cursors.Default;
                        _estaColetando = false;
                        break;
                    }
                // Restores the normal colour, the button and the cursor, but leaves the error-code
                // label as it was.
                case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
                    {
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        btnColetar.Enabled = true;
                        this.Cursor = Cursors.Default;
                        break;
                    }
            }
            lblStatus.Text = msgStatus;
            // A success result is checked separately from EstadoNotificacao, so a single
            // notification can both set the status text and end the collection.
            if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
            {
                _estaColetando = false;
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                // This flag decides the value 1 returned by ShowDialog in multi-REP mode.
                _coletaRealizada = true;
                if (MultiRep)
                {         
                    // Refresh paints the final status before the one-second pause on the UI
                    // thread, so the message stays visible before the window closes itself.
                    this.Refresh();
                    System.Threading.Thread.Sleep(1000);
                    this.Close();
                }
            }
            else if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
            {
                lblQtdeBilheteProcessados.Text = "0";
                _estaColetando = false;
                _coletaRealizada = true;
                if (MultiRep)
                {
                    this.Refresh();
                    System.Threading.Thread.Sleep(1000);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Atualizar label com o total de registros importados
        /// </summary>
        /// <param name="e">Parâmetros da notificação</param>
        private void OnUpdateLblQtdeBilProcessados(NotificarTotBilhetesParaUsuarioEventArgs e)
        {          
            // The manager sends the total as a string, and it replaces the label text directly.
            lblQtdeBilheteProcessados.Text = e.TotBilhetes;
        }

        /// <summary>
        /// Iniciar o procedimento de coleta
        /// </summary>
        private void Coletar()
        {
            // This runs before the device is flagged as in use. If the lookup fails, a message is
            // shown and the collection does not start.
            if (!RecuperarUltimoNsr())
                return;

            // seta o rep em uso
            EnvironmentHelper.SetarRepEmUso(_rep.RepId);

            //Inicializar as variáveis de interface
            lblStatus.ForeColor = grbMonitor.ForeColor;
            // The status text is set and the label repainted at once because IniciarProcesso runs
            // on the UI thread; without Refresh the text would not appear until after the call
            // returns.
            lblStatus.Text = GerenciadorRepWin.Properties.Resources.msgABRINDO_CONEXAO;
            lblCodErro.Visible = false;
            _msgErro = "";
            lblStatus.Refresh();

            // Passed to IniciarProcesso as false on every call.
            bool foramEncontradosBilhetes = false;
            lblQtdeBilheteProcessados.Text = "0";
            btnColetar.Enabled = false;
            // The wait cursor and disabled button stay until a warning, a success or a catch block
            // restores them.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                    //Verificar modelo do Rep para ter o gerenciador correto, MTF ou MRE                            
                    if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId)
                        || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId)
                        || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                    {
                            // The manager is fetched again through getInstance with the same
                            // device, using the same type test as InitializarClasses.
                            _gerenciadorColetaRepPlus = GerenciadorColetaRepPlus.getInstance(_rep);
                            _gerenciadorColetaRepPlus.IniciarProcesso(foramEncontradosBilhetes, _ultimoNsr);
                        
                    }
                    else
                    {
                        _gerenciadorColeta = GerenciadorColeta.getInstance(_rep);
                        _gerenciadorColeta.IniciarProcesso(foramEncontradosBilhetes, _ultimoNsr);                           
                    }
                    // Marked as collecting only when IniciarProcesso returns without throwing.
                    // This flag is what lets FormClosing close the connection.
                    _estaColetando = true;                
            }
            catch (System.Net.Sockets.SocketException exc)
            {
                // Socket failures are shown inline in the status and error-code labels, not in a
                // dialog.
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                lblCodErro.Visible = true;
                lblStatus.Text = Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                lblStatus.ForeColor = Color.Red;
                // The socket error code picks the text: 10060 uses the timeout message (formatted
                // with a newline), 10061 the rejected-connection message, 10058 the interrupted
                // message, and any other code the generic message.
                if (exc.ErrorCode == 10060)
                {
                    _msgErro = string.Format(Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (exc.ErrorCode == 10061)
                {
                    _msgErro = Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (exc.ErrorCode == 10058)
                {
                    _msgErro = Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                    _msgErro = Ui.GerenciadorRepWin.Properties.Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                lblCodErro.Text = Ui.GerenciadorRepWin.Properties.Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException exc)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;

                // The business error is logged under the handled-error policy and never rethrown.
                // The dialog text comes from the inner exception's Data entry.
                Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Erro Tratado");
                string mensagem = exc.InnerException.Data["mensagem"].ToString();
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI, exc.Message.ToString(), exc.InnerException.Message);

                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
            catch (Exception exc)
            {
                btnColetar.Enabled = true;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;

                // Unexpected errors are logged, and they are rethrown when the policy asks for it.
                // Otherwise the generic query error is shown with the exception message as detail.
                bool reThrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Ui");
                if (reThrow) throw;
                string mensagem = Ui.GerenciadorRepWin.Properties.Resources.errCONSULTAR;
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_UI, exc.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }      

        /// <summary>
        /// Controlador do evento 'OnNotificar' do gerenciador de coleta. Este evento é disparado para notificar ao usuário
        /// mensagens relacionadas ao processo de coleta de documentos.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Parâmetros da notificação</param>
        private void gerenciadorColeta_OnNotificarBilhetesProcessadosParaUsuario(object sender, NotificarTotBilhetesParaUsuarioEventArgs e)
        {
            try
            {
                // The manager can raise this event from another thread. BeginInvoke queues the
                // label update on the label's UI thread without blocking the thread that raised
                // the event.
                if (lblQtdeBilheteProcessados.InvokeRequired)
                {
                    object[] parm = new object[] {e};
                    this.lblQtdeBilheteProcessados.BeginInvoke(new UpdateLabelTotBilheteCallbackBis(this.OnUpdateLblQtdeBilProcessados), parm);
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                btnColetar.Enabled = true;
                bool reThrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Ui");
                if (reThrow) throw;
                string mensagem = Ui.GerenciadorRepWin.Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, exc.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Controlador do evento 'OnNotificar' do gerenciador de coleta. Este evento é disparado para notificar ao usuário
        /// mensagens relacionadas ao processo de coleta de documentos.
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Parâmetros da notificação</param>
        private void gerenciadorColeta_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            try
            {
                // If the event is raised on the UI thread, for example synchronously inside
                // IniciarProcesso, the update runs directly; otherwise it is queued with
                // BeginInvoke.
                if (this.InvokeRequired)
                {
                    object[] parm = new object[] {e};
                    this.lblStatus.BeginInvoke(new UpdateLabelCallback(this.OnUpdateLblMsg), parm);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                btnColetar.Enabled = true;
                bool reThrow = Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException(exc, "Politica Ui");
                if (reThrow) throw;
                string mensagem = Ui.GerenciadorRepWin.Properties.Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = String.Format(Ui.GerenciadorRepWin.Properties.Resources.errACONTECEU_ERRO_COMUNIC_UI_1, exc.Message.ToString());
                frmMensagem frm = new frmMensagem();
                SetarMensagem(this.Text, mensagem, TipoMensagem.Erro, detalheErro);
                frm.ShowDialog(_mensagem, this);
            }
        }        

        /// <summary>
        /// Método responsável por chamar a tela de Ajuda do formulário, caso o usuário pressione a tecla F1.
        /// </summary>
        /// <param name="sender">Recebe os parâmetros de evento.</param>
        /// <param name="e">Recebe os parâmetros das teclas do teclado.</param>
        private void frmColetar_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 opens the help for this form when the key is released.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        // Valida chave de comunicação
        private bool ValidarChaveComunicacao()
        {
            // A key shorter than 16 characters after trimming fails; for example, a 15-character
            // key returns false. The failure marks the form as not collecting, re-enables the
            // button and shows the error-code label in red.
            if (_rep.ChaveComunicacao.Trim().Length < 16)
            {
                string msgStatus = Ui.GerenciadorRepWin.Properties.Resources.msg_CHAVE_COMUNIC_INVALIDA;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.ForeColor = Color.Red;
                btnColetar.Enabled = true;
                lblCodErro.Visible = true;
                _msgErro = msgStatus;
                lblCodErro.Text = Ui.GerenciadorRepWin.Properties.Resources.msgCOD_ERRO + " " + msgStatus;
                msgStatus = Ui.GerenciadorRepWin.Properties.Resources.msgFALHA_COMUNICACAO;
                this.Cursor = Cursors.Default;
                _estaColetando = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. It waits only when the device is present in
        /// frmMainMulti.DicRepsDominio and its first task is in processing.
        /// </summary>
        private void ValidarProcessos()
        {
            if (frmMainMulti.DicRepsDominio.ContainsKey(_rep.RepId))
            {
                if (frmMainMulti.DicRepsDominio[_rep.RepId].TarefaAbstrata.Count > 0)
                {

                    // && binds tighter than ||, so this means: (a bilhete collection in
                    // processing) or (a full record import in processing).
                    if (frmMainMulti.DicRepsDominio[_rep.RepId].TarefaAbstrata[0].TipoTarefa == Bi.Entidade.Constantes.TIPO_TAREFA.COLETA_BILHETE &&
                        frmMainMulti.DicRepsDominio[_rep.RepId].TarefaAbstrata[0].StatusProcesso == Bi.Entidade.Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento ||
                        frmMainMulti.DicRepsDominio[_rep.RepId].TarefaAbstrata[0].TipoTarefa == Bi.Entidade.Constantes.TIPO_TAREFA.IMP_COMPLETA_MARCACAO &&
                        frmMainMulti.DicRepsDominio[_rep.RepId].TarefaAbstrata[0].StatusProcesso == Bi.Entidade.Constantes.STATUS_PROCESSO_TAREFA.EmProcessamento)
                    {
                        // Invoke is needed because this code runs on the worker thread, and it
                        // blocks until the label has been updated and repainted.
                        this.Invoke(new AtualizaLabels(this.AtualizaText), new object[] { lblStatus, Ui.GerenciadorRepWin.Properties.Resources.msgREP_EM_UTILIZACAO_AGUARDE_INSTANTES });
                        // Polls with a 1 ms sleep until the service no longer reports the device
                        // as in use, or until FormClosing sets _fechandoTela.
                        while (EnvironmentHelper.VerificarRepEmUsoServico(_rep.RepId) && !_fechandoTela)
                        {
                            System.Threading.Thread.Sleep(1);
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches AtualizaText so that Invoke can call it with a label and a text argument.
        /// </summary>
        private delegate void AtualizaLabels(Label e, string v);
        private void AtualizaText(Label lbl, string valor)
        {
            lbl.Text = valor;
            this.Refresh();
        }

        /// <summary>
        /// Only the wait for the device runs in the background; the collection itself starts in
        /// RunWorkerCompleted.
        /// </summary>
        private void bckValidarProcessos_DoWork(object sender, DoWorkEventArgs e)
        {
            ValidarProcessos();
        }

        /// <summary>
        /// If the form began closing during the wait, it returns without collecting, so no
        /// connection is opened on a form that is closing.
        /// </summary>
        private void bckValidarProcessos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            if (_fechandoTela)
                return;
            Coletar();
        }

        #endregion
        #endregion

    }
}
