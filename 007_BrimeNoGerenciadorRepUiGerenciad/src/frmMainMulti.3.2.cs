/*
 * Main-window handlers for the import menus, the automatic-collection settings dialog and timer
 * setup, plus the callbacks that keep employer, employee, REP and file lists in step with
 * background work. InicializarClasses starts several one-shot System.Timers timers and subscribes
 * to static events from the collection, printer-status, MeldaLix and AFD components. Those events
 * record heartbeat times in _dtWatchDogColeta and _dtWatchDogImpressoras, and the watchdog timer
 * reads them. UI changes from other threads are posted with BeginInvoke. The shared fields
 * _empregadorId, _listaEmpregado, _listaRep and _mensagem connect the query methods, the grid
 * fillers and the frmMensagem dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Entidade.Enum;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Ferramentas.Delegates;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Ponto.Biometria.Vcl;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.Ponto.Comunicacao.Vcl;
using BrimeNo.Ponto.Comunicacao.Vcl.Entidades;
using System.IO;
using System.Management;
using System.IO.Ports;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.FormsEnhanced;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.Framework.Comunicacao;
using BrimeNo.Framework.Core;
using BrimeNo.Framework.Seguranca.Entidade;
using System.Timers;
using BrimeNo.MeldaLix;
using BrimeNo.MeldaLix.Entidades;
using System.Runtime.Remoting;
using Empregador = BrimeNo.GerenciadorRep.Bi.Entidade.Empregador;
using Empregado = BrimeNo.GerenciadorRep.Bi.Entidade.Empregado;
using Dica = BrimeNo.GerenciadorRep.Bi.Entidade.Dica;
using ColetaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {

        #region  Métodos

        /// <summary>
        /// Opens the employee-file import for the selected employer. The timers are paused around
        /// the modal dialog and turned back on at the end, even when the privilege check fails.
        /// </summary>
        private void importarArquivoDeEmpregadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            // Privilege check for importing; if it fails, nothing is shown and only the timers are
            // resumed.
            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.Importar))
            {
                var frmMsg = new frmMensagem();

                // An empty employer combo means no employer exists, so the user gets a warning
                // instead of the dialog.
                if (cboMainEmpregador.Items.Count > 0)
                {
                    var frmImportaEmpregados = new frmImportaEmpregados();
                    frmImportaEmpregados.ShowDialog(this, ((Empregador)cboMainEmpregador.SelectedItem));
                    // After the dialog closes, the employee list is queried again, the grid is
                    // refilled from it, and the multi-manager layer is told the employees changed.
                    // The list query has to run before PreencherGridEmpregados so the grid shows
                    // the new rows.
                    AtualizarListaEmpregado();
                    PreencherGridEmpregados();
                    BrimeNo.GerenciadorRep.Bi.Dominio.MultiGerenciadorBI.AtualizaEmpregado();
                }
                else
                {
                    var msgImportacao = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO;
                    frmMsg = new frmMensagem();
                    // SetarMensagem fills the shared _mensagem, and the dialog below shows it.
                    SetarMensagem(Text, msgImportacao, TipoMensagem.Aviso);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// Opens the fingerprint import dialog, paused and gated the same way as the employee
        /// import.
        /// </summary>
        private void importarDigitaisDeProdutosBrimenoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.Importar))
            {
                var frmMsg = new frmMensagem();

                if (cboMainEmpregador.Items.Count > 0)
                {
                    // The outer check already guarantees at least one employer, so this branch
                    // passes the selected employer to the dialog.
                    if (cboMainEmpregador.Items.Count > 0)
                    {
                        frmImportacaoDigitais _frmImportacaoDigitais = new frmImportacaoDigitais();
                        _frmImportacaoDigitais.ShowDialog(((Empregador)cboMainEmpregador.SelectedItem));
                    }
                    else
                    {
                        frmImportacaoDigitais _frmImportacaoDigitais = new frmImportacaoDigitais();
                        _frmImportacaoDigitais.ShowDialog();
                    }
                }

                else
                {
                    var msgImportacao = Resources.msgCADASTRAR_PELOS_MENOS_UM_EMPREGADOR_IMPORTACAO;
                    frmMsg = new frmMensagem();
                    SetarMensagem(Text, msgImportacao, TipoMensagem.Aviso);
                    frmMsg.ShowDialog(_mensagem, this);
                }
            }

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// Opens the collection-schedule dialog, then reads the saved settings again to set the
        /// status icon.
        /// </summary>
        private void subMnColetaAuto_Click(object sender, EventArgs e)
        {
            HabilitarTimersFrmMain(false);

            if (GerenciarPrivilegioAcessoMenu((int)Privilegio.Importar))
            {
                var frm = new frmColetaCadastro();
                frm.ShowDialog(this);
            }

            // This reload runs even when the privilege check above fails, so the icon always
            // matches the stored settings.
            var _coleta = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();
            // The icon is visible when either the automatic or the scheduled collection flag is
            // set. It is hidden only when both are false.
            picColetaAuto.Visible = _coleta.ColetaAutoHabilitada || _coleta.ColetaProgHabilitada;

            HabilitarTimersFrmMain(true);
        }

        /// <summary>
        /// Creates the form's helper objects, wires timers and static event handlers, and starts
        /// the periodic work. Each handler is attached before its timer is started, so the first
        /// Elapsed is never missed.
        /// </summary>
        private void InicializarClasses()
        {
            // Eight slots are allocated, but no PictureBox is created here, so every entry starts
            // as null.
            _pic = new PictureBox[8];
            _mensagem = new Mensagem();

            timerColeta.Elapsed += new System.Timers.ElapsedEventHandler(timerColeta_Elapsed);
            // With AutoReset false the timer fires once per Start and then Enabled turns false. It
            // runs again only when code calls Start again. The watchdog uses this Enabled state to
            // tell whether a collection cycle is in progress.
            timerColeta.AutoReset = false;
            timerColeta.Start();
            // The stalled-collection timer is wired but not started here.
            timerColetaTravada.Elapsed += new System.Timers.ElapsedEventHandler(timerColetaTravada_Elapsed);
            timerColetaTravada.AutoReset = false;
            ColetaAutomatica.OnNotificarInicioColeta += new EventHandler<NotificarInicioColetaEventArgs>(ColetaAutomatica_OnNotificarInicioColeta);
            ColetaAutomatica.OnNotificarFimDeColeta += new EventHandler<EventArgs>(ColetaAutomatica_OnNotificarFimDeColeta);
            ColetaAutomatica.OnNotificarColetaParcial += new EventHandler<NotificarLstColetaEventArgs>(ColetaAutomatica_OnNotificarColetaParcial);

            BWorkerArquivosAFD.DoWork += new DoWorkEventHandler(BWorkerArquivosAFD_DoWork);
            // Lets the AFD file worker be cancelled. DoWork is the only handler attached here.
            BWorkerArquivosAFD.WorkerSupportsCancellation = true;

            timerStatusImpressoras.Elapsed += new System.Timers.ElapsedEventHandler(timerStatusImpressoras_Elapsed);
            timerStatusImpressoras.AutoReset = false;
            timerStatusImpressoras.Start();
            timerStatusImpressorasTravada.Elapsed += new System.Timers.ElapsedEventHandler(timerStatusImpressorasTravada_Elapsed);
            // The printer stall timer repeats once started, unlike the other timers wired here,
            // and it is not started in this method.
            timerStatusImpressorasTravada.AutoReset = true;

            timerWatchDog.Elapsed += new System.Timers.ElapsedEventHandler(timerWatchDog_Elapsed);
            // The watchdog repeats on its own interval and checks the other timers on each tick.
            timerWatchDog.AutoReset = true;
            timerWatchDog.Start();

            // Printer status arrives through two static events. The BD one also updates the
            // printer heartbeat.
            StatusImpressoras.OnNotificarLstStatusImpressora += new EventHandler<NotificarLstStatusImpressoraEventArgs>(StatusImpressoras_OnNotificarLstStatusImpressora);
            StatusImpressoras.OnNotificarStatusImpressoraBD += new EventHandler<NotificarLstStatusImpressoraEventArgs>(StatusImpressoras_OnNotificarStatusImpressoraBD);

            timerSenior.Elapsed += new System.Timers.ElapsedEventHandler(timerSenior_Elapsed);
            timerSenior.AutoReset = false;
            timerSenior.Start();

            // MeldaLix events are initialised before this form subscribes to the
            // GerenciadorMeldaLix notifications below.
            BrimeNo.MeldaLix.MeldaLix.InicializarEventos();

            // Seta métodos para retorno ao servidor
            BrimeNo.MeldaLix.GerenciadorMeldaLix.FinalizouAtualizacao += new EventHandler<EventArgs>(frmMainMulti_FinalizouAtualizacao);
            BrimeNo.MeldaLix.GerenciadorMeldaLix.OnNotificaGravacaoEmpregados += new EventHandler<OnNotificaGravacaoEmpregadosEventArgs>(GerenciadorMeldaLix_OnNotificaGravacaoEmpregados);

            timerMultiGerenciador.Elapsed += new System.Timers.ElapsedEventHandler(timerMultiGerenciador_Elapsed);
            timerMultiGerenciador.AutoReset = false;
            timerMultiGerenciador.Start();

            // Fetches the multi-manager instance. The return value is not kept.
            MultiGerenciadorBI.RecuperaInstancia();

            // The AFD collection start and the REP-finished events mark a REP as in use or
            // released and refresh the collection heartbeat.
            GerenciadorColetaAFD.OnNotificarInicioColeta += new EventHandler<NotificarParaUsuarioEventArgs>(GerenciadorColetaAFD_OnNotificarInicioColeta);
            ColetaAutomatica.OnNotificarColetaRepEncerrada += new EventHandler<NotificarParaUsuarioEventArgs>(ColetaAutomatica_OnNotificarColetaRepEncerrada);
        }

        /// <summary>
        /// Handles the printer status read from the database. It stamps the printer heartbeat for
        /// the watchdog, even when the timers are paused.
        /// </summary>
        private void StatusImpressoras_OnNotificarStatusImpressoraBD(object sender, NotificarLstStatusImpressoraEventArgs e)
        {
            _dtWatchDogImpressoras = DateTime.Now;

            // While the timers are paused, the grid is not updated and the printer timer is not
            // restarted.
            if (_timersHabilitados)
            {
                // The event can arrive off the UI thread. In that case the grid update is posted
                // with BeginInvoke and runs later on the UI thread.
                if (dgvImpressorasRep.InvokeRequired)
                {
                    var invoke = new object[] { e.LstResultado };
                    dgvImpressorasRep.BeginInvoke(new UpdateGridImpressorasCallback(AtualizaGridImpressorasRep), invoke);
                }
                else
                {
                    AtualizaGridImpressorasRep(e.LstResultado);
                }

                // timerStatusImpressoras is one-shot, so it starts again only after a paper check
                // reports that it finished. Without this restart, printer polling would stop until
                // the watchdog steps in.
                if (e.VerificacaoPapelFinalizada)
                {
                    _verificacaoPapelFinalizada = true;
                    timerStatusImpressoras.Start();
                }
                else
                {
                    this._verificacaoPapelFinalizada = false;
                }
            }
        }

        /// <summary>
        /// Watchdog tick. It restarts all timers when a collection cycle or a printer cycle has
        /// given no heartbeat for too long. Each restart pauses the timers, waits 5 seconds,
        /// resumes them, resets the heartbeat, and writes a numbered line to the log file one
        /// folder above the current directory.
        /// </summary>
        private void timerWatchDog_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            // timerColeta disabled while the timers are enabled means a one-shot collection tick
            // fired and has not been restarted, which is the case watched here.
            if (_timersHabilitados && !timerColeta.Enabled)
            {
                // Uses the Minutes component of the elapsed span. For example, a last heartbeat 3
                // min 10 s ago gives 3, which is greater than 2, so the restart runs. A heartbeat
                // 1 min 59 s ago gives 1 and nothing happens.
                if ((DateTime.Now.Subtract(_dtWatchDogColeta).Minutes) > 2)
                {
                    try
                    {
                        HabilitarTimersFrmMain(false);
                    }
                    catch (Exception)
                    {
                        timerColeta.Enabled = true;
                        timerStatusImpressoras.Enabled = true;
                        System.IO.File.AppendAllText(@"..\Log_GerInnerRep.txt", DateTime.Now.ToShortDateString() + "  " + DateTime.Now.ToLongTimeString() + " : " + 1 + Environment.NewLine, Encoding.Default);

                    }
                    // This sleep blocks the watchdog's thread for 5 seconds between stopping and
                    // starting the timers.
                    System.Threading.Thread.Sleep(5000);
                    try
                    {
                        HabilitarTimersFrmMain(true);
                    }
                    catch (Exception)
                    {
                        timerColeta.Enabled = true;
                        timerStatusImpressoras.Enabled = true;
                        System.IO.File.AppendAllText(@"..\Log_GerInnerRep.txt", DateTime.Now.ToShortDateString() + "  " + DateTime.Now.ToLongTimeString() + " : " + 2 + Environment.NewLine, Encoding.Default);
                    }

                    // Resetting the heartbeat keeps the next tick from restarting again at once.
                    // Code 3 marks a completed collection restart.
                    _dtWatchDogColeta = DateTime.Now;
                    System.IO.File.AppendAllText(@"..\Log_GerInnerRep.txt", System.DateTime.Now.ToShortDateString() + "  " + System.DateTime.Now.ToLongTimeString() + " : " + 3 + Environment.NewLine, Encoding.Default);

                }
            }

            // The printer check runs only when collection is idle (its timer is enabled) and the
            // one-shot printer timer has fired but was not restarted.
            if (_timersHabilitados && timerColeta.Enabled && !timerStatusImpressoras.Enabled)
            {
                if ((DateTime.Now.Subtract(_dtWatchDogImpressoras).Minutes) > 2)
                {

                    try
                    {
                        HabilitarTimersFrmMain(false);
                    }
                    catch (Exception)
                    {
                        timerColeta.Enabled = true;
                        timerStatusImpressoras.Enabled = true;
                        System.IO.File.AppendAllText(@"..\Log_GerInnerRep.txt", DateTime.Now.ToShortDateString() + "  " + DateTime.Now.ToLongTimeString() + " : " + 1 + Environment.NewLine, Encoding.Default);

                    }
                    System.Threading.Thread.Sleep(5000);
                    try
                    {
                        HabilitarTimersFrmMain(true);
                    }
                    catch (Exception)
                    {
                        timerColeta.Enabled = true;
                        timerStatusImpressoras.Enabled = true;
                        System.IO.File.AppendAllText(@"..\Log_GerInnerRep.txt", DateTime.Now.ToShortDateString() + "  " + DateTime.Now.ToLongTimeString() + " : " + 2 + Environment.NewLine, Encoding.Default);
                    }

                    _dtWatchDogImpressoras = DateTime.Now;

                    // Same restart as above. Code 4 marks a completed printer restart.
                    System.IO.File.AppendAllText(@"..\Log_GerInnerRep.txt", System.DateTime.Now.ToShortDateString() + "  " + System.DateTime.Now.ToLongTimeString() + " : " + 4 + Environment.NewLine, Encoding.Default);
                }
            }
        }

        /// <summary>
        /// A REP finished collecting: it is released for other use, and the collection heartbeat is
        /// refreshed.
        /// </summary>
        private void ColetaAutomatica_OnNotificarColetaRepEncerrada(object sender, NotificarParaUsuarioEventArgs e) 
        { 
            EnvironmentHelper.LiberarRep(); 
            _dtWatchDogColeta = DateTime.Now; 
        }

        /// <summary>
        /// Collection started on a REP: that REP id is marked in use, and the heartbeat is
        /// refreshed so the watchdog does not restart the cycle.
        /// </summary>
        private void GerenciadorColetaAFD_OnNotificarInicioColeta(object sender, NotificarParaUsuarioEventArgs e)
        {
            EnvironmentHelper.SetarRepEmUso(e.RepId);
            _dtWatchDogColeta = DateTime.Now;
        }

        /// <summary>
        /// Raised by GerenciadorMeldaLix when an update finishes. It reloads the employer combo and
        /// the REP grid.
        /// </summary>
        void frmMainMulti_FinalizouAtualizacao(object sender, EventArgs e)
        {
            AtualizaEmpregadorComCallback();
        }

        /// <summary>
        /// Atualiza o TabEmpregador com Callback caso a sincronização senior tenha sido utilizada
        /// </summary>
        private void AtualizaEmpregadorComCallback()
        {
            // Off the UI thread, the combo reload is queued before the REP grid fill. On the UI
            // thread, the grid fill runs first and the combo reload second.
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new AtualizaComboEmpregadorCallback(this.CarregarComboEmpregador), new object[] { });
                    this.BeginInvoke(new AtualizaGridRepCallback(this.PreencherGridRep), new object[] { });
                }
                catch (Exception)
                {
                    //caso o form estiver fechando a tela não atualiza
                }
            }
            else
            {
                this.PreencherGridRep();
                this.CarregarComboEmpregador();
            }
        }

        /// <summary>
        /// Atualiza Label e Grid de empregados com Callback caso a sincronização Senior tenha sido utilizada
        /// </summary>
        void GerenciadorMeldaLix_OnNotificaGravacaoEmpregados(object sender, OnNotificaGravacaoEmpregadosEventArgs e)
        {
            if (lblAtualizandoUsuarios.InvokeRequired)
            {
                try
                {
                    var invoke = new object[] { e };
                    this.BeginInvoke(new AtualizaLabelAtualizacaoCallback(this.AtualizaLabelEmpregados), invoke);
                }
                catch (Exception)
                {
                    //caso o form estiver fechando a tela não atualiza
                }
            }
            else
            {
                this.AtualizaLabelEmpregados(e);
            }

            // Runs after the label update is queued or done. It is not gated by Finalizado, so
            // every progress event triggers a list query and a grid fill.
            AtualizaGridEmpregadoComCallback();
        }

        /// <summary>
        ///  Atualiza grid de empregados com Callback
        /// </summary>
        private void AtualizaGridEmpregadoComCallback()
        {
            // The employee list query and the grid fill are both posted to the UI thread, in that
            // order.
            if (dgvListaAcesso.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new MethodInvoker(this.AtualizarListaEmpregado));
                    this.BeginInvoke(new AtualizaGridCallback(this.PreencherGridEmpregados), new object[] { });
                }
                catch (Exception)
                {
                    //caso o form estiver fechando a tela não atualiza
                }
            }
            else
            {
                // On the UI thread the grid is refilled from the current _listaEmpregado without
                // querying again.
                this.PreencherGridEmpregados();
            }
        }

        /// <summary>
        ///  Atualiza grid de rep com Callback
        /// </summary>
        private void AtualizaGridRepComCallback()
        {
            // From another thread, the REP query runs on the calling thread, and only the grid
            // fill is posted to the UI thread. On the UI thread, only the grid is refilled from
            // the existing _listaRep.
            if (dgvRep.InvokeRequired)
            {
                this.AtualizarListaRep();
                try
                {
                    this.BeginInvoke(new AtualizaGridCallback(this.PreencherGridRep), new object[] { });
                }
                catch (Exception)
                {
                    //caso o form estiver fechando a tela não atualiza
                }
            }
            else
            {
                this.PreencherGridRep();
            }
        }

        /// <summary>
        ///  Atualiza grid de arquivos com Callback
        /// </summary>
        private void AtualizaGridArquivoComCallback()
        {
            // Same split as the REP version: AtualizarListaArquivo runs on the calling thread, and
            // PreencherGridArquivo is posted to the UI thread.
            if (dgvArquivo.InvokeRequired)
            {
                this.AtualizarListaArquivo();
                try
                {
                    this.BeginInvoke(new AtualizaGridCallback(this.PreencherGridArquivo), new object[] { });
                }
                catch (Exception)
                {
                    //caso o form estiver fechando a tela não atualiza
                }
            }
            else
            {
                this.PreencherGridArquivo();
            }
        }

        /// <summary>
        /// Atualiza Label com a quantidade de empregados que serão importados pelo cargaDePessoas
        /// </summary>
        /// <param name="e">quantidade de empregados que serão importados</param>
        private void AtualizaLabelEmpregados(OnNotificaGravacaoEmpregadosEventArgs e)
        {
            // The label stays visible after the final message and is not hidden here.
            this.lblAtualizandoUsuarios.Visible = true;

            // For example, a partial event with QtdRegistros 120 shows "Aguarde 120 registros
            // atualizados". The final event with 350 shows "Foram atualizados 350 registros".
            if (!e.Finalizado)
            {
                this.lblAtualizandoUsuarios.Text = "Aguarde " + e.QtdRegistros + " registros atualizados";
            }
            else
            {
                this.lblAtualizandoUsuarios.Text = "Foram atualizados " + e.QtdRegistros + " registros";
            }
        }

        /// <summary>
        /// Atribui ícones para as colunas de alterar e excluir no dgvListaAcesso(grid de empregado)
        /// </summary>
        private void SetarImagensGrid()
        {
            // Image 0 of imgGeral becomes the edit icon and image 1 the delete icon. Both images
            // must be Bitmaps, otherwise the casts throw.
            _icoAlterar = Icon.FromHandle(((Bitmap)imgGeral.Images[0]).GetHicon());
            _icoExcluir = Icon.FromHandle(((Bitmap)imgGeral.Images[1]).GetHicon());
        }

        /// <summary>
        /// Obtém as dicas, caso ocorra mensagem de erro, exibe através do frmMensagem
        /// </summary>
        private void InicializarDicas()
        {
            // The tip index starts at 1, not 0.
            this._indexDicas = 1;

            try
            {
                // Four tips are loaded in this order: 1, 4, 6, 5.
                _lstDicas = new List<Dica>();
                _lstDicas.Add(new Dica { Descricao = Resources.msgDICA_1 });
                _lstDicas.Add(new Dica { Descricao = Resources.msgDICA_4 });
                _lstDicas.Add(new Dica { Descricao = Resources.msgDICA_6 });
                _lstDicas.Add(new Dica { Descricao = Resources.msgDICA_5 });
            }
            catch (AppBrimenoException ex)
            {
                // Handled application errors go through the "Politica Erro Tratado" policy. The
                // dialog text uses the "mensagem" entry in the inner exception's Data, so that
                // entry must exist.
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                // For other exceptions the "Politica Ui" policy decides: if it asks for a rethrow,
                // the original exception propagates. Otherwise an error dialog is shown.
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Reloads the employer combo from the database and keeps the previous selection when that
        /// employer still exists.
        /// </summary>
        private void CarregarComboEmpregador()
        {
            SortableBindingList<Empregador> _lstEmpregador = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador().PesquisarEmpregadoresComAssociados(CommandType.Text);

            Empregador _empAux = null;

            // The current selection is saved before Clear, because clearing drops it.
            if (cboMainEmpregador.Items.Count > 0)
            {
                _empAux = (Empregador)cboMainEmpregador.SelectedItem;
            }

            cboMainEmpregador.Items.Clear();

            foreach (var emp in _lstEmpregador)
            {
                cboMainEmpregador.Items.Add(emp);
            }

            if (cboMainEmpregador.Items.Count > 0)
            {
                if (_empAux != null)
                {
                    // Matches by EmpregadorId, not by reference, because the list holds new
                    // objects. For example, a previous id of 7 and new items with ids 3, 7, 9
                    // select index 1. If id 7 is gone, index 0 is selected.
                    int index = 0;
                    bool achou = false;
                    foreach (Empregador emp in cboMainEmpregador.Items)
                    {
                        if (emp.EmpregadorId == _empAux.EmpregadorId)
                        {
                            cboMainEmpregador.SelectedIndex = index;
                            achou = true;
                            break;
                        }
                        index++;
                    }
                    if (!achou) cboMainEmpregador.SelectedIndex = 0;
                }
                else
                {
                    cboMainEmpregador.SelectedIndex = 0;
                }
            }
            else
            {
                // With no employers left, the employer data shown on screen and the cached file,
                // employee and REP lists are emptied. Each list is cleared only if it was already
                // created.
                LimparTodosDadosEmpregador();

                if (_listaArquivo != null)
                {
                    _listaArquivo.Clear();
                }
                if (_listaEmpregado != null)
                {
                    _listaEmpregado.Clear();
                }
                if (_listaRep != null)
                {
                    _listaRep.Clear();
                }

            }
        }

        /// <summary>
        /// Verifica se o total de empregados atingiu 5000, se a condição for verdadeira informa no formulário frmMensagem, caso contrário retorna falso
        /// </summary>
        /// <returns></returns>
        private bool ExcedeuLimiteEmpregado()
        {
            int total = 0;

            try
            {
                var _empregadoEnt = new Empregado();
                var _empregadoDominio = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                _empregadoEnt.EmpregadorId = _empregadorId;
                total = _empregadoDominio.PesquisarQuantidadeEmpregadoPorEmpregador(_empregadoEnt, CommandType.Text);

                if (total >= 5000)
                {
                    var msgConsulta = Resources.msgAVISO_EXCEDEU_O_LIMITE_USUARIO;
                    var frmMsg = new frmMensagem();
                    SetarMensagem(Text, msgConsulta, TipoMensagem.Aviso);
                    frmMsg.ShowDialog(_mensagem, this);
                    return true;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }

            return false;
        }

        /// <summary>
        /// Loads the employees of the employer in _empregadorId into _listaEmpregado.
        /// QtdEmpregadosGrid changes only when the result is not null, so a null result keeps the
        /// previous count.
        /// </summary>
        private void AtualizarListaEmpregado()
        {
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado _empregadoDominio = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                _listaEmpregado = _empregadoDominio.PesquisarEmpregadosPorEmpregador(_empregadorId, CommandType.Text);
                if (_listaEmpregado != null)
                {
                    QtdEmpregadosGrid = _listaEmpregado.Count;
                }
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }

        /// <summary>
        /// Exclui empregados
        /// </summary>
        /// <returns>Verdadeiro caso tenha excluído mais de um empregado, caso contrário retorna falso</returns>
        private bool ExcluirEmpregado()
        {
            int qtdReg = 0;
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado _empregadoDom = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                qtdReg = _empregadoDom.ExcluirEmpregadoPorEmpregador(_empregadoEnt, CommandType.Text);
                
            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                var msgConsulta = Resources.errEXCLUIR;
                var msgErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;
                var msgConsulta = Resources.errEXCLUIR;
                var msgErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }

            if (qtdReg > 0) return true;
            return false;
        }

        /// <summary>
        /// Loads the REPs of the employer in _empregadorId into _listaRep. A null result is stored
        /// as is. The early return ends the method because it is already the last statement in the
        /// try.
        /// </summary>
        private void AtualizarListaRep()
        {
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _tipoTerminalDominio = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                _listaRep = _tipoTerminalDominio.PesquisarRepPorEmpregador(_empregadorId, CommandType.Text);
                if (_listaRep == null) return;

            }
            catch (AppBrimenoException ex)
            {
                ExceptionPolicy.HandleException(ex, "Politica Erro Tratado");
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_ERRO, ex.InnerException.Data["mensagem"].ToString(), ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
            catch (Exception ex)
            {
                var reThrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (reThrow) throw;
                var msgConsulta = Resources.errCONSULTAR;
                var msgErro = string.Format(Resources.errACONTECEU_UM_ERRO_1, ex.Message.ToString());
                var frmMsg = new frmMensagem();
                SetarMensagem(Text, msgConsulta, TipoMensagem.Erro, msgErro);
                frmMsg.ShowDialog(_mensagem, this);
            }
        }
        #endregion
    }
}
