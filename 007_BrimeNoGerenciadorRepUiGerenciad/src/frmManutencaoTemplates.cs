/*
 * Windows Forms dialog that shows biometric users stored on a terminal (_rep) beside those in the
 * database, and reacts to notifications raised while templates are sent, deleted or read back.
 * Terminals that pass the five UIValidacoes checks (isRepPlus, isTaskInova, isInner373,
 * isInova373, isInnerPonto4) are driven through _gerenciadorTemplateRepPlus, and all others
 * through _gerenciadorTemplate. Both expose ListaUsuariosBio, EncerrarConexao and IniciarProcesso.
 * _tipoProcessoTemplates records which process is running. The OnUpdate handlers use it to decide
 * when that process has finished and which grids to reload, and they set it back to Inativo when
 * it ends or fails. _rep must be set, through the RepBase constructor or ShowDialog(RepBase, int),
 * before any handler runs, because every handler reads it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using NITGEN.SDK.NBioBSP;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Utils;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin.Properties;
using BrimeNo.Framework.Controles.FlatTabControl;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmManutencaoTemplates : Form
    {
        /// <summary>
        /// Model codes compared with _modeloBIO in OnUpdateModeloBio, each choosing a user limit: 1
        /// allows 100 users, 2 allows 4000, 4 allows 1000 and 5 allows 5000. Any other model value
        /// starts the process with no limit check.
        /// </summary>
        private const int MODELO_BIO_MINI = 1;
        private const int MODELO_BIO_MINI_PLUS = 2;
        private const int MODELO_ICLASS = 4;
        private const int MODELO_BIO_MINI_SLIM = 5;

        private Mensagem _mensagem;
        private RepBase _rep;
        private GerenciadorTemplatesBio _gerenciadorTemplate;
        /// <summary>
        /// User count checked against the model's limit in OnUpdateModeloBio before a process may
        /// start.
        /// </summary>
        private int qtdUsuarios;
        /// <summary>
        /// Manager for the terminal family that passes the five UIValidacoes checks.
        /// _gerenciadorTemplate is used for every other terminal type, and each branch calls only
        /// the manager that matches _rep.TipoTerminalId.
        /// </summary>
        private TarefasBioAbstract _gerenciadorTemplateRepPlus;
        /// <summary>
        /// One-shot flag read by OnUpdateModeloBio. The handler clears it before starting, so a
        /// second model notification does not start the process again.
        /// </summary>
        private bool _ExportarTemplates;
        /// <summary>
        /// Employees used to put names on users read from the terminal, matched by Pis or by Cpf in
        /// CarregarGridUsuariosRep.
        /// </summary>
        private List<Empregado> ListaEmpregadoConsulta;
        /// <summary>
        /// Increased in CarregarGridUsuariosRep for each selected user whose result is Success. It
        /// is only added to there, so it is reset before a reload that must count a single run.
        /// </summary>
        private int _contadorComSucesso;
        /// <summary>
        /// Increased for each selected user whose result is Duplicated. After a cancelled
        /// maintenance run on the first terminal family, a zero here clears the terminal grid
        /// instead of reloading the database grid from the list.
        /// </summary>
        private int _contadorUsuarioNaoCadastrado;
        private int _contadorUsuarioJaCadastrado;
        private int _contadorTemplateInvalido;
        private int _contadorUsuarioExluido;
        /// <summary>
        /// Set to the terminal grid's row count each time CarregarGridUsuariosRep binds a list.
        /// </summary>
        private int _contadorUsuarioRecuperado;
        /// <summary>
        /// When true, a successful maintenance run closes the manager's connection instead of
        /// showing the result.
        /// </summary>
        private bool _passouParaExportar;
        /// <summary>
        /// When true, or for InnerPonto4 terminals, users are matched to employees by Cpf instead
        /// of Pis.
        /// </summary>
        private bool _isRepV5;
        private string _msgErro;
        private int _modeloBIO;
        /// <summary>
        /// Current process, used to route each notification in OnUpdateLblMsg. It becomes Inativo
        /// once a process succeeds, is cancelled or throws.
        /// </summary>
        private ProcessoTemplates _tipoProcessoTemplates;
        private ProcessoTemplates _tipoProcessoTemplatesServico;
        /// <summary>
        /// Value returned by ShowDialog(RepBase, int) after the dialog closes; it starts at 1.
        /// </summary>
        private int _retorno = 1;
        /// <summary>
        /// Starts at 255. It is replaced by the ShowDialog argument and again by each
        /// OnUpdateTipoPlacaFim notification.
        /// </summary>
        private int _tipoPlacaFim = 255;
        private bool _carregandoTela = true;
        /// <summary>
        /// Its DtHrUtilizacao decides in OnUpdateProgress whether the terminal is marked in use
        /// again.
        /// </summary>
        private RepComunicacao _repComunicacao = new RepComunicacao();

        private IContainer components;
        private GroupBox grbUsuarioBD;
        private GroupBox grbUsuarioTerminal;
        private Button btnSair;
        private DataGridView dgvTemplatesNoBd;
        private DataGridView dgvTemplatesNoRep;
        private Button btnRecuperar;
        private Button btnExcluirTemplate;
        private Button btnImportarTemplate;
        private Button btnExportarTemplate;
        private GroupBox grbMonitor;
        private Label lblStatus;
        private ContextMenuStrip contextMenuGridT1000;
        private ToolStripMenuItem selecionarTodosToolStripMenuItem;
        private ToolStripMenuItem deselecionarTodosToolStripMenuItem;
        private ToolStripMenuItem invertirSeleçãoToolStripMenuItem;
        private ContextMenuStrip contextMenuGridBancoDados;
        private ToolStripMenuItem selecionarTodosToolStripMenuItem1;
        private ToolStripMenuItem deselecionarTodosToolStripMenuItem1;
        private ToolStripMenuItem invertirSeleçãoToolStripMenuItem1;
        private ProgressBar progBar;
        private System.Windows.Forms.Timer timerProgressBar;
        private LinkLabel linklblSaibaMais;
        private Label lblCodErro;
        private Button btnAtualizarGridDB;
        private Button btnExcluirBD;
        private ToolStripMenuItem selecionarNãoEnviadosToolStripMenuItem;
        private ToolStripMenuItem selecionarNãoEnviadosToolStripMenuItem1;
        private DataGridViewCheckBoxColumn chkSeleciona;
        private DataGridViewTextBoxColumn txtNome;
        private DataGridViewTextBoxColumn txtCartao;
        private DataGridViewTextBoxColumn Stat;
        private DataGridViewTextBoxColumn BDColTipoTemplate;
        private DataGridViewTextBoxColumn BDColEmpregadorId;
        private DataGridViewTextBoxColumn BDColSenha;
        private DataGridViewTextBoxColumn BDColTemplate1;
        private DataGridViewTextBoxColumn BDTemplate2;
        private DataGridViewTextBoxColumn colEmpregadoId;
        private DataGridViewTextBoxColumn colTemplatesId;
        private DataGridViewCheckBoxColumn chkSelecionaT1000;
        private DataGridViewTextBoxColumn NomeT1000;
        private DataGridViewTextBoxColumn IdBiometria;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn colRepEmpregadoId;
        private DataGridViewTextBoxColumn colRepTemplatesId;

        #region ### Construtor ###
        /// <summary>
        /// Leaves _rep null, so ShowDialog(RepBase, int) has to supply it before any notification
        /// handler runs.
        /// </summary>
        public frmManutencaoTemplates()
        {
            InitializeComponent();
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                Icon = null;
        }

        /// <summary>
        /// Stores the terminal for the handlers. Unlike ShowDialog(RepBase, int), it leaves the
        /// title and _tipoPlacaFim unchanged.
        /// </summary>
        public frmManutencaoTemplates(RepBase rep)
        {
            InitializeComponent();
            if (!RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
                Icon = null;
            _rep = rep;

        }

        /// <summary>
        /// Re-raised with this form as sender: OnNotificarTipoPlacaFIM from OnUpdateTipoPlacaFim,
        /// and OnNotificarParaUsuario only for Erro notifications in OnUpdateLblMsg.
        /// </summary>
        public event EventHandler<NotificarTipoPlacaFIMEventArgs> OnNotificarTipoPlacaFIM;
        public event EventHandler<NotificarParaUsuarioEventArgs> OnNotificarParaUsuario;

        #endregion

        #region ### Show Dialog ###

        /// <summary>
        /// Sets the terminal and plate type, appends the terminal's Local to the title, and blocks
        /// until the dialog closes. Each call appends another " - Local" suffix, because Text keeps
        /// its earlier value.
        /// </summary>
        public int ShowDialog(RepBase rep, int tipoPlacaFim)
        {
            _rep = rep;
            Text = Text + " - " + _rep.Local;
            _tipoPlacaFim = tipoPlacaFim;
            ShowDialog();
            return _retorno;
        }

        #endregion

        #region ### OnUpdateLblMsg ###

        /// <summary>
        /// Works in two steps. First the notification state (Inicio, Erro, Fim) sets the label
        /// colour and restores the UI. Then the running process and its EstadoResultadoProcesso
        /// decide whether that process is over, which grids to reload and which result to show.
        /// </summary>
        private void OnUpdateLblMsg(NotificarParaUsuarioEventArgs e)
        {
            try
            {
                var msg = "";

                msg = e.Msg;                
                switch (e.EstadoNotificacao)
	            {
                    case EnumEstadoNotificacaoParaUsuario.Inicio:

                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        break;
                    case EnumEstadoNotificacaoParaUsuario.Erro:
                        // Rebuilt with this form's terminal id and location, so subscribers get
                        // _rep's values whatever RepId the incoming notification carried.
                        var args = new NotificarParaUsuarioEventArgs(e.Msg, EnumEstadoNotificacaoParaUsuario.Erro, _rep.RepId, _rep.Local);
                        if (OnNotificarParaUsuario != null)
                        {
                            OnNotificarParaUsuario(this, args);
                        }
                        // On error the terminal is released before the UI is restored. The raw
                        // message goes to _msgErro and lblCodErro, and the status label shows the
                        // generic failure text instead.
                        EnvironmentHelper.LiberarRep(_rep.RepId);
                        lblStatus.ForeColor = Color.Red;
                        lblCodErro.Visible = true;
                        _msgErro = msg;
                        lblCodErro.Text = Resources.msgCOD_ERRO + " " + _msgErro;
                        msg = Resources.msgFALHA_COMUNICACAO;
                        HabilitarBotoes(true);
                        progBar.Visible = false;
                        ConfigTimer(false);
                        Cursor = Cursors.Arrow;
                        break;
                    case EnumEstadoNotificacaoParaUsuario.Fim:
                        lblStatus.ForeColor = grbMonitor.ForeColor;
                        HabilitarBotoes(true);
                        progBar.Visible = false;
                        ConfigTimer(false);
                        Cursor = Cursors.Arrow;
                        break;
	            }
                                
                // VerifyCapturing results leave the status label unchanged, so the previous
                // message stays visible during capture.
                if (e.IdResultadoBio != (int)TarefasBioAbstract.INRETORNOEnrollResult.VerifyCapturing)
                {
                    lblStatus.Text = msg;
                }

                
                // A process ends here only on Sucesso, or also on Cancelado for
                // ManutencaoUsuarios. Any other result state leaves _tipoProcessoTemplates as it
                // is, so later notifications for the same run still reach this switch.
                switch (_tipoProcessoTemplates)
                {
                    case ProcessoTemplates.ManutencaoUsuarios:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                            
                            //Mostrar usuários no GRID Bio
                            _contadorUsuarioRecuperado = 0;
                            CarregarGridUsuariosRep();

                            // The result is shown only when _passouParaExportar is false.
                            // Otherwise the matching manager's connection is closed with no result
                            // dialog.
                            if (!_passouParaExportar)
                            {
                                MostrarResultado(e.IdResultadoBio, ProcessoTemplates.ManutencaoUsuarios);    
                            }

                            else if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                            {
                                _gerenciadorTemplateRepPlus.EncerrarConexao();
                            }
                            else
                            {
                                _gerenciadorTemplate.EncerrarConexao();
                            }

                        }
                        else if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Cancelado)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.Inativo;

                            //Mostrar usuários no GRID rep
                            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                            {
                                // A zero duplicate count clears the terminal grid and reloads the
                                // database grid from the database. Otherwise the database grid is
                                // rebuilt from the list, and the connection is closed in both
                                // cases.
                                if (_contadorUsuarioNaoCadastrado == 0)
                                {
                                    dgvTemplatesNoRep.Rows.Clear();
                                    AtualizarGridBase();
                                }
                                else
                                {
                                    CarregarGridUsuariosDBdaLista();
                                }
                                _gerenciadorTemplateRepPlus.EncerrarConexao();
                            }
                            else
                            {
                                dgvTemplatesNoRep.Rows.Clear();
                                AtualizarGridBase();
                                _gerenciadorTemplate.EncerrarConexao();
                            }
                            
                        }
                        
                        // Buttons and cursor come back only when the run has become Inativo. For
                        // other result states the controls stay disabled.
                        if (_tipoProcessoTemplates == ProcessoTemplates.Inativo)
                        {
                            HabilitarBotoes(true);
                            Cursor = Cursors.Arrow;
                        }
                        break;
                    case ProcessoTemplates.ExcluirUsuarios:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                            // Reset before ExcluirUsuarioSelecionadoNaGrid(TipoGrid.Rep) runs and
                            // before the deletion result is shown.
                            _contadorUsuarioExluido = 0;
                            ExcluirUsuarioSelecionadoNaGrid(TipoGrid.Rep);
                            HabilitarBotoes(true);
                            Cursor = Cursors.Arrow;
                            progBar.Visible = false;
                            ConfigTimer(false);
                            MostrarResultado(e.IdResultadoBio, ProcessoTemplates.ExcluirUsuarios);
                        }
                        break;
                    case ProcessoTemplates.EnviarUsuarios:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                            // Counters are cleared before CarregarGridUsuariosRep adds to them, so
                            // the counts reflect this send only and not earlier runs.
                            _contadorComSucesso = 0;
                            _contadorUsuarioNaoCadastrado = 0;

                            //Mostrar usuários no GRID rep
                            CarregarGridUsuariosRep();

                            //Mostrar usuários no GRID Banco de dados
                            AtualizarGridBase();

                            HabilitarBotoes(true);
                            Cursor = Cursors.Arrow;
                            progBar.Visible = false;
                            ConfigTimer(false);
                            MostrarResultado(e.IdResultadoBio, ProcessoTemplates.EnviarUsuarios);
                        }
                        break;
                    case ProcessoTemplates.RecuperarUsuariosDaLista:
                        if (e.EstadoResultadoProcesso == EnumEstadoResultadoFinalProcesso.Sucesso)
                        {
                            _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                            // All four counters are cleared before the database grid is rebuilt
                            // from the list and the result is shown.
                            _contadorComSucesso = 0;
                            _contadorUsuarioNaoCadastrado = 0;
                            _contadorUsuarioJaCadastrado = 0;
                            _contadorTemplateInvalido = 0;

                            CarregarGridUsuariosDBdaLista();
                            HabilitarBotoes(true);
                            Cursor = Cursors.Arrow;
                            progBar.Visible = false;
                            ConfigTimer(false);
                            MostrarResultado(e.IdResultadoBio, ProcessoTemplates.RecuperarUsuariosDaLista);
                            // Runs after the result dialog closes, with _tipoProcessoTemplates
                            // already Inativo.
                            RecuperarTemplatesDoRep();
                            
                        }
                        break;
                    default:
                        break;
                }              


            }
            catch (Exception ex)
            {
                // Uses the notification's RepId to release the terminal. It then restores the UI,
                // marks the process Inativo and lets the "Politica Ui" exception policy decide
                // between rethrowing and showing a generic error with the exception message.
                EnvironmentHelper.LiberarRep(e.RepId);
                Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                    var frmMensagem = new frmMensagem();
                    // SetarMensagem fills _mensagem, which the following ShowDialog displays, so
                    // it has to come first.
                    SetarMensagem(Text, msg, TipoMensagem.Erro, msgDetalhe);

                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }        
        }

        #endregion

        #region ### OnUpdateModeloBio ###

        /// <summary>
        /// Stores the model, and for the first terminal family sets the progress maximum to 10000.
        /// A pending export then checks qtdUsuarios against the limit. For example, model 1 with
        /// 150 users gives 150 &gt; 100, so the terminal is released, a warning naming 150 and 100
        /// is shown, the connection is closed, the UI is restored and nothing starts.
        /// </summary>
        private void OnUpdateModeloBio(NotificarModeloBIOEventArgs e)
        {
            _modeloBIO = e.ModeloBIO;

            if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
            {
	            progBar.Maximum = 10000;
            }

            if (_ExportarTemplates)
            {
                _ExportarTemplates = false;

                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    // This family uses a fixed limit of 10000 users whatever the model. The
                    // message is formatted with the count, the limit and a line break.
                    if (qtdUsuarios > 10000)
                    {
                        EnvironmentHelper.LiberarRep(_rep.RepId);
                        var msg = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdUsuarios, 10000, Environment.NewLine);
                        
                        var frmMensagem = new frmMensagem();
                        SetarMensagem(Text, msg, TipoMensagem.Aviso, null);

                        frmMensagem.ShowDialog(_mensagem, this);
                        _gerenciadorTemplateRepPlus.EncerrarConexao();
                        HabilitarBotoes(true);
                        Cursor = Cursors.Arrow;
                        progBar.Visible = false;
                        ConfigTimer(false);
                        return;
                    }

                    progBar.Visible = true;
                    // This family starts straight away, without the close and pause used by the
                    // other branch.
                    _gerenciadorTemplateRepPlus.IniciarProcesso(_tipoProcessoTemplates);
                }
                else
                {
                    // Other terminals take their limit from the model code. A model not listed
                    // here falls through to the start with no check.
                    switch (_modeloBIO)
                    {
                        case MODELO_BIO_MINI_PLUS:
                            if (qtdUsuarios > 4000)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                var msg = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdUsuarios, 4000, Environment.NewLine);
                                
                                var frmMensagem = new frmMensagem();
                                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);

                                frmMensagem.ShowDialog(_mensagem, this);
                                _gerenciadorTemplate.EncerrarConexao();
                                HabilitarBotoes(true);
                                Cursor = Cursors.Arrow;
                                progBar.Visible = false;
                                ConfigTimer(false);
                                return;
                            }
                            break;
                        case MODELO_BIO_MINI:
                            if (qtdUsuarios > 100)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                var msg = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdUsuarios, 100, Environment.NewLine);
                                
                                var frmMensagem = new frmMensagem();
                                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);

                                frmMensagem.ShowDialog(_mensagem, this);
                                _gerenciadorTemplate.EncerrarConexao();
                                HabilitarBotoes(true);
                                Cursor = Cursors.Arrow;
                                progBar.Visible = false;
                                ConfigTimer(false);
                                return;
                            }
                            break;
                        case MODELO_ICLASS:
                            if (qtdUsuarios > 1000)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                var msg = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdUsuarios, 1000, Environment.NewLine);
                                
                                var frmMensagem = new frmMensagem();
                                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);

                                frmMensagem.ShowDialog(_mensagem, this);
                                _gerenciadorTemplate.EncerrarConexao();
                                HabilitarBotoes(true);
                                Cursor = Cursors.Arrow;
                                progBar.Visible = false;
                                ConfigTimer(false);
                                return;
                            }
                            break;
                        case MODELO_BIO_MINI_SLIM:
                            if (qtdUsuarios > 5000)
                            {
                                EnvironmentHelper.LiberarRep(_rep.RepId);
                                var msg = string.Format(Resources.msgLIMITE_USUARIOS_ENVIO_BIO, qtdUsuarios, 5000, Environment.NewLine);
                                
                                var frmMensagem = new frmMensagem();
                                SetarMensagem(Text, msg, TipoMensagem.Aviso, null);

                                frmMensagem.ShowDialog(_mensagem, this);
                                _gerenciadorTemplate.EncerrarConexao();
                                HabilitarBotoes(true);
                                Cursor = Cursors.Arrow;
                                progBar.Visible = false;
                                ConfigTimer(false);
                                return;
                            }
                            break;
                        default:
                            break;
                    }


                    progBar.Visible = true;
                    // Closes the current connection and pauses 200 ms before starting the process
                    // on the same manager.
                    _gerenciadorTemplate.EncerrarConexao();
                    Thread.Sleep(200);
                    _gerenciadorTemplate.IniciarProcesso(_tipoProcessoTemplates);

                }
                
            }
        }

        #endregion

        #region ### OnUpdateTipoPlacaFim ###

        /// <summary>
        /// Stores the plate type so ShowDialog(RepBase, int) state stays current, then forwards the
        /// same values to subscribers.
        /// </summary>
        private void OnUpdateTipoPlacaFim(NotificarTipoPlacaFIMEventArgs e)
        {
            _tipoPlacaFim = e.TipoPlacaFim;
            var args = new NotificarTipoPlacaFIMEventArgs(_tipoPlacaFim, e.repId);
            if (OnNotificarTipoPlacaFIM != null)
            {
                OnNotificarTipoPlacaFIM(this, args);
            }
        }

        #endregion

        #region ### OnUpdateProgress ###

        /// <summary>
        /// e.Incremento is used as a divisor: each call moves the bar by Maximum / Incremento, so
        /// with Maximum 10000 and Incremento 400 each call adds 25, and 400 calls fill it. Values
        /// of zero or less are ignored, which also avoids dividing by zero.
        /// </summary>
        private void OnUpdateProgress(NotificarProgressBarEventArgs e)
        {
            try
            {
                if (e.Incremento > 0)
                {
                    // The new instance is replaced at once by the ConfigBD_BI singleton, which is
                    // the one read below.
                    var config = new ConfigBD_Entidade();
                    config = ConfigBD_BI.getInstance();
                    // With a non-zero connection type, the terminal is marked in use again
                    // whenever _repComunicacao.DtHrUtilizacao is more than 4 minutes old.
                    if (config.tipoConexao != 0)
                    {
                        if (_repComunicacao.DtHrUtilizacao < DateTime.Now.AddMinutes(-4))
                        {
                            EnvironmentHelper.SetarRepEmUso(_rep.RepId);
                        }
                    }

                    progBar.Increment(Convert.ToInt32((progBar.Maximum / e.Incremento)));
                    progBar.Refresh();
                    // Refresh and a 15 ms pause on every positive increment let the bar redraw,
                    // but they add that delay to each step of the process.
                    Thread.Sleep(15);
                }             
            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);
                Cursor = Cursors.Arrow;
                progBar.Visible = false;
                ConfigTimer(false);
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Erro, msgDetalhe);

                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }
                                
        }

        #endregion

        #region ### CarregarGridUsuariosRep ###
        /// <summary>
        /// Takes the user list from the manager matching the terminal type and fills in employee
        /// names. It binds the list to the terminal grid, records the row count and adds the
        /// Success and Duplicated results of selected users to the counters. Any failure releases
        /// the terminal, marks the process Inativo and goes through the "Politica Ui" policy.
        /// </summary>
        private void CarregarGridUsuariosRep()
        {
            try
            {
                SortableBindingList<UsuarioBio> usuariosAutenticacao = null;
                if (UIValidacoes.isRepPlus(_rep.TipoTerminalId) || UIValidacoes.isTaskInova(_rep.TipoTerminalId) || UIValidacoes.isInner373(_rep.TipoTerminalId) || UIValidacoes.isInova373(_rep.TipoTerminalId) || UIValidacoes.isInnerPonto4(_rep.TipoTerminalId))
                {
                    usuariosAutenticacao = _gerenciadorTemplateRepPlus.ListaUsuariosBio;
                }
                else
                {
                    usuariosAutenticacao = _gerenciadorTemplate.ListaUsuariosBio;
                }

                // ListaEmpregadoConsulta must not be null here. With no employees, names are left
                // as read from the terminal.
                if (ListaEmpregadoConsulta.Count > 0)
                {
                    foreach (UsuarioBio usuBio in usuariosAutenticacao)
                    {
                        try
                        {
                            if (!UIValidacoes.isInnerPonto4(_rep.TipoTerminalId) && !_isRepV5)
                            {
                                Empregado empregado = ListaEmpregadoConsulta.Find(x => x.Pis == usuBio.Pis);
                                usuBio.Nome = empregado.Nome;
                            }
                            else
                            {
                                Empregado empregado = ListaEmpregadoConsulta.Find(x => x.Cpf == usuBio.Cpf);
                                usuBio.Nome = empregado.Nome;
                            }
                            
                        }
                        catch
                        {

                            // Find returns null when no employee matches, and the exception from
                            // reading its Nome is swallowed, so that user keeps its current name
                            // and the loop goes on.
                            continue;
                        }
                    }

                }
                
                // A null list clears the terminal grid, ignoring any error from doing so, and
                // returns with the counters and _contadorUsuarioRecuperado unchanged.
                if (usuariosAutenticacao == null)
                {
                    try
                    {
                        dgvTemplatesNoRep.Rows.Clear();
                    }
                    catch { }

                    return;
                }

                // Stops the grid from adding columns of its own, so only the columns defined on
                // the form show the bound UsuarioBio properties.
                dgvTemplatesNoRep.AutoGenerateColumns = false;
                dgvTemplatesNoRep.DataSource = usuariosAutenticacao;
                dgvTemplatesNoRep.Refresh();

                _contadorUsuarioRecuperado = dgvTemplatesNoRep.RowCount;

                foreach (var user in usuariosAutenticacao)
                {
                    if (user.Selecionado)
                    {
                        // Only Success and Duplicated are counted, and the counters are added to
                        // without a reset, so callers clear them first when a single run must be
                        // counted.
                        switch (user.IdResultado)
                        {
                            case (int)TarefasBioAbstract.INRETORNOEnrollResult.Success:
                                {
                                    _contadorComSucesso = _contadorComSucesso + 1;
                                    break;
                                }
                            case (int)TarefasBioAbstract.INRETORNOEnrollResult.Duplicated:
                                {
                                    _contadorUsuarioNaoCadastrado = _contadorUsuarioNaoCadastrado + 1;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EnvironmentHelper.LiberarRep(_rep.RepId);
                // Unlike the other handlers, this path leaves the progress bar and timer as they
                // are while restoring the cursor and buttons.
                Cursor = Cursors.Arrow;
                HabilitarBotoes(true);
                _tipoProcessoTemplates = ProcessoTemplates.Inativo;
                bool rethrow = ExceptionPolicy.HandleException(ex, "Politica Ui");
                if (rethrow)
                {
                    throw;
                }
                else
                {
                    string msg = Resources.errACONTECU_UM_ERRO_INESPERADO;
                    string msgDetalhe = string.Format(Resources.errACONTECEU_ERRO_COMUNIC_UI_1, ex.Message.ToString());
                    var frmMensagem = new frmMensagem();
                    SetarMensagem(Text, msg, TipoMensagem.Erro, msgDetalhe);

                    frmMensagem.ShowDialog(_mensagem, this);
                }
            }                        
            
        }
        #endregion
    }
}
