/*
 * Drives a dialog that moves fingerprint templates between the database of a REP's employer and
 * the REP device: it sends checked database users to the device, receives or deletes checked
 * device users, refreshes the device list, and deletes checked users from the database. Device
 * operations start on _rep.GerenciadorTemplatesBio with IniciarProcesso and finish later. The
 * manager's notification events are marshalled onto the UI thread, where OnUpdateLblMsg uses the
 * shared _tipoProcessoTemplates mode and the reported result to decide which grid to reload and
 * which summary to show. Each device button marks the REP as in use through EnvironmentHelper, and
 * the completion and failure paths release it and restore buttons, cursor and progress bar. The
 * form must be opened through ShowDialog(RepBase) so _rep exists before Load wires the events, and
 * on first display VerificaTemplate3030 converts and replaces the stored BIO100 templates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Threading;
using System.Net.Sockets;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using RepBase = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        #region Variáveis Membro
        /// <summary>
        /// Shared message object that SetarMensagem fills and every frmMensagem dialog receives. It
        /// is created in InitializarClasses on Load and set to null on closing, so SetarMensagem
        /// only works between those two events.
        /// </summary>
        private Mensagem _mensagem;
        /// <summary>
        /// Device this dialog works on, set by ShowDialog(RepBase) before the form loads. Its RepId
        /// is the key for the in-use marks, and its Empregador is used to find the database
        /// templates.
        /// </summary>
        private RepBase _rep;
        /// <summary>
        /// Template manager taken from _rep.GerenciadorTemplatesBio. Load subscribes to its events,
        /// each device operation reassigns it from the same property and hands it user lists, and
        /// closing ends its connection.
        /// </summary>
        private GerenciadorTemplatesBio _gerenciadorTemplate;

        /// <summary>
        /// Counters for the summary dialog. OnUpdateLblMsg zeroes them just before the grid reload
        /// that fills them, and MostrarResultado reads them right after, so that order must be kept
        /// or numbers from earlier runs leak into the message.
        /// </summary>
        private int _contadorComSucesso;
        private int _contadorUsuarioNaoCadastrado;
        private int _contadorUsuarioJaCadastrado;
        private int _contadorTemplateInvalido;
        private int _contadorUsuarioExluido;
        private int _contadorUsuarioRecuperado;
        /// <summary>
        /// Becomes true after a send or a database delete. When the refresh that follows a send
        /// completes, this flag makes OnUpdateLblMsg only close the connection instead of showing
        /// the refresh summary; btnRecuperar sets it back to false.
        /// </summary>
        private bool _passouParaExportar;
        /// <summary>
        /// Last communication error text, shown after the error-code prefix and by the "Saiba mais"
        /// link; it is cleared when an operation starts.
        /// </summary>
        private string _msgErro;
        private int _incremento;
        /// <summary>
        /// Device model number reported by the manager's OnNotificarModeloBIO event and compared
        /// with the ModeloBio values. It starts at 0, which equals ModeloBio.NaoDefinido, until the
        /// event fires.
        /// </summary>
        private int _modeloBIO;

        private ProcessoTemplates _tipoProcessoTemplates;//objeto usado para informar o fluxo da troca nos eventos
        /// <summary>
        /// Only its DtHrUtilizacao is read, in OnUpdateProgress, to decide whether the REP's in-use
        /// mark should be set again.
        /// </summary>
        private RepComunicacao _repComunicacao = new RepComunicacao();
        /// <summary>
        /// Chooses which grid a helper acts on: Rep is dgvTemplatesNoRep (the device list) and
        /// BancoDados is dgvTemplatesNoBd (the database list).
        /// </summary>
        private enum TipoGrid
        {
            Rep,
            BancoDados
        }
        /// <summary>
        /// These values are cast to int, passed to the template queries and compared with
        /// _modeloBIO. By C# defaults NaoDefinido is 0, BIO100 is 1 and BIO4000 is 2, so reordering
        /// the members changes the numbers sent to the database.
        /// </summary>
        private enum ModeloBio
        { 
            NaoDefinido,
            BIO100,
            BIO4000
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor
        /// </summary>
        public frmManutencaoTemplates()
        {
            // Builds the controls and hooks Load, Shown, FormClosing and KeyUp; nothing here
            // touches _rep, which only exists once ShowDialog(RepBase) has run.
            InitializeComponent();
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// Standard designer disposal: releases the components container (timer and context menus)
        /// only on explicit disposal, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Sobreposição do ShowDialog
        /// </summary>
        /// <param name="rep"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(RepBase rep)
        {
            // Must be assigned before base.ShowDialog, because that call raises Load and
            // InitializarClasses reads _rep.GerenciadorTemplatesBio there; opening the form with
            // the plain ShowDialog would leave _rep null.
            _rep = rep;
            // Appends the device's Local to the title; the dialogs below pass Text as their
            // heading, so they carry it too.
            Text = Text + " - " + _rep.Local;
            DialogResult resultado = base.ShowDialog();
            return resultado;
        }
        /// <summary>
        /// Delegate with the signature of OnUpdateLblMsg, so the notification handler can queue
        /// that method on the UI thread with BeginInvoke.
        /// </summary>
        public delegate void UpdateLabelCallback(NotificarParaUsuarioEventArgs e);

        #region Métodos para atualizar controles gerenciador de template
        /// <summary>
        /// Método responsável por atualizar a label de mensagem.
        /// </summary>
        /// <param name="e">Classe responsável por conter informações e parametros do processo em execução</param>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            // Runs on the UI thread for each user notification. It first styles the status label
            // according to EstadoNotificacao, then, when the notification carries a final Sucesso
            // or Erro, performs the follow-up for the operation recorded in
            // _tipoProcessoTemplates; any other result only goes through the first switch.
            try
            {
                string msgTela = "";
                
                // e.Msg is shown as it is, except for warnings, where it becomes the error-code
                // text and a generic failure message takes its place in the status label.
                msgTela = e.Msg;
                switch (e.EstadoNotificacao)
                {
                    // A warning ends the operation on the UI side: it releases the REP, shows
                    // e.Msg in red after the error-code prefix, re-enables the buttons, hides the
                    // bar and stops the timer. _tipoProcessoTemplates is not reset here.
                    case EnumEstadoNotificacaoParaUsuario.Aviso:
                        EnvironmentHelper.LiberarRep();
                        lblStatus.ForeColor = Color.Red;
                        lblCodErro.Visible = true;
                        _msgErro = msgTela;
                        lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                        msgTela = Resources.msgFALHA_COMUNICACAO;
                        HabilitarBotoes(true);
                        progBar.Visible = false;
                        ConfigTimer(false);
                        Cursor = Cursors.Default;
                        break;
                    // Progress text only restores the normal colour, in case an earlier warning
                    // turned it red.
                    case EnumEstadoNotificacaoParaUsuario.Processamento:
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        break;
                    // Same control reset as a warning, with the normal colour, but without
                    // releasing the REP or showing an error code.
                    case EnumEstadoNotificacaoParaUsuario.RemoveAviso:
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        HabilitarBotoes(true);
                        progBar.Visible = false;
                        ConfigTimer(false);
                        Cursor = Cursors.Default;
                        break;
                }
                
                lblStatus.Text = msgTela;
                // This switch acts on the operation this form started, not on what the
                // notification names. Each success branch sets the mode back to nenhum before
                // reloading, so a repeated final notification matches no case and does nothing.
                switch (_tipoProcessoTemplates)
                {
                    #region Recuperar
                    // On a successful refresh it shows the device list now held by the manager.
                    // For a refresh the user asked for, it also shows the summary; when the
                    // refresh was chained after a send (_passouParaExportar true), it only closes
                    // the connection, because the send's summary was already shown.
                    case ProcessoTemplates.recuperar:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                            // Reset before CarregarGridUsuariosRep, which sets this counter to the
                            // grid's row count for the summary.
                            _contadorUsuarioRecuperado = 0;
                            CarregarGridUsuariosRep();
                            if (!_passouParaExportar)
                            {
                                MostrarResultado(ProcessoTemplates.recuperar);
                            }
                            else
                            {
                                _gerenciadorTemplate.EncerrarConexao();
                            }
                            
                        }
                        else if(e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Erro)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                            dgvTemplatesNoRep.Rows.Clear();
                            CarregarGridUsuariosDoBancoDados();
                        }
                        // Shared exit for both results. Any other result keeps the buttons
                        // disabled, because the mode is still recuperar.
                        if (_tipoProcessoTemplates == ProcessoTemplates.nenhum)
                        {
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Default;
                        }
                        break;
                    #endregion
                    #region Excluir
                    // On a successful delete it removes every checked row from the device grid
                    // (counting them in _contadorUsuarioExluido) instead of reading the device
                    // again, then restores the controls and shows the count.
                    case ProcessoTemplates.excluir:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                            // Must be zeroed here, because ExcluirUsuarioSelecionadoNaGrid only
                            // adds to it.
                            _contadorUsuarioExluido = 0;
                            ExcluirUsuarioSelecionadoNaGrid(TipoGrid.Rep);
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Default;
                            progBar.Visible = false;
                            ConfigTimer(false);
                            MostrarResultado(ProcessoTemplates.excluir);
                        }
                        break;
                    #endregion
                    #region Receber
                    // On a successful receive it reloads the device grid, which counts results 1
                    // and 5 among checked users into the two counters zeroed just above. It then
                    // reloads the database grid and shows the totals.
                    case ProcessoTemplates.importar:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                            _contadorComSucesso = 0;
                            _contadorUsuarioNaoCadastrado = 0;
                            CarregarGridUsuariosRep();
                            CarregarGridUsuariosDoBancoDados();
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Default;
                            progBar.Visible = false;
                            ConfigTimer(false);
                            MostrarResultado(ProcessoTemplates.importar);
                        }
                        break;
                    #endregion
                    #region Enviar
                    // On a successful send the four counters are zeroed, and
                    // CarregarGridUsuariosDBdaLista rebinds the database grid to the manager's
                    // ListaUsuariosBioNoDb while counting results 1, 5, 4 and 22. The summary is
                    // shown, and finally a device refresh starts.
                    case ProcessoTemplates.exportar:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                            _contadorComSucesso = 0;
                            _contadorUsuarioNaoCadastrado = 0;
                            _contadorUsuarioJaCadastrado = 0;
                            _contadorTemplateInvalido = 0;
                            CarregarGridUsuariosDBdaLista();
                            HabilitarBotoes(true);
                            this.Cursor = Cursors.Default;
                            progBar.Visible = false;
                            ConfigTimer(false);
                            MostrarResultado(ProcessoTemplates.exportar);
                            // Starts a new recuperar process right after the summary dialog
                            // closes. _passouParaExportar is still true from
                            // ExportarTemplatesNoRep, so this refresh ends without a second
                            // summary.
                            RecuperarTemplatesDoRep();
                        }
                        break;
                    #endregion
                }
            }
            catch (Exception excecao)
            {
                // Recovery used by most handlers: it releases the REP, restores the cursor, bar,
                // timer and buttons, and clears the mode. The Enterprise Library "Politica Ui"
                // policy then decides whether to rethrow; if not, a generic error dialog with the
                // exception text is shown.
                EnvironmentHelper.LiberarRep();
                Cursor = Cursors.Default;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    // A bare throw rethrows the original exception with its stack trace intact.
                    throw;
                }
                //get's da mensagem para exibir na mensagemEvent
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                // The dialog's content is put into the shared _mensagem by SetarMensagem just
                // before ShowDialog receives it, with this form as owner.
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Delegate with the signature of OnUpdateProgress, used with BeginInvoke by the progress
        /// handler.
        /// </summary>
        public delegate void UpdateProgressCallback(NotificarProgressBarEventArgs e);
        /// <summary>
        /// Método responsável por incrementar o progress bar.
        /// </summary>
        /// <param name="e">Classe responsável por conter informações e parametros do processo em execução</param>
        private void OnUpdateProgress(NotificarProgressBarEventArgs e)
        {
            // Advances the bar by Maximum divided by e.Incremento. For example, Maximum 5000 (the
            // designer value) and Incremento 200 give 25 per notification, so 200 notifications
            // fill the bar. Values of 0 or less are ignored, which also keeps the divisor from
            // being zero.
            try
            {
                if (e.Incremento > 0)
                {
                    // Reads the configuration file on every positive progress notification. With
                    // tipoConexao 1, the in-use mark is set again when DtHrUtilizacao is more than
                    // four minutes old: a value of 10:00 at 10:05 is below 10:01, so the mark is
                    // set.
                    ConfigBD_Entidade config = new ConfigBD_Entidade();
                    config = ConfigBD_BI.LerArquivoIni();
                    if (config.tipoConexao == 1)
                    {
                        if (_repComunicacao.DtHrUtilizacao < DateTime.Now.AddMinutes(-4))
                        {
                            EnvironmentHelper.SetarRepEmUso(_rep.RepId);
                        }
                    }

                    progBar.Increment(Convert.ToInt32(progBar.Maximum / e.Incremento));
                    progBar.Refresh();
                    // Blocks the UI thread for 15 ms after each step; 200 steps add about 3
                    // seconds.
                    Thread.Sleep(15);
                }
                
            }
            catch (Exception excecao)
            {
                // Same recovery as in OnUpdateLblMsg: it releases the REP, resets the controls and
                // mode, and then either rethrows per policy or shows the error dialog.
                EnvironmentHelper.LiberarRep();
                Cursor = Cursors.Default;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                //get's da mensagem para exibir na mensagemEvent
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }
        #endregion

        #region Eventos de GerenciadorTemplate
        /// <summary>
        /// Evento acionado para atualizar a label de mensagem de envio e recebimento de informação
        /// com o t1000
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e"></param>
        private void gerenciadorTemplate_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            object[] arguments;
            try
            {
                // When the manager raises this event off the UI thread, BeginInvoke queues
                // OnUpdateLblMsg there and returns at once. Exceptions inside it are then handled
                // by that method's own catch, not by this one.
                if (InvokeRequired)
                {
                    arguments = new object[] { e };
                    lblStatus.BeginInvoke(new UpdateLabelCallback(OnUpdateLblMsg), arguments);
                }
                else
                {
                    OnUpdateLblMsg(e);
                }
            }
            catch (Exception excecao)
            {
                // Only failures while dispatching reach here; the recovery is the same as in the
                // handlers above.
                EnvironmentHelper.LiberarRep();
                Cursor = Cursors.Default;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                //get's da mensagem para exibir na mensagemEvent
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Evento acionado para atualizar a progressbar em tempo real com o t1000
        /// </summary>
        /// <param name="sender">Objeto do evento</param>
        /// <param name="e"></param>
        private void gerenciadorTemplate_OnNotificarProgressBar(object sender, NotificarProgressBarEventArgs e)
        {
            object[] arguments;
            try
            {
                // Same marshalling for progress: off the UI thread, OnUpdateProgress is queued
                // through the progress bar's BeginInvoke; otherwise it runs directly.
                if (InvokeRequired)
                {
                    arguments = new object[] { e };
                    progBar.BeginInvoke(new UpdateProgressCallback(OnUpdateProgress), arguments);
                }
                else
                {
                    OnUpdateProgress(e);
                }
            }
            catch (Exception excecao)
            {
                // Same recovery as the message handler, for failures while dispatching a progress
                // notification.
                EnvironmentHelper.LiberarRep();
                Cursor = Cursors.Default;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                //get's da mensagem para exibir na mensagemEvent
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Only stores the model number; ExportarTemplatesNoRep and btnAtualizarGridDB_Click read
        /// it.
        /// </summary>
        private void _gerenciadorTemplate_OnNotificarModeloBIO(object sender, NotificarModeloBIOEventArgs e)
        {
            _modeloBIO = e.ModeloBIO;
        }
        #endregion
        #endregion Métodos Públicos

        #region Métodos Próprios

        /// <summary>
        /// Binds the device grid to the manager's ListaUsuariosBio and records the row count for
        /// the refresh summary. Among checked users, IdResultado 1 increments _contadorComSucesso
        /// and 5 increments _contadorUsuarioNaoCadastrado. A null list only empties the grid.
        /// Callers zero the counters they need first, since this method only adds.
        /// </summary>
        private void CarregarGridUsuariosRep()
        {
            try
            {
                SortableBindingList<UsuarioBio> usuariosT1000 = _gerenciadorTemplate.ListaUsuariosBio;
                if (usuariosT1000 == null) { dgvTemplatesNoRep.Rows.Clear(); return; }

                // AutoGenerateColumns is turned off before binding, so only the designer's four
                // columns, mapped by DataPropertyName, are shown.
                dgvTemplatesNoRep.AutoGenerateColumns = false;
                dgvTemplatesNoRep.DataSource = usuariosT1000;
                dgvTemplatesNoRep.Refresh();

                // RowCount is read after binding, so it equals the list size: 37 users give 37 in
                // the refresh summary.
                _contadorUsuarioRecuperado = dgvTemplatesNoRep.RowCount;
                foreach (UsuarioBio pessoa in usuariosT1000)
                {
                    if (pessoa.Selecionado)
                    {
                        switch (pessoa.IdResultado)
                        {
                            case 1:
                                _contadorComSucesso++;
                                break;
                            case 5:
                                _contadorUsuarioNaoCadastrado++;
                                break;
                        }
                    }
                }
            }
            catch (Exception excecao)
            {
                // On failure the REP is released and the buttons re-enabled; then the "Politica
                // Ui" policy decides between rethrowing and the error dialog.
                EnvironmentHelper.LiberarRep();
                Cursor = Cursors.Default;
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                //get's da mensagem para exibir na mensagemEvent
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Rebinds the database grid to the manager's ListaUsuariosBioNoDb, which
        /// ExportarTemplatesNoRep assigned before the send. Among checked users, IdResultado 1, 5,
        /// 4 and 22 increment _contadorComSucesso, _contadorUsuarioNaoCadastrado,
        /// _contadorUsuarioJaCadastrado and _contadorTemplateInvalido. A null list leaves the grid
        /// as it was.
        /// </summary>
        private void CarregarGridUsuariosDBdaLista()
        {
            try
            {
                SortableBindingList<UsuarioBio> usuariosT1000 = _gerenciadorTemplate.ListaUsuariosBioNoDb;
                if (usuariosT1000 == null) { return; }

                dgvTemplatesNoBd.AutoGenerateColumns = false;
                dgvTemplatesNoBd.DataSource = usuariosT1000;
                dgvTemplatesNoBd.Refresh();

                foreach (UsuarioBio pessoa in usuariosT1000)
                {
                    if (pessoa.Selecionado)
                    {
                        switch (pessoa.IdResultado)
                        {
                            case 1:
                                _contadorComSucesso++;
                                break;
                            case 5:
                                _contadorUsuarioNaoCadastrado++;
                                break;
                            case 4:
                                _contadorUsuarioJaCadastrado++;
                                break;
                            case 22:
                                _contadorTemplateInvalido++;
                                break;
                        }
                    }
                }
            }
            catch (Exception excecao)
            {
                EnvironmentHelper.LiberarRep();
                Cursor = Cursors.Default;
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                //get's da mensagem para exibir na mensagemEvent
                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Queries the templates of this REP's employer with model BIO4000, whatever _modeloBIO
        /// holds, and binds the result straight to the database grid. The wait cursor and status
        /// text cover the query, and the label ends with the success message.
        /// </summary>
        private void CarregarGridUsuariosDoBancoDados()
        {
            try
            {
                lblStatus.Text = Resources.msgCARREGANDO_DIGITAIS_BD;
                Cursor = Cursors.WaitCursor;
                // Repaints now, so the waiting text and cursor appear before the synchronous query
                // below runs on the UI thread.
                Refresh();
                
                TemplateBio templateBio = new TemplateBio();
                dgvTemplatesNoBd.AutoGenerateColumns = false;

                // The employer is looked up from RepId on every call, not cached in a field.
                Empregador empregador = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId, CommandType.Text);

                dgvTemplatesNoBd.DataSource = templateBio.PesquisarTemplatesPorEmpregador(empregador, (int)ModeloBio.BIO4000, CommandType.Text);

                Cursor = Cursors.Default;
                lblStatus.Text = Resources.msgPROCESSO_FINALIZADO_COM_SUCESSO;
                Refresh();
            }
            catch (Exception excecao)
            {
                // On failure the status text is cleared and the buttons re-enabled; the mode is
                // left as it is, and the policy decides between rethrowing and the error dialog.
                EnvironmentHelper.LiberarRep();
                lblStatus.Text = "";
                Cursor = Cursors.Default;
                HabilitarBotoes(true);
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errACONTECU_UM_ERRO_INESPERADO;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Returns true when the chosen grid has at least one row. The buttons use it to refuse an
        /// operation on an empty list before marking the REP as in use.
        /// </summary>
        private bool TemUsuarioNaGrid(TipoGrid grid)
        {
            bool tem = false;

            switch (grid)
            { 
                case TipoGrid.BancoDados:
                    if (dgvTemplatesNoBd.RowCount > 0) { tem = true; }else { tem = false; }
                break;
                case TipoGrid.Rep:
                    if(dgvTemplatesNoRep.RowCount > 0) { tem = true; }else { tem = false; }
                break;
            }

            return tem;
        }

        /// <summary>
        /// For Rep it only checks that rows exist, like TemUsuarioNaGrid; for BancoDados it returns
        /// false.
        /// </summary>
        private bool TemUsuarioSelecionadoNaGrid(TipoGrid grid)
        {
            bool tem = false;

            switch (grid)
            { 
                case TipoGrid.Rep:
                    if (dgvTemplatesNoRep.RowCount > 0) { tem = true; }else { tem = false; }
                break;
                case TipoGrid.BancoDados:
                break;
            }
            return tem;
        }

        /// <summary>
        /// Removes the checked rows of the device grid after a successful delete. The loop runs
        /// from the last row down so that RemoveAt does not shift rows not yet visited: with five
        /// rows and rows 1 and 3 checked, 3 goes first and leaves 0 to 2 in place, then 1 goes.
        /// Cell 0 is the checkbox column, and a null value counts as unchecked.
        /// </summary>
        private void ExcluirUsuarioSelecionadoNaGrid(TipoGrid grid)
        {
            switch (grid)
            { 
                case TipoGrid.Rep:
                    DataGridViewCell celula;
                    DataGridViewCheckBoxCell checkBox;
                    int rows = dgvTemplatesNoRep.Rows.Count;
                    for (int x = rows - 1; x > -1; x--)
                    {
                        celula = dgvTemplatesNoRep.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        if (checkBox.Value != null)
                        {
                            if ((bool)checkBox.Value)
                            {
                                dgvTemplatesNoRep.Rows.RemoveAt(x);
                                _contadorUsuarioExluido++;
                            }
                        }
                    }
                break;
                case TipoGrid.BancoDados:
                break;
            }
        }

        /// <summary>
        /// Checks every row of the chosen grid by writing true into cell 0, the checkbox column
        /// bound to Selecionado, which is the flag the send, receive and delete routines read.
        /// Focus first moves to the other grid, and RefreshEdit after each write makes a cell in
        /// edit mode show the new value.
        /// </summary>
        private void SelecionarTodos(TipoGrid grid)
        {
            int qtdRows = 0;
            DataGridViewCell celula;
            DataGridViewCheckBoxCell checkBox;

            switch (grid)
            { 
                case TipoGrid.BancoDados:
                    dgvTemplatesNoRep.Focus();
                    qtdRows = dgvTemplatesNoBd.Rows.Count;
                    for (int x = 0; x < qtdRows; x++)
                    {
                        celula = dgvTemplatesNoBd.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = true;
                        dgvTemplatesNoBd.RefreshEdit();
                    }
                    dgvTemplatesNoBd.Refresh();
                break;

                case TipoGrid.Rep:
                    dgvTemplatesNoBd.Focus();
                    qtdRows = dgvTemplatesNoRep.Rows.Count;
                    for (int x = 0; x < qtdRows; x++)
                    {
                        celula = dgvTemplatesNoRep.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = true;
                        dgvTemplatesNoRep.RefreshEdit();
                    }
                    dgvTemplatesNoRep.Refresh();
                break;
            }
        }

        /// <summary>
        /// Same as SelecionarTodos but writes false, clearing every checkbox of the chosen grid.
        /// </summary>
        private void DeselecionarTodos(TipoGrid grid)
        {
            int qtdRows = 0;
            DataGridViewCell celula;
            DataGridViewCheckBoxCell checkBox;

            switch (grid)
            { 
                case TipoGrid.BancoDados:
                    dgvTemplatesNoRep.Focus();
                    qtdRows = dgvTemplatesNoBd.Rows.Count;
                    for (int x = 0; x < qtdRows; x++)
                    {
                        celula = dgvTemplatesNoBd.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = false;
                        dgvTemplatesNoBd.RefreshEdit();
                    }
                    dgvTemplatesNoBd.Refresh();
                break;

                case TipoGrid.Rep:
                    dgvTemplatesNoBd.Focus();
                    qtdRows = dgvTemplatesNoRep.Rows.Count;
                    for (int x = 0; x < qtdRows; x++)
                    {
                        celula = dgvTemplatesNoRep.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = false;
                        dgvTemplatesNoRep.RefreshEdit();
                    }
                    dgvTemplatesNoRep.Refresh();
                break;
            }
        }

        /// <summary>
        /// Flips cell 0 of every row in the chosen grid. The value is cast to bool, so a null
        /// checkbox makes the cast throw.
        /// </summary>
        private void InvertirSelecao(TipoGrid grid)
        {
            int qtdRows = 0;
            DataGridViewCell celula;
            DataGridViewCheckBoxCell checkBox;

            switch (grid)
            {
                case TipoGrid.BancoDados:
                    dgvTemplatesNoRep.Focus();
                    qtdRows = dgvTemplatesNoBd.Rows.Count;
                    for (int x = 0; x < qtdRows; x++)
                    {
                        celula = dgvTemplatesNoBd.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = !(bool)checkBox.Value;
                        dgvTemplatesNoBd.RefreshEdit();
                    }
                    dgvTemplatesNoBd.Refresh();
                break;

                case TipoGrid.Rep:
                    dgvTemplatesNoBd.Focus();
                    qtdRows = dgvTemplatesNoRep.Rows.Count;
                    for (int x = 0; x < qtdRows; x++)
                    {
                        celula = dgvTemplatesNoRep.Rows[x].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = !(bool)checkBox.Value;
                        dgvTemplatesNoRep.RefreshEdit();
                    }
                    dgvTemplatesNoRep.Refresh();
                break;
            }
        }
        
        /// <summary>
        /// Método responsável por mostrar o resultado do que for realizado com os usuários e digitais
        /// </summary>
        /// <param name="tipoProcessoTemplates"></param>
        private void MostrarResultado(ProcessoTemplates tipoProcessoTemplates)
        {
            // Builds the title from the finished operation and the detail from resource text plus
            // counters, with lines joined by "\n". For a send with 10 successes, 2 already
            // registered and no invalid templates, the detail is the success text with 10, then
            // the already-registered text with 2. For sends, zero counts are left out; receive,
            // delete and refresh always show their main count.
            string mensagemDetalhe = "";
            string mensagemStatus = "";

            switch (tipoProcessoTemplates)
            {
                case ProcessoTemplates.importar:
                    mensagemStatus = Resources.msgRES_OP_RECEBER_DIGITAIS;
                    mensagemDetalhe = Resources.msgDIGITAIS_REC_SUCESSO + " " + _contadorComSucesso.ToString();
                    if (_contadorUsuarioNaoCadastrado != 0) { mensagemDetalhe = mensagemDetalhe + "\n" + Resources.msgDIGITAIS_NAO_RECEBIDAS + " " + _contadorUsuarioNaoCadastrado.ToString(); }
                    break;
                case ProcessoTemplates.exportar:
                    mensagemStatus = Resources.msgRES_OP_ENVIAR_DIGITAIS;
                    if (_contadorComSucesso != 0) { mensagemDetalhe = Resources.msgDIGITAIS_ENV_SUCESSO + " " + _contadorComSucesso.ToString(); }
                    if (_contadorUsuarioJaCadastrado != 0)
                    {
                        if (mensagemDetalhe == "") { mensagemDetalhe = Resources.msgDIGITAIS_JA_CAD + " " + _contadorUsuarioJaCadastrado.ToString(); }
                        else { mensagemDetalhe = mensagemDetalhe + "\n" + Resources.msgDIGITAIS_JA_CAD + " " + _contadorUsuarioJaCadastrado.ToString(); }
                    }
                    if (_contadorTemplateInvalido != 0) { mensagemDetalhe = mensagemDetalhe + "\n" + Resources.msgDIGITAIS_INVALIDA + " " + _contadorTemplateInvalido.ToString(); }
                    break;
                case ProcessoTemplates.excluir:
                    mensagemStatus = Resources.msgRES_OP_EXCLUIR_DIGITAIS;
                    mensagemDetalhe = Resources.msgDIGITAIS_EXC_SUCESSO + " " + _contadorUsuarioExluido.ToString();
                    break;
                case ProcessoTemplates.recuperar:
                    mensagemStatus = Resources.msgRES_OP_ATUALIZAR_DIGITAIS;
                    mensagemDetalhe = Resources.msgDIGITAIS_ATUALIZ_SUCESSO + " " + _contadorUsuarioRecuperado.ToString();
                    break;
            }

            // The connection is closed and the REP released before the dialog is shown, so the
            // device is free while the user reads the summary.
            _gerenciadorTemplate.EncerrarConexao();
            EnvironmentHelper.LiberarRep();
            frmMensagem mensagemEvent = new frmMensagem();
            
            SetarMensagem(mensagemStatus, mensagemDetalhe, TipoMensagem.Aviso, null);
            
            mensagemEvent.ShowDialog( _mensagem, this);
            
            // After a user-started refresh, the database grid is also reloaded once the dialog
            // closes.
            if (tipoProcessoTemplates == ProcessoTemplates.recuperar)
            { CarregarGridUsuariosDoBancoDados(); }
        }

        /// <summary>
        /// Advances the bar by Maximum divided by totalTemplates using integer division: with
        /// Maximum 5000 and 250 templates, each call adds 20. A totalTemplates of 0 makes the
        /// division throw.
        /// </summary>
        public void IncrementarProgress(int totalTemplates)
        {
            progBar.Increment(Convert.ToInt32(progBar.Maximum / totalTemplates));
        }

        /// <summary>
        /// Deletes the checked users of the database grid synchronously, one
        /// GerenciadorTemplatesBio.ExcluirTemplatesBD call per user with no device connection, then
        /// removes them from the bound list. The bar's Maximum is set to the number of selected
        /// users for the loop, so 4 selected users each returning 1 fill it in four steps; the
        /// original Maximum is restored afterwards.
        /// </summary>
        private void ExcluirTemplatesNoBD()
        {
            bool usuarioSelecionado = false;//VERIFICA SE NENHUM USUARIO FOI SELECIONADO NA GRID
            int progBarValue = progBar.Maximum;
            try
            {
                //LISTA COMPLETA DE USUARIOS NA GRID
                SortableBindingList<UsuarioBio> ListaCompletaDeUsuariosNaGRID = (SortableBindingList<UsuarioBio>)dgvTemplatesNoBd.DataSource;
                // The selected users are gathered into a separate list because removing them from
                // the bound list inside this foreach would alter the collection being enumerated.
                SortableBindingList<UsuarioBio> ListaDeUsuarioQueSeraEnviado = new SortableBindingList<UsuarioBio>();

                //EXTRAIR OS USUARIOS SELECIONADOS E COLOCAR NA LISTA QUE SERÁ EXCLUIDO
                foreach (UsuarioBio pessoa in ListaCompletaDeUsuariosNaGRID)
                {
                    if (pessoa.Selecionado)
                    {
                        usuarioSelecionado = true;
                        ListaDeUsuarioQueSeraEnviado.Add(pessoa);
                    }
                }

                // With nothing checked, the REP is released, a warning is shown and nothing is
                // deleted.
                if (!usuarioSelecionado)//VERIFICAR SE ALGUM USUARIO FOI SELECIONADO
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    
                    telaMsg2.ShowDialog(_mensagem, this);
                    return;
                }
                // OnUpdateLblMsg has no branch for ExcluirBD, so notifications arriving in this
                // mode only go through its first switch.
                _passouParaExportar = true;//Recuperar novamente depois de exportar o template
                _tipoProcessoTemplates = ProcessoTemplates.ExcluirBD; //MARCA COMO EXCLUIR DO BD(5)

                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;
                _msgErro = "";
                lblStatus.Text = Resources.msgAVISO_EXCLUINDO_TEMPLATES;
                HabilitarBotoes(false);//DESABILITA BOTÕES
                Cursor = Cursors.WaitCursor; //ALTERA CURSOR
                progBar.BackColor = Color.Gray;
                progBar.Visible = true; //ATIVA BARRA DE PROGRESSO
                // ConfigTimer(true) also zeroes the bar, so the increments below start from empty.
                ConfigTimer(true);
                Refresh(); //ATUALIZA TELA

                // The selection check above returns when nothing is checked, so the Maximum here
                // is at least 1.
                progBar.Maximum = ListaDeUsuarioQueSeraEnviado.Count;
                //SE SELECIONADO, EXCLUIR DIGITAIS DO BD DE TEMPLATES (BIOMETRIA)
                foreach (UsuarioBio usuario in ListaDeUsuarioQueSeraEnviado)
                {
                    int incrementado = GerenciadorTemplatesBio.ExcluirTemplatesBD(usuario);

                    progBar.Increment(incrementado);
                }
                // Restores the Maximum read at the start, such as 5000, which the device
                // operations divide by.
                progBar.Maximum = progBarValue;
                HabilitarBotoes(true);//HABILITA BOTÕES
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                progBar.Visible = false;//INATIVAR BARRA DE PROGRESSO

                lblStatus.Text = Resources.msgPROCESSO_FINALIZADO_COM_SUCESSO;//INFORMAR STATUS

                // Removes the deleted users from the bound list and assigns it again, so the grid
                // drops those rows without another database query.
                foreach (UsuarioBio Usuario in ListaDeUsuarioQueSeraEnviado)
                {
                    ListaCompletaDeUsuariosNaGRID.Remove(Usuario);
                }
                dgvTemplatesNoBd.DataSource = ListaCompletaDeUsuariosNaGRID;
                Refresh();
            }

            catch (Exception excecao)
            {
                // On failure the REP is released, the controls are restored and the status turns
                // red; then the policy decides between rethrowing and a delete-error dialog. The
                // list-removal step above has not run, so every selected user stays in the grid.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);
                Cursor = Cursors.Arrow;
                progBar.Visible = false;

                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.errACONTECU_UM_ERRO_INESPERADO;
                //MENSAGEM DE EXCEPTION

                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");

                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errEXCLUIR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();
                
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Starts a device read: it sets mode recuperar, shows the connecting text, disables the
        /// buttons and calls IniciarProcesso. The result arrives later through OnUpdateLblMsg,
        /// which reloads the device grid; only failures thrown while starting are handled here.
        /// This method does not show the progress bar.
        /// </summary>
        private void RecuperarTemplatesDoRep()
        {
            _tipoProcessoTemplates = ProcessoTemplates.recuperar; //MARCA COMO RECUPERAR ATUALIZAR(0)

            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblCodErro.Visible = false;
            _msgErro = "";
            lblStatus.Text = Resources.msgABRINDO_CONEXAO;
            // The label is repainted immediately, so the connecting text is visible before
            // IniciarProcesso is called.
            lblStatus.Refresh();
            HabilitarBotoes(false);//DESABILITA BOTÕES
            Cursor = Cursors.WaitCursor; //ALTERA CURSOR
            try
            {
                // The manager is read from _rep again on each start; the event handlers were
                // attached on Load to the instance read then.
                _gerenciadorTemplate = _rep.GerenciadorTemplatesBio;
                _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);//(vai chamar evento para setar o evento de mensagem que vai atualizar o label na medida que for acontecendo)
            }
            catch (SocketException excecao)
            {
                // Socket failures are reported in the monitor area: the status turns red and the
                // error-code label shows a message chosen by ErrorCode. Codes 10060, 10061 and
                // 10058 select the timeout, rejected and interrupted texts (the timeout text is
                // formatted with a line break); any other code gets the generic text.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                //Timeout / Conexão foi rejeitada(foi fechada por terceiro) / ??Conexão foi interrompida
                if (excecao.ErrorCode == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (excecao.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (excecao.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException excecao)
            {
                // Application exceptions are logged under "Politica Erro Tratado" and never
                // rethrown. The dialog title comes from InnerException.Data["mensagem"], so the
                // thrower is expected to wrap an inner exception that carries that key.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                ExceptionPolicy.HandleException(excecao, "Politica Erro Tratado");
                string mensagemStatus = excecao.InnerException.Data["mensagem"].ToString();
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, excecao.Message.ToString(), excecao.InnerException.Message);
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
            catch (Exception excecao)
            {
                // Any other exception gets the same reset; then "Politica Ui" decides whether to
                // rethrow, and otherwise a query-error dialog with the message is shown.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();
                
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);
                
                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Sends the checked database users to the device. The checks run in this order: device
        /// capacity for _modeloBIO, then that something is checked. Only then is the whole database
        /// list handed to the manager as ListaUsuariosBioNoDb and the exportar process started;
        /// completion is handled in OnUpdateLblMsg, which also chains a device refresh.
        /// </summary>
        private void ExportarTemplatesNoRep()
        {
            bool usuarioSelecionado = false;//VERIFICA SE NENHUM USUARIO FOI SELECIONADO NA GRID
            int qtdMaxUsuariosBIO40000 = 0;
            try
            {
                SortableBindingList<UsuarioBio> usuarios = (SortableBindingList<UsuarioBio>)dgvTemplatesNoBd.DataSource;

                //VERIFICAR SE HÁ USUARIOS
                foreach (UsuarioBio pessoa in usuarios)
                {
                    // Stops at the first checked user; the flag ends true only if one was found,
                    // and stays false for an empty list.
                    usuarioSelecionado = pessoa.Selecionado;
                    if (usuarioSelecionado) { break; }
                }

                // A second pass counts every checked user for the capacity check.
                foreach (UsuarioBio pessoa in usuarios)
                {
                    if (pessoa.Selecionado) { qtdMaxUsuariosBIO40000++; }
                }

                // More than 4000 checked users for BIO4000, or more than 100 for BIO100, aborts
                // with a message showing the count and the limit: 150 checked on a BIO100 shows
                // 150 and 100. While the model is still NaoDefinido, no limit applies.
                switch (_modeloBIO)
                { 
                    case (int)ModeloBio.BIO4000:
                        if (qtdMaxUsuariosBIO40000 > 4000)
                        {
                            EnvironmentHelper.LiberarRep();
                            // Environment.NewLine is passed as the third format argument for the
                            // resource text to place.
                            string msgTelaMaxUsers = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdMaxUsuariosBIO40000, 4000, Environment.NewLine);
                            frmMensagem telaMsgMaxUsers = new frmMensagem();
                            SetarMensagem(Text, msgTelaMaxUsers, TipoMensagem.Aviso, null);
                            telaMsgMaxUsers.ShowDialog(_mensagem, this);
                            return;
                        }
                    break;
                    case (int)ModeloBio.BIO100:
                        if (qtdMaxUsuariosBIO40000 > 100)
                        {
                            EnvironmentHelper.LiberarRep();
                            string msgTelaMaxUsers = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdMaxUsuariosBIO40000, 100, Environment.NewLine);
                            frmMensagem telaMsgMaxUsers = new frmMensagem();
                            SetarMensagem(Text, msgTelaMaxUsers, TipoMensagem.Aviso, null);
                            telaMsgMaxUsers.ShowDialog(_mensagem, this);
                            return;
                        }
                    break;
                }

                if (!usuarioSelecionado)//VERIFICAR SE ALGUM USUARIO FOI SELECIONADO
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID_DB;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    telaMsg2.ShowDialog(_mensagem, this);
                    return;
                }
                // Set before the process starts; when the chained refresh finishes, OnUpdateLblMsg
                // reads it to skip a second summary.
                _passouParaExportar = true;//Recuperar novamente depois de exportar o template
                _tipoProcessoTemplates = ProcessoTemplates.exportar; //MARCA COMO ENVIAR(3)
                
                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;
                _msgErro = "";
                lblStatus.Text = Resources.msgABRINDO_CONEXAO;
                HabilitarBotoes(false);//DESABILITA BOTÕES
                Cursor = Cursors.WaitCursor; //ALTERA CURSOR
                progBar.BackColor = Color.Gray;
                progBar.Visible = true; //ATIVA BARRA DE PROGRESSO
                // Starts the timer and zeroes the bar before the process can raise progress
                // events.
                ConfigTimer(true);
                Refresh(); //ATUALIZA TELA
                _gerenciadorTemplate = _rep.GerenciadorTemplatesBio;
                // The full list, checked and unchecked users, is handed to the manager; on success
                // CarregarGridUsuariosDBdaLista binds the grid to ListaUsuariosBioNoDb to read the
                // results back.
                _gerenciadorTemplate.ListaUsuariosBioNoDb = usuarios;
                // Called after the list is assigned and before IniciarProcesso; the receive and
                // delete routines follow the same order with their own loaders.
                _gerenciadorTemplate.CarregarMsgSolicitInclusaoUsuarioBio();
                _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);//(vai chamar evento para setar o evento de mensagem que vai atualizar o label na medida que for acontecendo)
            }
            catch (SocketException excecao)
            {
                // A socket failure while starting gets the same monitor-area report as in
                // RecuperarTemplatesDoRep, and the bar is also hidden and the timer stopped.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                //Timeout / Conexão foi rejeitada(foi fechada por terceiro) / ??Conexão foi interrompida
                if (excecao.ErrorCode == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (excecao.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (excecao.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }

                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException excecao)
            {
                // Application exceptions are logged under "Politica Erro Tratado" without a
                // rethrow, and the dialog title is taken from the inner exception's
                // Data["mensagem"].
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                ExceptionPolicy.HandleException(excecao, "Politica Erro Tratado");
                string mensagemStatus = excecao.InnerException.Data["mensagem"].ToString();
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, excecao.Message.ToString(), excecao.InnerException.Message);
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
            catch (Exception excecao)
            {
                // Any other exception gets the full reset; then "Politica Ui" decides whether to
                // rethrow, and otherwise an error dialog is shown.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                progBar.Visible = false;
                ConfigTimer(false);
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Deletes the checked users from the device. After finding at least one checked row it
        /// sets mode excluir, hands the whole device list to the manager as ListaUsuariosBio and
        /// starts the process. On success OnUpdateLblMsg removes the checked rows from the grid and
        /// reports how many.
        /// </summary>
        private void ExcluirTemplatesNoRep()
        {
            bool usuarioSelecionado = false;//VERIFICA SE NENHUM USUARIO FOI SELECIONADO NA GRID
            try
            {
                // The button only calls this when the device grid has rows, and those rows come
                // from CarregarGridUsuariosRep binding the manager's list.
                SortableBindingList<UsuarioBio> usuarioT1000 = (SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource;

                //VERIFICAR SE HÁ USUARIOS
                foreach (UsuarioBio pessoa in usuarioT1000)
                {
                    usuarioSelecionado = pessoa.Selecionado;
                    if (usuarioSelecionado) { break; }
                }
                if (!usuarioSelecionado)//VERIFICAR SE ALGUM USUARIO FOI SELECIONADO
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    telaMsg2.ShowDialog(_mensagem, this);
                    return;
                }
                // The mode is set only after the selection check, so an empty selection leaves the
                // form idle.
                _tipoProcessoTemplates = ProcessoTemplates.excluir; //MARCA COMO EXCLUIR(1)

                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;
                _msgErro = "";
                lblStatus.Text = Resources.msgABRINDO_CONEXAO;
                Cursor = Cursors.WaitCursor; //ALTERA CURSOR
                HabilitarBotoes(false);//DESABILITA BOTÕES
                progBar.BackColor = Color.Gray;
                progBar.Visible = true; //ATIVA BARRA DE PROGRESSO
                ConfigTimer(true);
                Refresh(); //ATUALIZA TELA
                _gerenciadorTemplate = _rep.GerenciadorTemplatesBio;
                // Checked and unchecked users are handed over alike; the checked state lives in
                // each user's Selecionado.
                _gerenciadorTemplate.ListaUsuariosBio = usuarioT1000;//SETA USUARIOS PARA TRATAR NO PROCESSO DE EXCLUSÃO
                _gerenciadorTemplate.CarregarMsgSolicitExclusaoUsuarioBio();
                _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);//(vai chamar evento para setar o evento de mensagem que vai atualizar o label na medida que for acontecendo)
            }
            catch (SocketException excecao)
            {
                // A socket failure while starting is reported in the monitor area with the message
                // chosen by ErrorCode, as in the other routines.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                //Timeout / Conexão foi rejeitada(foi fechada por terceiro) / ??Conexão foi interrompida
                if (excecao.ErrorCode == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (excecao.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (excecao.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }
                
                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException excecao)
            {
                // Application exceptions are logged under "Politica Erro Tratado"; the dialog
                // title comes from the inner exception's Data["mensagem"].
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                ExceptionPolicy.HandleException(excecao, "Politica Erro Tratado");
                string mensagemStatus = excecao.InnerException.Data["mensagem"].ToString();
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, excecao.Message.ToString(), excecao.InnerException.Message);
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
            catch (Exception excecao)
            {
                // Any other exception: reset, then the policy decides between rethrowing and the
                // error dialog.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();
                
                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }

        }

        /// <summary>
        /// Receives the templates of the checked device users into the database. It sets mode
        /// importar, hands the device list to the manager as ListaUsuariosBio, prepares the request
        /// with CarregarMsgSolicitUsuarioBio and starts it with IniciarProcesso. On success
        /// OnUpdateLblMsg reloads both grids and reports the received and not-received counts.
        /// </summary>
        private void ImportarTemplatesDoRep()
        {
            bool usuarioSelecionado = false;//VERIFICA SE NENHUM USUARIO FOI SELECIONADO NA GRID

            try
            {
                SortableBindingList<UsuarioBio> listaUsuarioT1000 = (SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource;

                //VERIFICAR SE HÁ USUARIOS
                foreach (UsuarioBio pessoa in listaUsuarioT1000)
                {
                    // Same first-checked search as the other routines; it yields false for an
                    // empty list.
                    usuarioSelecionado = pessoa.Selecionado;
                    if (usuarioSelecionado) { break; }
                }

                if (!usuarioSelecionado)//VERIFICAR SE ALGUM USUARIO FOI SELECIONADO
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_SELECIONADO_NA_GRID;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    telaMsg2.ShowDialog(_mensagem, this);
                    return;
                }
                _tipoProcessoTemplates = ProcessoTemplates.importar; //MARCA COMO RECEBER(2)

                lblStatus.ForeColor = grbMonitor.ForeColor;
                lblCodErro.Visible = false;
                _msgErro = "";
                lblStatus.Text = Resources.msgABRINDO_CONEXAO;
                HabilitarBotoes(false);//DESABILITA BOTÕES
                Cursor = Cursors.WaitCursor; //ALTERA CURSOR
                progBar.BackColor = Color.Gray;
                progBar.Visible = true; //ATIVA BARRA DE PROGRESSO
                ConfigTimer(true);
                Refresh(); //ATUALIZA TELA
                _gerenciadorTemplate = _rep.GerenciadorTemplatesBio;
                // The whole device list is passed; the users' Selecionado flags carry the user's
                // choice.
                _gerenciadorTemplate.ListaUsuariosBio = listaUsuarioT1000;//SETA USUARIOS PARA TRATAR NO PROCESSO DE RECEIVE
                _gerenciadorTemplate.CarregarMsgSolicitUsuarioBio();
                _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);//(vai chamar evento para setar o evento de mensagem que vai atualizar o label na medida que for acontecendo)
            }
            catch (SocketException excecao)
            {
                // A socket failure while starting gets the same ErrorCode-based report in the
                // monitor area.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblCodErro.Visible = true;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                //Timeout / Conexão foi rejeitada(foi fechada por terceiro) / ??Conexão foi interrompida
                if (excecao.ErrorCode == 10060)
                {
                    _msgErro = string.Format(Resources.msgERRO_CONEXAO_TIMEOUT, '\n');
                }
                else if (excecao.ErrorCode == 10061)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_REJEITADA;
                }
                else if (excecao.ErrorCode == 10058)
                {
                    _msgErro = Resources.msgERRO_CONEXAO_INTERROMPIDA;
                }
                else
                {
                    _msgErro = Resources.msgERRO_CONEXAO_NAO_AVALIADA;
                }

                lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
            }
            catch (AppBrimenoException excecao)
            {
                // Application exceptions are logged without a rethrow, and the dialog title comes
                // from the inner exception's Data["mensagem"].
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;

                ExceptionPolicy.HandleException(excecao, "Politica Erro Tratado");
                string mensagemStatus = excecao.InnerException.Data["mensagem"].ToString();
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI, excecao.Message.ToString(), excecao.InnerException.Message);
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
            catch (Exception excecao)
            {
                // Any other exception: reset, then the "Politica Ui" policy decides between
                // rethrowing and the error dialog.
                EnvironmentHelper.LiberarRep();
                HabilitarBotoes(true);//HABILITA BOTÕES
                progBar.Visible = false;
                ConfigTimer(false);
                Cursor = Cursors.Arrow;//DEVOLVE O CURSOR
                _tipoProcessoTemplates = ProcessoTemplates.nenhum;
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Resources.msgFALHA_COMUNICACAO;
                bool rethrow = ExceptionPolicy.HandleException(excecao, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }

                string mensagemStatus = Resources.errCONSULTAR;
                string detalheErro = string.Format(Resources.errACONTECEU_ERRO_UI, excecao.Message.ToString());
                frmMensagem mensagemEvent = new frmMensagem();

                SetarMensagem(Text, mensagemStatus, TipoMensagem.Erro, detalheErro);

                mensagemEvent.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Método responsável para retorno do usuário em uma mensagem.
        /// </summary>
        /// <param name="titulo">título da mensagem</param>
        /// <param name="mensagemStatus">mensagem do status.</param>
        /// <param name="TipoMensagem">tipo da mensagem</param>
        /// <param name="detalheErro">mensagem de detalhe do erro.</param>
        private void SetarMensagem(string titulo, string mensagemStatus, TipoMensagem tipoMensagem, string detalheErro)
        {
            // SetarMensagem sets all four fields on every call, so nothing from a previous message
            // carries over. It needs _mensagem to exist, that is, Load has run and closing has not
            // yet set it to null.
            _mensagem.Titulo = titulo;
            _mensagem.MensagemStatus = mensagemStatus;
            _mensagem.TipoMensagem = tipoMensagem;
            _mensagem.DetalheErro = detalheErro;
        }

        /// <summary>
        /// Configuração do timer deste formulário.
        /// </summary>
        /// <param name="isHabilitar">se verdadeiro o timer é habilitado e a barra de progresso é zerada</param>
        private void ConfigTimer(bool isHabilitar)
        {
            // Enabling also resets the bar to 0, so each operation starts empty; disabling leaves
            // the bar's value as it is.
            if (isHabilitar)
            {
                timerProgressBar.Enabled = isHabilitar;
                progBar.Value = 0;
                progBar.Minimum = 0;
            }
            else
            {
                timerProgressBar.Enabled = isHabilitar;
            }
        }
        /// <summary>
        /// Enables or disables the five action buttons together; Sair and both grids stay usable
        /// while an operation runs.
        /// </summary>
        private void HabilitarBotoes(bool habilitado)
        {
            btnExcluirTemplate.Enabled = habilitado;
            btnRecuperar.Enabled = habilitado;
            btnImportarTemplate.Enabled = habilitado;
            btnExportarTemplate.Enabled = habilitado;
            btnExcluirBD.Enabled = habilitado;
        }
        /// <summary>
        /// Runs on Load: it creates _mensagem, clears the monitor area and takes the manager from
        /// _rep. It must run before InicializarEventosGerenciadorTemplate, which subscribes to that
        /// manager.
        /// </summary>
        private void InitializarClasses()
        {
            _mensagem = new Mensagem();
            lblStatus.Text = "";
            lblStatus.ForeColor = grbMonitor.ForeColor;
            lblCodErro.Visible = false;
            _msgErro = "";
            _gerenciadorTemplate = _rep.GerenciadorTemplatesBio;
        }
        /// <summary>
        /// Subscribes the three handlers to the manager read in InitializarClasses; the message and
        /// progress handlers marshal their work onto the UI thread.
        /// </summary>
        private void InicializarEventosGerenciadorTemplate()
        {
            //gerenciadorTemplate
            _gerenciadorTemplate.OnNotificarParaUsuario += gerenciadorTemplate_OnNotificarParaUsuario;
            //gerenciadorTemplate
            _gerenciadorTemplate.OnNotificarProgressBar += gerenciadorTemplate_OnNotificarProgressBar;
            //MODELO BIO
            _gerenciadorTemplate.OnNotificarModeloBIO += _gerenciadorTemplate_OnNotificarModeloBIO;
        }

        /// <summary>
        /// Verificador de template 3030 inválido
        /// </summary>
        public void VerificaTemplate3030()
        {
            // Runs on Shown, on the UI thread, for this REP's employer: every BIO100 template is
            // deleted, and each one whose IdBiometria has no BIO4000 template is first converted
            // and inserted. For example, with BIO100 ids 7 and 9 and BIO4000 ids 9 and 9, the
            // second 9 goes to ExcluirTemplateIdBiometricoDuplicado, 7 is converted and inserted,
            // and BIO100 rows 7 and 9 are deleted. The buttons stay disabled while it runs.
            lblStatus.Text = Resources.msgAGUARDE_INICIALIZANDO_BIO;
            lblStatus.Refresh();
            HabilitarBotoes(false);
            Refresh();

            // Holds BIO4000 templates keyed by IdBiometria; it is used to detect repeated ids and
            // to skip conversion where a BIO4000 template already exists.
            Dictionary<long, TemplatesBio> template = new Dictionary<long, TemplatesBio>();
            TemplateBio templateBio = new TemplateBio();

            Empregador empregador = _rep.Empregador.PesquisarEmpregadorDeUmREP(_rep.RepId, CommandType.Text);

            SortableBindingList<UsuarioBio> templatesBio = templateBio.PesquisarTemplatesPorEmpregador(empregador, (int)ModeloBio.BIO100, CommandType.Text);
            SortableBindingList<UsuarioBio> templatesTemp = templateBio.PesquisarTemplatesPorEmpregador(empregador, (int)ModeloBio.BIO4000, CommandType.Text);
            
            // The first occurrence of each id is kept in the dictionary, and every later one with
            // the same id is passed to ExcluirTemplateIdBiometricoDuplicado.
            foreach (UsuarioBio item in templatesTemp)
            {
                if (template.ContainsKey(item.IdBiometria) == false)
                {
                    TemplatesBio NotExistTTemp = new TemplatesBio();
                    NotExistTTemp.EmpregadorID = item.EmpregadorID;
                    NotExistTTemp.IdBiometrico = item.IdBiometria;
                    NotExistTTemp.Senha = item.Senha;
                    NotExistTTemp.Template1 = item.Template1;
                    NotExistTTemp.Template2 = item.Template2;
                    NotExistTTemp.TipoTemplate = item.TipoTemplate;
                    template.Add(NotExistTTemp.IdBiometrico, NotExistTTemp);
                }
                else
                {
                    templateBio.ExcluirTemplateIdBiometricoDuplicado(item.IdBiometria);
                }
            }

            List<TemplatesBio> TemplateBioList = new List<TemplatesBio>();
            List<TemplatesBio> TemplateTempList = new List<TemplatesBio>();

            // With no BIO100 templates, nothing is inserted or deleted.
            if (templatesBio.Count > 0)
            {
                foreach (UsuarioBio item in templatesBio)
                {
                    // TemplateTempList collects every BIO100 template, typed explicitly as BIO100,
                    // for deletion; TemplateBioList collects only the converted ones.
                    TemplatesBio NotExistTBio = new TemplatesBio();
                    TemplatesBio NotExistTTemp = new TemplatesBio();

                    NotExistTBio.EmpregadorID = item.EmpregadorID;
                    NotExistTBio.IdBiometrico = item.IdBiometria;
                    NotExistTBio.Senha = item.Senha;
                    NotExistTBio.Template1 = item.Template1;
                    NotExistTBio.Template2 = item.Template2;
                    NotExistTBio.TipoTemplate = (int)ModeloBio.BIO100;
                    TemplateTempList.Add(NotExistTBio);

                    if (template.ContainsKey(NotExistTBio.IdBiometrico) == false)
                    {
                        // The fresh TemplatesBio created above is replaced by the object that
                        // BSP_BI.ConverteTemp3030para2030 returns.
                        NotExistTTemp = BSP_BI.ConverteTemp3030para2030(NotExistTBio);
                        TemplateBioList.Add(NotExistTTemp);
                    }
                }
                // The insert runs before the delete, so if the insert throws, the BIO100 rows
                // remain.
                templateBio.InserirTemplatesBio(TemplateBioList);
                templateBio.ExcluirTemplates(TemplateTempList);
            }
            
            // Clears the status text and re-enables the buttons once conversion and cleanup are
            // done.
            lblStatus.Text = "";
            lblStatus.Refresh();
            HabilitarBotoes(true);
        }

        #endregion

        #region Eventos
        private void btnSair_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which ends the connection and releases the REP.
            Close();
        }

        private void frmManutencaoTemplates_Load(object sender, EventArgs e)
        {
            // Restores the saved layout, then initialises the fields before attaching events;
            // Shown follows Load and also uses _rep.
            Interface.RecuperarLayout(this);
            
            _tipoProcessoTemplates = ProcessoTemplates.nenhum;
            InitializarClasses();
            InicializarEventosGerenciadorTemplate();
        }

        private void frmManutencaoTemplates_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the manager connection, clears _rep.GerenciadorTemplatesBio and _mensagem, and
            // releases the REP. This runs for every kind of close, including the window's close
            // button.
            if(_gerenciadorTemplate != null)
            { _gerenciadorTemplate.EncerrarConexao(); }
            _gerenciadorTemplate = null;
            _rep.GerenciadorTemplatesBio = null;
            _mensagem = null;
            EnvironmentHelper.LiberarRep();
        }

        /// <summary>
        /// The device buttons share one pattern: do nothing when the REP is already in use, refuse
        /// an empty grid with a warning, and otherwise mark the REP in use and start the operation.
        /// The cursor reset runs when the start method returns; completion is reported later
        /// through OnUpdateLblMsg.
        /// </summary>
        private void btnExcluirTemplate_Click(object sender, EventArgs e)
        {
            //VERIFICAR SE REP >> EST"A EM USO? (S)
            if (!EnvironmentHelper.VerificarRepEmUso(_rep.RepId))
            {
                if (TemUsuarioNaGrid(TipoGrid.Rep))
                {
                    // The mark is set only after the grid check, so the empty-grid branch never
                    // leaves the REP marked.
                    EnvironmentHelper.SetarRepEmUso(_rep.RepId); 
                    ExcluirTemplatesNoRep();
                    Cursor = Cursors.Arrow;
                }
                else
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_NA_GRID;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    telaMsg2.ShowDialog(_mensagem, this);
                }
            }
        }

        private void btnImportarTemplate_Click(object sender, EventArgs e)
        {
            //VERIFICAR SE REP >> EST"A EM USO? (S)
            if (!EnvironmentHelper.VerificarRepEmUso(_rep.RepId))
            {
                if (TemUsuarioNaGrid(TipoGrid.Rep))
                {
                    EnvironmentHelper.SetarRepEmUso(_rep.RepId);
                    ImportarTemplatesDoRep();
                    Cursor = Cursors.Arrow;
                }
                else
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_NA_GRID;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    telaMsg2.ShowDialog(_mensagem, this);
                }
            } 
        }

        private void btnRecuperar_Click(object sender, EventArgs e)
        {
            //VERIFICAR SE REP >> EST"A EM USO? (S)
            if (!EnvironmentHelper.VerificarRepEmUso(_rep.RepId))
            {
                EnvironmentHelper.SetarRepEmUso(_rep.RepId); 
                // A user-started refresh clears the flag, so its completion shows the summary and
                // reloads the database grid.
                _passouParaExportar = false;
                RecuperarTemplatesDoRep();
                Cursor = Cursors.Arrow;
            }
        }

        private void btnExportarTemplate_Click(object sender, EventArgs e)
        {
            //VERIFICAR SE REP >> EST"A EM USO? (S)
            if (!EnvironmentHelper.VerificarRepEmUso(_rep.RepId))
            {
                // Sending requires rows in the database grid, not in the device grid.
                if (TemUsuarioNaGrid(TipoGrid.BancoDados))
                {
                    EnvironmentHelper.SetarRepEmUso(_rep.RepId); 
                    ExportarTemplatesNoRep();
                    Cursor = Cursors.Arrow;
                }
                else
                {
                    EnvironmentHelper.LiberarRep();
                    string msgTela = Resources.msgNAO_HA_USUARIOS_NA_GRID_DB;
                    frmMensagem telaMsg2 = new frmMensagem();
                    SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                    telaMsg2.ShowDialog(_mensagem, this);
                }
            }
        }

        /// <summary>
        /// Toggles the checkbox on a click in the device grid; null counts as unchecked, so the
        /// first click checks it. Header clicks (index -1) are ignored. Clicks on text columns fail
        /// the cast to DataGridViewCheckBoxCell and are swallowed by the empty catch, so only the
        /// checkbox column reacts.
        /// </summary>
        private void dgvTemplatesNoT1000_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                try
                {
                    DataGridViewCell celula = dgvTemplatesNoRep.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    DataGridViewCheckBoxCell checkBox = (DataGridViewCheckBoxCell)celula;
                    if (checkBox.Value == null)
                    { checkBox.Value = true; }
                    else
                    { checkBox.Value = !(bool)checkBox.Value; }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Device-grid context-menu entries; each acts only when the grid has rows.
        /// </summary>
        private void selecionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0){ SelecionarTodos(TipoGrid.Rep); }
        }

        private void deselecionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0){ DeselecionarTodos(TipoGrid.Rep); }
        }

        private void invertirSeleçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0){ InvertirSelecao(TipoGrid.Rep); }
        }

        /// <summary>
        /// The same entries for the database grid.
        /// </summary>
        private void selecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0) { SelecionarTodos(TipoGrid.BancoDados); }
        }

        private void deselecionarTodosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0) { DeselecionarTodos(TipoGrid.BancoDados); }
        }

        private void invertirSeleçãoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0) { InvertirSelecao(TipoGrid.BancoDados); }
        }

        private void timerProgressBar_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables the context menu only when the grid has rows, so the selection commands are
        /// greyed out on an empty list.
        /// </summary>
        private void dgvTemplatesNoT1000_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgvTemplatesNoRep.RowCount > 0) { contextMenuGridT1000.Enabled = true; }
            else { contextMenuGridT1000.Enabled = false; }
        }

        private void dgvTemplatesNoBd_MouseDown(object sender, MouseEventArgs e)
        {
            if (dgvTemplatesNoBd.RowCount > 0) { contextMenuGridBancoDados.Enabled = true; }
            else { contextMenuGridBancoDados.Enabled = false; }
        }

        /// <summary>
        /// Shows the stored _msgErro as a warning dialog; the designer starts this link hidden.
        /// </summary>
        private void linklblSaibaMais_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EnvironmentHelper.LiberarRep();
            string msgTela = _msgErro;
            frmMensagem telaMsg2 = new frmMensagem();
            SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
            telaMsg2.ShowDialog(_mensagem, this);
        }

        /// <summary>
        /// Reloads the database grid only once the device model is known; while _modeloBIO is still
        /// 0 (NaoDefinido), a two-line warning appears instead. The designer starts this button
        /// hidden.
        /// </summary>
        private void btnAtualizarGridDB_Click(object sender, EventArgs e)
        {
            //Só procura o tamplate quando o modelo for conhecido
            if (_modeloBIO == (int)ModeloBio.NaoDefinido)
            {
                EnvironmentHelper.LiberarRep();
                frmMensagem telaMsg2 = new frmMensagem();
                string msgTela = Resources.msgMODELO_BIO_NAO_IDENTIFICADO_L1 + Environment.NewLine + Resources.msgMODELO_BIO_NAO_IDENTIFICADO_L2;
                SetarMensagem(Text, msgTela, TipoMensagem.Aviso, string.Empty);
                telaMsg2.ShowDialog(_mensagem, this);
                return;
            }

            CarregarGridUsuariosDoBancoDados();
        }

        /// <summary>
        /// F1 opens help; KeyPreview is set in the designer, so the form receives the key whichever
        /// control has focus.
        /// </summary>
        private void frmManutencaoTemplates_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                HelpClass.MostrarHelp(this);
            }
        }

        /// <summary>
        /// Deleting from the database needs no device, so unlike the device buttons this neither
        /// checks nor sets the in-use mark.
        /// </summary>
        private void btnExcluirBD_Click(object sender, EventArgs e)
        {
            if (TemUsuarioNaGrid(TipoGrid.BancoDados))
            {
                ExcluirTemplatesNoBD();
                Cursor = Cursors.Arrow;
            }
            else
            {
                EnvironmentHelper.LiberarRep();
                string msgTela = Resources.msgNAO_HA_USUARIOS_NA_GRID_DB;
                frmMensagem telaMsg2 = new frmMensagem();
                SetarMensagem(Text, msgTela, TipoMensagem.Aviso, null);
                telaMsg2.ShowDialog(_mensagem, this);
            }

        }
        /// <summary>
        /// Shown runs after Load, so _rep and the manager are set before the template conversion
        /// starts, and the window is already visible while it runs.
        /// </summary>
        private void frmManutencaoTemplates_Shown(object sender, EventArgs e)
        {
            VerificaTemplate3030();
        }
        private void selecionarNãoEnviadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoBd.Rows.Count > 0) { SelecionarNaoEnviadosBD(); }
        }
        /// <summary>
        /// Checks each database-grid row whose IdBiometria is absent from the manager's device
        /// list; other rows keep their current state. Row i is expected to show usuariosBd[i].
        /// Every database user is compared with every device user, so 500 against 500 costs up to
        /// 250000 comparisons. Nothing happens while either list is null.
        /// </summary>
        private void SelecionarNaoEnviadosBD()
        {
            SortableBindingList<UsuarioBio> usuariosBd = new SortableBindingList<UsuarioBio>();
            SortableBindingList<UsuarioBio> usuariosT1000 = new SortableBindingList<UsuarioBio>();

            usuariosT1000 = _gerenciadorTemplate.ListaUsuariosBio;
            usuariosBd = (SortableBindingList<UsuarioBio>)dgvTemplatesNoBd.DataSource;
             if (usuariosBd != null && usuariosT1000 != null)
             {
                 dgvTemplatesNoRep.Focus();
                 DataGridViewCell celula;
                 DataGridViewCheckBoxCell checkBox;
                 for (int i = 0; i < usuariosBd.Count; i++)
                 {
                     bool podeSelecionar = false;
                     UsuarioBio UsuarioBanco = new UsuarioBio();
                     UsuarioBanco = usuariosBd[i];

                     foreach (UsuarioBio usuarioT1000 in usuariosT1000)
                     {
                         if (UsuarioBanco.IdBiometria == usuarioT1000.IdBiometria)
                         {
                             podeSelecionar = true;
                             break;
                         }                        
                     }
                     if (!podeSelecionar)
                     {
                         celula = dgvTemplatesNoBd.Rows[i].Cells[0];
                         checkBox = (DataGridViewCheckBoxCell)celula;
                         checkBox.Value = true;
                         dgvTemplatesNoBd.RefreshEdit();
                     }
                 }
                 dgvTemplatesNoBd.Refresh();
             }
        }
        private void selecionarNãoEnviadosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgvTemplatesNoRep.Rows.Count > 0) { SelecionarNaoEnviadosRep(); }
        }
        /// <summary>
        /// Mirror of SelecionarNaoEnviadosBD for the device grid. Here usuariosT1000 holds the
        /// device grid's list and usuariosRep holds the database grid's list, and each device row
        /// whose IdBiometria has no database match is checked, with row i expected to show
        /// usuariosT1000[i].
        /// </summary>
        private void SelecionarNaoEnviadosRep()
        {
            SortableBindingList<UsuarioBio> usuariosRep = new SortableBindingList<UsuarioBio>();
            SortableBindingList<UsuarioBio> usuariosT1000 = new SortableBindingList<UsuarioBio>();

            usuariosT1000 = (SortableBindingList<UsuarioBio>)dgvTemplatesNoRep.DataSource;
            usuariosRep = (SortableBindingList<UsuarioBio>)dgvTemplatesNoBd.DataSource;
            if (usuariosRep != null && usuariosT1000 != null)
            {
                dgvTemplatesNoBd.Focus();
                DataGridViewCell celula;
                DataGridViewCheckBoxCell checkBox;
                for (int i = 0; i < usuariosT1000.Count; i++)
                {
                    bool podeSelecionar = false;
                    UsuarioBio UsuarioT1000 = new UsuarioBio();
                    UsuarioT1000 = usuariosT1000[i];

                    foreach (UsuarioBio usuarioBanco in usuariosRep)
                    {
                        if (UsuarioT1000.IdBiometria == usuarioBanco.IdBiometria)
                        {
                            podeSelecionar = true;
                            break;
                        }
                    }
                    if (!podeSelecionar)
                    {
                        celula = dgvTemplatesNoRep.Rows[i].Cells[0];
                        checkBox = (DataGridViewCheckBoxCell)celula;
                        checkBox.Value = true;
                        dgvTemplatesNoRep.RefreshEdit();
                    }
                }
                dgvTemplatesNoRep.Refresh();
            }
        }
        #endregion
    }
}
