/*
 * Runs the background cycle of the multi-REP main window. System.Timers timers poll for automatic
 * collection, for printer paper status and for forwarding events over the Senior link. Events
 * raised by the collection and printer-status engines fill the grids and re-arm those timers. A
 * tick that starts a collection leaves timerColeta stopped until the end-of-collection event
 * starts it again, and the paper and stall handlers read timerColeta.Enabled to tell whether a
 * collection is running. Two stall timers restart a stuck collection or status check,
 * _timersHabilitados gates the timer and notification handlers, and handlers off the UI thread
 * reach the grids through BeginInvoke.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using Framework.Core;
using System.ComponentModel;
using System.Drawing;
using Framework.Core.exceptionHandler;
using Framework.Seguranca;
using Framework.Seguranca.Bi.Entidade;
using Framework.Seguranca.Bi.Dominio;
using System.Media;
using System.Data.Common;
using System.Timers;
using System.Threading;
using BrimeNo.GerenciadorRep.Bi.Dominio.DataBaseConfiguration;
using BrimeNo.MeldaLix;
using BrimeNo.SeniorEntity;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : Form
    {
        #region Propriedades

        public int QtdEmpregadosGrid
        {
            set { _qtdEmpregadosGrid = value; }
            get { return _qtdEmpregadosGrid; }
        }

        /// <summary>
        /// Exposes the queue of resource events that timerSenior_Elapsed drains into MeldaLix; the
        /// setter swaps the whole list, so the next tick drains whichever list was assigned last.
        /// </summary>
        public List<ResourceEvent> lstResourceEvent
        {
            set { _lstResourceEvent = value; }
            get { return _lstResourceEvent; }
        }

        #endregion

        #region Declarações de Classe

        /// <summary>
        /// Collection settings, reloaded through PesquisarColetaAutomatica on every collection and
        /// printer-status tick, so stored configuration changes take effect without reopening the
        /// form.
        /// </summary>
        BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica _coletaAutomatica = new BrimeNo.GerenciadorRep.Bi.Entidade.ColetaAutomatica();
        /// <summary>
        /// When false, the timer and notification handlers skip their gated work and do not re-arm
        /// their timers, which halts the polling cycle until the flag is set again.
        /// </summary>
        bool _timersHabilitados = true;

        int _empregadorId;

        /// <summary>
        /// Watchdog timestamps refreshed whenever the collection or printer engines report
        /// progress; they start at construction time so a freshly opened form does not look
        /// stalled.
        /// </summary>
        DateTime _dtWatchDogColeta = DateTime.Now;
        DateTime _dtWatchDogImpressoras = DateTime.Now;

        List<ResourceEvent> _lstResourceEvent = new List<ResourceEvent>();
        /// <summary>
        /// The Senior, collection and watchdog timers tick every 10000 ms, the printer-status timer
        /// every 5000 ms; timerColetaTravada gets its interval from each collection-start event and
        /// 60000 ms on its later rechecks.
        /// </summary>
        System.Timers.Timer timerSenior = new System.Timers.Timer(10000);
        System.Timers.Timer timerColeta = new System.Timers.Timer(10000);
        System.Timers.Timer timerColetaTravada = new System.Timers.Timer();
        System.Timers.Timer timerStatusImpressoras = new System.Timers.Timer(5000);
        /// <summary>
        /// Fires 300000 ms (5 minutes) after the last printer-status tick reset it, which is how a
        /// hung paper verification is detected.
        /// </summary>
        System.Timers.Timer timerStatusImpressorasTravada = new System.Timers.Timer(300000);
        System.Timers.Timer timerWatchDog = new System.Timers.Timer(10000); // configurado para 10 segundos

        /// <summary>
        /// Exports the AFD file of each REP in the background after a collection ends.
        /// </summary>
        BackgroundWorker BWorkerArquivosAFD = new BackgroundWorker();

        System.Drawing.Icon _icoExcluir;
        System.Drawing.Icon _icoAlterar;

        public bool _temOperador;
        private Mensagem _mensagem;

        /// <summary>
        /// Starting at DateTime.MinValue makes the first paper check and first collection eligible
        /// at once, whereas the two Now-initialised fields below hold off notification and update
        /// maintenance for the first minute.
        /// </summary>
        DateTime dtUltimaVerifStatusPapel = DateTime.MinValue;
        DateTime _dtUltimaColeta = DateTime.MinValue;
        DateTime _dtUltimoEnvioSN = DateTime.Now;
        DateTime _dtUltimaVerifiAtualizaRep = DateTime.Now;
        System.Timers.Timer timerMultiGerenciador = new System.Timers.Timer(5000);

        PictureBox[] _pic;
        int _indexDicas;
        List<Dica> _lstDicas;

        private Empregado _empregadoEnt;
        SortableBindingList<Empregado> _listaEmpregado;
        private BrimeNo.GerenciadorRep.Bi.Entidade.RepBase _repEnt;
        SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.RepBase> _listaRep;
        private BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete _arquivoEnt;
        SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.ArquivoBilhete> _listaArquivo;
        private bool _verificacaoPapelFinalizada;
        private int _qtdEmpregadosGrid;

        SortableBindingList<GrupoRep> _listaGrupos;
        /// <summary>
        /// Maps a group id to its position in cboGrupo, including the blank entry under id 0;
        /// rebuilt by AtualizaComboGrupoRep.
        /// </summary>
        Dictionary<int, int> dicIndexGrupo = new Dictionary<int, int>();

        /// <summary>
        /// Group id whose combo entry AtualizaComboGrupoRep reselects after rebuilding the list.
        /// </summary>
        int _GrupoPapel;

        /// <summary>
        /// Holds the complete printer status list from the latest notification, set before the grid
        /// is bound and filtered.
        /// </summary>
        List<ResultadoStatusImpressora> _lstImpressorasCompleta = new List<ResultadoStatusImpressora>();
        private List<ResultadoStatusImpressora> _lstImpressorasFiltrada = new List<ResultadoStatusImpressora>();

        #endregion

        #region Controles

        private IContainer components;
        private MenuStrip mnuPrincipal;
        private ToolStripMenuItem mnCadastro;
        private ToolStripMenuItem subMnEmpregador;
        private ToolStripMenuItem subMnOperadores;
        private ToolStripMenuItem subMnAlterarSenha;
        private ToolStripMenuItem mnFerramentas;
        private ToolStripMenuItem subMnExportar;
        private ToolStripMenuItem subMnRecuperar;
        private ToolStripMenuItem mnConfiguracoes;
        private ToolStripMenuItem subMnHorarioDeVerao;
        private ToolStripMenuItem subMnLayout;
        private ToolStripMenuItem subMnBranco;
        private ToolStripMenuItem subMnPreto;
        private ToolStripMenuItem subMnAzul;
        private ToolStripMenuItem mnAjuda;
        private ToolStripMenuItem subMnSobre;
        private ToolStripMenuItem mnSair;
        private Panel panelMain;
        private BrimeNo.Framework.Controles.FlatTabControl.FlatTabControl tabConfiguracao;
        private TabPage tabGeral;
        private GroupBox grbInformacoes;
        private Label txtInformativo02;
        private Label txtInformativo01;
        private LinkLabel linkBrimeNo;
        private Label lblTitulo02;
        private TextBox linha02;
        private PictureBox picLogo;
        private Label lblTitulo03;
        private TextBox linha03;
        private GroupBox grpIdentificacao;
        private Label lblUtilizeAtalhos;
        private Label lblTitulo01;
        private TextBox linha01;
        private PictureBox picEnviarConfiguracoes;
        private PictureBox picColetarDados;
        private PictureBox picRelogio;
        private Label lblColetar;
        private Label lblEnviarConfiguracoes;
        private Label lblRelogio;
        private Label lblInfUltColeta;
        private Label lblInfIp;
        private Label lblInfTerminal;
        private Label lblInfLocal;
        private TabPage tabControleAcesso;
        private Label lblAviso;
        private Label lblEnviarConfiguracoesBis;
        private PictureBox picAviso;
        private TextBox linhaControleAcesso;
        private Label lblTituloControleAcesso;
        private GroupBox grbListaAcesso;
        private DataGridView dgvListaAcesso;
        private DataGridViewTextBoxColumn colIdListaAcesso;
        private DataGridViewTextBoxColumn colNomeListaAcesso;
        private DataGridViewTextBoxColumn colCartaoListaAcesso;
        private DataGridViewTextBoxColumn colNomeExibicaoListaAcesso;
        private DataGridViewTextBoxColumn colPisListaAcesso;
        private DataGridViewImageColumn colAlterarListaAcesso;
        private DataGridViewImageColumn colExcluirListaAcesso;
        private Button btnIncluirListaAcesso;
        private TabPage tabBiometria;
        private Label lblAviso4;
        private Label lblEnviarConfiguracoesBis4;
        private PictureBox picAviso4;
        private TextBox linhaBio;
        private Label lblTituloBio;
        private Label lblMainEmpregador;
        private ComboBox cboMainEmpregador;
        private GroupBox grbEmpregador;
        private Label lblTxtRazaoSocial;
        private Label lblTxtCnpj;
        private Label lblTxtCei;
        private Label lblCei;
        private Label lblCnpj;
        private Label lblRazaoSocial;
        private GroupBox grbBackupDigitais;
        private Button btnBackupDigitais;
        private TabPage tabRep;
        private TextBox linhaRep;
        private Label lblTituloRep;
        private GroupBox grbRep;
        private DataGridView dgvRep;
        private PictureBox picAviso1;
        private ImageList imgGeral;
        private Button btnIncluirRep;
        private Label lblAviso1;
        private Label lblEnviarConfiguracoesBis1;
        private TabPage tabArquivo;
        private Label lblTituloArquivo;
        private GroupBox grbArquivo;
        private DataGridView dgvArquivo;
        private TextBox linhaArquivo;
        private Button btnIncluirArquivo;
        private PictureBox picAviso2;
        private Label lblEnviarConfiguracoesBis2;
        private Label lblAviso2;
        private ToolStripMenuItem subMnNivelSeguranca;
        private DataGridViewTextBoxColumn colIdRep;
        private DataGridViewTextBoxColumn colDescricao;
        private DataGridViewTextBoxColumn colEnderecoIp;
        private DataGridViewTextBoxColumn colModelo;
        private DataGridViewTextBoxColumn serial;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private ToolStripMenuItem importarArquivoDeEmpregadosToolStripMenuItem;
        private ToolStripMenuItem subMnColetaAuto;
        private Button btnPesquisarEmpregado;
        private TabPage tbpPapel;
        private GroupBox gbImpressorasRep;
        private DataGridView dgvImpressorasRep;
        private TabPage tbpColetaAuto;
        private GroupBox gbColetaAuto;
        private DataGridView dgvColetaAuto;
        private ToolStripMenuItem cadastroDígitaisHamsterToolStripMenuItem;
        private NotifyIcon notificacaoPapel;
        private NotifyIcon notificacaoGerenciadorREP;
        private Label lblConteudoAFD2;
        private Label lblConteudoAFD1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn InicioColeta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn FimColeta;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn ComArquivo;
        private PictureBox picColetaAuto;
        private Label lblColetaAutoHabilitada;
        private Button btnConfigColeta;
        private ToolStripMenuItem configurarBackupDeBaseDeDadosToolStripMenuItem;
        private Label lblEmpregador;
        private Label lblEmpregadorDesc;
        private ToolStripMenuItem importarDigitaisDeProdutosBrimenoToolStripMenuItem;
        private ToolStripMenuItem ajudaToolStripMenuItem;
        private ToolStripMenuItem seniorToolStripMenuItem;
        private Label lblAtualizandoUsuarios;
        private Label lblTotUsuarios;
        private ToolStripMenuItem configurarSqlServerToolStripMenuItem;
        private ToolStripMenuItem migrarBaseAccessParaSqlServerToolStripMenuItem;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewTextBoxColumn colCaminho;
        private DataGridViewTextBoxColumn colFormato;
        private DataGridViewTextBoxColumn Conteúdo;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private ToolStripMenuItem configuraçõesDeRedeAvançadasRepToolStripMenuItem;
        private Label lblObsArquivos;
        private GroupBox gbLegendaPlus1iPapel;
        private Label lblPlusComPapel;
        private Panel pnPlusComPapel;
        private Label label1;
        private Panel panel1;
        private Label label4;
        private Panel panel4;
        private GroupBox gbLegendaPlus2iPapel;
        private GroupBox gbLegendaRepPapel;
        private Label label3;
        private Panel panel3;
        private Label label6;
        private Label label7;
        private Panel panel6;
        private Panel panel7;
        private ToolStripMenuItem gruposToolStripMenuItem;
        private ToolStripMenuItem empregadoXGrupoToolStripMenuItem;
        private GroupBox grbFiltroPapel;
        private ComboBox cboGrupo;
        private Label lblFiltroGrupo;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn StatusImpressora1;
        private DataGridViewTextBoxColumn StatusImpressora2;
        private DataGridViewTextBoxColumn DataVerificacao;
        private DataGridViewTextBoxColumn StatusImp1;
        private DataGridViewTextBoxColumn StatusImp2;
        private DataGridViewTextBoxColumn GrupoRepId;

        #endregion

        #region Construtores

        public frmMainMulti() {
            InitializeComponent();
        }

        /// <summary>
        /// Both constructors build the designer controls first; this one also stores whether an
        /// operator is present in the public _temOperador field.
        /// </summary>
        public frmMainMulti(bool temOperador)
        {
            InitializeComponent();

            _temOperador = temOperador;
        }

        #endregion

        #region Eventos de Tela

        #region Timers



        private void timerSenior_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_timersHabilitados)
            {
                // Re-arming comes first so the Senior cycle keeps running even through the early
                // return taken when automatic event sending is off.
                timerSenior.Start();
                // With automatic sending disabled the Senior client is disconnected, and any error
                // from that is swallowed so the tick still ends normally.
                if (!(GerenciadorMeldaLix.GetInstance().ConfigSenior.EnvioAutomaticoEventos)) {
                    try
                    {
                        GerenciadorMeldaLix.GetInstance().ClientSenior.Desconectar();
                    }
                    catch (Exception) { }
					return;
				}
                // Connection upkeep runs on every tick where sending is enabled, before any queued
                // events are passed on.
                MeldaLix.MeldaLix.ManterConexao();

                #region Envio de Eventos

                // Queued events are handed over only while no collection is running and MeldaLix
                // is not already sending resource status or access events; otherwise they wait for
                // a later tick. Clearing after the copy makes each event be added once.
                if (_lstResourceEvent.Count > 0 && timerColeta.Enabled && !MeldaLix.MeldaLix.EnviandoResourceStatus && !MeldaLix.MeldaLix.EnviandoAccessEvents)
                {
                    foreach (ResourceEvent evento in _lstResourceEvent)
                        MeldaLix.MeldaLix.AdicionarResourceEvent(evento);

                    _lstResourceEvent.Clear();
                    MeldaLix.MeldaLix.NotificarEventoPapel();                    
                }

                DateTime dateAtual = DateTime.Now;

                // The else-if makes the two maintenance steps exclusive per tick. Example: with
                // both timestamps over a minute old, this tick calls ManterNotificacoes, and the
                // next 10-second tick, finding notifications fresh, calls ManterAtualizacoes.
                if (dateAtual.Subtract(_dtUltimoEnvioSN).TotalMinutes > 1 && timerColeta.Enabled && !MeldaLix.MeldaLix.EnviandoResourceStatus && !MeldaLix.MeldaLix.EnviandoAccessEvents)
                {
                    _dtUltimoEnvioSN = DateTime.Now;
                    MeldaLix.MeldaLix.ManterNotificacoes();
				}
                else if (DateTime.Now.Subtract(_dtUltimaVerifiAtualizaRep).TotalMinutes > 1 && timerColeta.Enabled && !MeldaLix.MeldaLix.EnviandoConfiguracoesReps) {
                    _dtUltimaVerifiAtualizaRep = DateTime.Now;
                    MeldaLix.MeldaLix.ManterAtualizacoes();
                }
                #endregion
            }
        }

        public void timerColeta_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_timersHabilitados)
            {
                // Settings are read again on every tick so enabling or disabling collection is
                // picked up without a restart.
                _coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                if (_coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada)
                {
                    if (!GerenciadorMeldaLix.EnviandoConfigsReps) // Verifica reps enviando para Senior.
                    {
                        // A collection may start only after second 20 of the minute and more than
                        // one minute after the previous start, or at once if the clock reads
                        // earlier than that start. Example: last start 10:00:30; a tick at
                        // 10:01:15 waits (second 15), one at 10:01:35 starts (second 35, 1.08
                        // minutes).
                        if ((DateTime.Now.Second > 20 && DateTime.Now.Subtract(_dtUltimaColeta).TotalMinutes > 1) || (DateTime.Now < _dtUltimaColeta))
                        {
                            _dtUltimaColeta = DateTime.Now;

                            // Any paper status check in progress is aborted before collecting.
                            StatusImpressoras.AbortarVerificacaoStatus();

                            // When VerificarTipoColeta returns true the timer stays stopped;
                            // ColetaAutomatica_OnNotificarFimDeColeta restarts it, and that
                            // stopped state is what the paper and stall handlers treat as a
                            // collection in progress.
                            if (!BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.VerificarTipoColeta(_coletaAutomatica))
                            {
                                timerColeta.Start();
                            }
							return;
						}
					}
				}

                
				// Each path that does not start a collection re-arms the timer, including when
				// collection is disabled or configurations are being sent to Senior.
				timerColeta.Start();
			}
		}

        private void timerStatusImpressoras_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The watchdog time is refreshed even while timers are disabled.
            _dtWatchDogImpressoras = DateTime.Now;
            if (_timersHabilitados)
            {
                // Stop followed by Start restarts the 5-minute countdown, so the stall handler
                // fires only if these ticks stop recurring.
                timerStatusImpressorasTravada.Stop();
                timerStatusImpressorasTravada.Start();

                _coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                // When collection is permitted, paper is checked only while no collection runs; if
                // the check is skipped this timer is not re-armed here, and the end-of-collection
                // handler starts it again.
                if (BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PermissaoColeta())
                {
                    // Se nao estiver rodando a coleta...
                    if (timerColeta.Enabled)
                    {
                        VerificaPapel();
                    }
                }
                else
                {
                    // Verifica se é hora de atualizar os status do papel
                    VerificaPapel();
                }   
            }

        }

        private void VerificaPapel()
        {
            DateTime data = DateTime.Now;

            // A check runs when the last one is over a minute old, or, if the clock reads earlier
            // than the last check, only in the first 15 seconds of a minute; a backwards clock
            // makes the elapsed minutes negative, so the first test alone would never pass.
            // Otherwise the timer is simply re-armed.
            if (((data.Subtract(dtUltimaVerifStatusPapel).TotalMinutes) > 1) || ((DateTime.Now < dtUltimaVerifStatusPapel) && (DateTime.Now.Second < 15)))
            {
                // After launching a check the timer is left stopped; the status notification
                // restarts it once verification reports finished, or the 5-minute stall timer
                // does.
                StatusImpressoras.VericarStatusPapel();
                dtUltimaVerifStatusPapel = DateTime.Now;
            }
            else
            {
                timerStatusImpressoras.Start();
            }
        }

        private void timerColetaTravada_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_timersHabilitados)
            {
                // Se a coleta travar (não atualizar o campo DtHrUltimaLeitura em RepDesabilitado por um período de 60 segundos)
                // elas são reiniciadas.
                if (!timerColeta.Enabled)
                {
                    // If the collection is running and VerificarColetaTravada reports it stuck,
                    // all timers are switched off and back on; if it is not stuck, the check
                    // repeats every 60000 ms. When timerColeta is already enabled the collection
                    // has ended and this timer is not re-armed.
                    if (BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.VerificarColetaTravada())
                    {
                        // Aborta a coleta e as verificações de status e retorna seu estado padrão
                        HabilitarTimersFrmMain(false);
                        HabilitarTimersFrmMain(true);
                    }
                    else
                    {
                        timerColetaTravada.Interval = 60000;
                        timerColetaTravada.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Fires when no printer-status tick has occurred for 5 minutes; aborting the verification
        /// and starting the status timer resumes polling, and the next status tick re-arms this
        /// timer in turn.
        /// </summary>
        private void timerStatusImpressorasTravada_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_timersHabilitados) {
                // Se a validação do status das impressoras travar, a validação
                // será reiniciada.
                StatusImpressoras.AbortarVerificacaoStatus();
                timerStatusImpressoras.Start();
            }
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread, loading all REPs through a RepBarras instance and
        /// exporting one AFD file per REP in order. An exception while loading or exporting ends
        /// the loop, so the REPs after the failing one are not exported in that run.
        /// </summary>
        private void BWorkerArquivosAFD_DoWork(object sender, DoWorkEventArgs e)
        {
            try 
            {
                List<BrimeNo.GerenciadorRep.Bi.Entidade.RepBase> lstReps;
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBase baseRep = new RepBarras();

                lstReps = baseRep.PesquisarReps();

                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase rep in lstReps)
                {
                    ArquivoAFD.ExportarAFDporREP(rep);
                }
            }
            catch (Exception)
            {
                BWorkerArquivosAFD.CancelAsync();
            }
        }

        #region Eventos Coleta Auto

        /// <summary>
        /// Arms the stall timer with the interval the collection engine supplies and records
        /// progress for the watchdog.
        /// </summary>
        private void ColetaAutomatica_OnNotificarInicioColeta(object sender, NotificarInicioColetaEventArgs e)
        {
            if (_timersHabilitados)
            {
                try
                {
                    _dtWatchDogColeta = DateTime.Now;
                    timerColetaTravada.Interval = e.Intervalo;
                    timerColetaTravada.Start();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
		}

        void ColetaAutomatica_OnNotificarFimDeColeta(object sender, EventArgs e)
        {
            if (_timersHabilitados)
            {
                timerColetaTravada.Stop();

                // RunWorkerAsync throws on a busy worker, so a new export starts only when the
                // previous one has finished; otherwise this collection adds no export run.
                if (!BWorkerArquivosAFD.IsBusy)
				{
					BWorkerArquivosAFD.RunWorkerAsync();
				}

                // Restarting the collection timer also tells the printer-status handler that paper
                // checks may run again, and the status timer is restarted alongside it.
                timerColeta.Start();

                timerStatusImpressoras.Start();

                frmMainMulti_FinalizouAtualizacao(null, null);

                // Removes this machine's communication record, keyed by the machine name in upper
                // case without surrounding spaces, and clears the local map of REPs in
                // communication.
                RepComunicacaoBI.ExcluirMaquinaComunicacao(Environment.MachineName.ToUpper().Trim());
                dicRepComunicacao.Clear();
            }
        }

        void ColetaAutomatica_OnNotificarColetaParcial(object sender, NotificarLstColetaEventArgs e)
        {
            // Progress is recorded for the watchdog before the enabled check.
            _dtWatchDogColeta = DateTime.Now;

            if (_timersHabilitados)
            {
                foreach (ResultadoColetaAuto resultado in e.LstResultado)
                {
                    // For results with status value 2, a REP already in dicRepComunicacao is
                    // marked in use again when its recorded use time is more than 4 minutes old.
                    // Example: last use 10:00, now 10:05; 10:00 is earlier than 10:01, so
                    // SetarRepEmUso runs.
                    if ((int)resultado.Status == 2)
                    {
                        if (dicRepComunicacao.ContainsKey(resultado.RepID))
                        {
                            if (dicRepComunicacao[resultado.RepID].DtHrUtilizacao < DateTime.Now.AddMinutes(-4)) {
                                EnvironmentHelper.SetarRepEmUso(resultado.RepID);
                            }
                        }
                    }
                }

                // The event can arrive on a collection thread, so the grid update is posted to the
                // UI thread with BeginInvoke; any exception while posting is ignored and that
                // refresh is dropped.
                if (dgvColetaAuto.InvokeRequired)
                {
                    try
                    {
                        object[] oParametro = { e.LstResultado };
                        dgvColetaAuto.BeginInvoke( new UpdateGridColetaCallback(AtualizaGridColetaRep), oParametro);
                    }
                    catch (Exception)    { 
                    }
                }
                else
                {
                    AtualizaGridColetaRep(e.LstResultado);
                }
            }

			
        }

        #endregion

        #region Eventos Status Impressoras

        void StatusImpressoras_OnNotificarLstStatusImpressora(object sender, NotificarLstStatusImpressoraEventArgs e)
        {
            _dtWatchDogImpressoras = DateTime.Now;

            if (_timersHabilitados)
            {
                // Results can come from the status engine's thread, so binding is posted to the
                // grid's UI thread rather than done here.
                if (dgvImpressorasRep.InvokeRequired)
                {
                    object[] oParametro = { e.LstResultado };
                    dgvImpressorasRep.BeginInvoke((UpdateGridImpressorasCallback)AtualizaGridImpressorasRep, oParametro);
                }
                else
                {
                    AtualizaGridImpressorasRep(e.LstResultado);
                }

                // A finished verification re-arms the status timer that VerificaPapel left
                // stopped; partial results leave it stopped so no new check overlaps the current
                // one.
                if (e.VerificacaoPapelFinalizada)
                {
                    _verificacaoPapelFinalizada = true;
                    timerStatusImpressoras.Start();
                }
                else
                {
                    _verificacaoPapelFinalizada = false;
                }
            }
        }

        /// <summary>
        /// Keeps the full list, binds it, then colours the rows; any exception while filtering or
        /// colouring is swallowed, leaving the rows bound but possibly uncoloured.
        /// </summary>
        private void AtualizaGridImpressorasRep(List<ResultadoStatusImpressora> lstResultados)
        {
            // Column generation is off so the designer columns, read by index in
            // AtualizaCoresGridPapel, stay in place.
            dgvImpressorasRep.AutoGenerateColumns = false;

            _lstImpressorasCompleta = lstResultados;

            dgvImpressorasRep.DataSource = lstResultados;

            try
            {
                AtualizaCoresGridPapel();
            }
            catch (Exception)
            {
                
                
            }
        }

        private void AtualizaCoresGridPapel()
        {
            bool falta = false;

            // The group filter runs first, so the colouring loop walks the rows the grid holds
            // after filtering.
            AplicaFiltroPapel();

            foreach (DataGridViewRow linha in dgvImpressorasRep.Rows)
            {
                // Rows with no value in column 2 are skipped. Codes in column 5 colour column 2
                // and codes in column 6 colour column 3: 1 and 6 green, 0 red, 5 yellow, 4 orange;
                // any other code keeps the current colour. A code that is not a boxed int makes
                // the cast throw and ends the loop.
                if (linha.Cells[2].Value != null)
                {
                    if ((int)linha.Cells[5].Value == 1)
                    {
                        linha.Cells[2].Style.BackColor = System.Drawing.Color.Green;
                    }
                    else if ((int)linha.Cells[5].Value == 0)
                    {
                        linha.Cells[2].Style.BackColor = System.Drawing.Color.Red;
                    }
                    else if ((int)linha.Cells[5].Value == 5)
                    {
                        linha.Cells[2].Style.BackColor = System.Drawing.Color.Yellow;
                    }
                    else if ((int)linha.Cells[5].Value == 6)
                    {
                        linha.Cells[2].Style.BackColor = System.Drawing.Color.Green;
                    }
                    else if ((int)linha.Cells[5].Value == 4)
                    {
                        linha.Cells[2].Style.BackColor = System.Drawing.Color.Orange;
                    }

                    if ((int)linha.Cells[6].Value == 1)
                    {
                        linha.Cells[3].Style.BackColor = System.Drawing.Color.Green;
                    }
                    else if ((int)linha.Cells[6].Value == 0)
                    {
                        linha.Cells[3].Style.BackColor = System.Drawing.Color.Red;
                    }
                    else if ((int)linha.Cells[6].Value == 5)
                    {
                        linha.Cells[3].Style.BackColor = System.Drawing.Color.Yellow;
                    }
                    else if ((int)linha.Cells[6].Value == 6)
                    {
                        linha.Cells[3].Style.BackColor = System.Drawing.Color.Green;
                    }
                    else if ((int)linha.Cells[6].Value == 4)
                    {
                        linha.Cells[3].Style.BackColor = System.Drawing.Color.Orange;
                    }

                    // Convert.ToString tolerates a null in column 3, while column 2 is already
                    // known to be non-null.
                    if ((linha.Cells[2].Value.ToString() == "Sem Papel") || (Convert.ToString(linha.Cells[3].Value) == "Sem Papel"))
                    {
                        falta = true;
                    }
                }
            }

            // The tray balloon appears only when the icon turns visible, so it does not repeat on
            // every refresh while paper is still missing; the icon hides once no row reports Sem
            // Papel.
            if (falta)
            {
				if (!notificacaoPapel.Visible) {
					notificacaoPapel.Visible = true;
					notificacaoPapel.ShowBalloonTip(70000);
				}
            }
            else
            {
                notificacaoPapel.Visible = false;
            }
        }

        #endregion

        #region Atualizar Grids

        /// <summary>
        /// Rebuilds the group combo only when PesquisarTodosGrupos returns a list that does not
        /// Equals the cached one.
        /// </summary>
        private void AtualizaComboGrupoRep()
        {
            SortableBindingList<GrupoRep> listaNovaGrupos = GrupoRepBI.PesquisarTodosGrupos();

            if (!listaNovaGrupos.Equals(_listaGrupos))
            {
                _listaGrupos = listaNovaGrupos;
                int i = 0;
                int index = 0;

                // A blank group with id 0 takes combo index 0, giving an empty selection.
                GrupoRep grupoBranco = new GrupoRep();
                grupoBranco.descGrupo = "";
                grupoBranco.nomeGrupo = "";
                grupoBranco.grupoID = 0;

                cboGrupo.Items.Clear();
                dicIndexGrupo.Clear();

                cboGrupo.Items.Add(grupoBranco);
                // Each group id maps to its combo index; Dictionary.Add throws on a repeated key,
                // so ids must be unique and none may be 0. Example: groups with ids 7 and 3 give
                // {0:0, 7:1, 3:2}, and _GrupoPapel 3 selects index 2.
                dicIndexGrupo.Add(0, i);

                foreach (GrupoRep g in _listaGrupos)
                {
                    cboGrupo.Items.Add(g);
                    i++;
                    dicIndexGrupo.Add(g.grupoID, i);
                }

                // Verifica se existe no index do indice dos grupos o grupo do papel, se sim, atualiza o combo com o grupo do papel digitado.
                if (dicIndexGrupo.TryGetValue(_GrupoPapel, out index))
                {
                    cboGrupo.SelectedIndex = index;
                }
                else
                {
                    // An id not found in the map falls back to the blank entry.
                    cboGrupo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Binds the collection results and colours the result column by outcome.
        /// </summary>
        private void AtualizaGridColetaRep(List<ResultadoColetaAuto> lstResultados)
        {
            dgvColetaAuto.AutoGenerateColumns = false;

            BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete _arquivoBI = new BrimeNo.GerenciadorRep.Bi.Dominio.ArquivoBilhete();

            dgvColetaAuto.DataSource = lstResultados;

            foreach (DataGridViewRow linha in dgvColetaAuto.Rows)
            {
                // SUCESSO is green, ERRO and ERROBANCO are red, and any other result copies column
                // 0's background so a colour left from an earlier result is cleared.
                if ((BrimeNo.GerenciadorRep.Bi.Entidade.Constantes.RESULTADO_COLETA)linha.Cells[5].Value == BrimeNo.GerenciadorRep.Bi.Entidade.Constantes.RESULTADO_COLETA.SUCESSO)
                {
                    linha.Cells[5].Style.BackColor = System.Drawing.Color.Green;
                }
                else if ((BrimeNo.GerenciadorRep.Bi.Entidade.Constantes.RESULTADO_COLETA)linha.Cells[5].Value == BrimeNo.GerenciadorRep.Bi.Entidade.Constantes.RESULTADO_COLETA.ERRO)
                {
                    linha.Cells[5].Style.BackColor = System.Drawing.Color.Red;                    
                }
                else if ((BrimeNo.GerenciadorRep.Bi.Entidade.Constantes.RESULTADO_COLETA)linha.Cells[5].Value == BrimeNo.GerenciadorRep.Bi.Entidade.Constantes.RESULTADO_COLETA.ERROBANCO)
                {
                    linha.Cells[5].Style.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    linha.Cells[5].Style.BackColor = linha.Cells[0].Style.BackColor;
                }
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
