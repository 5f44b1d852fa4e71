/*
 * Runs the automatic and scheduled collection of AFD records from the configured devices, driven
 * by the System.Timers fields declared below. Each timerColeta tick reloads the collection
 * settings and passes them to VerificarTipoColeta. That method uses the interval rule
 * (GerenciarColetaAutomatica) or the clock-time rule (GerenciarColetaProgramada), or both. Either
 * rule ends in ColetarRegistrosAFD. It rebuilds domain objects from _listaRepGeral and queues one
 * collection task per device in the static DicRepsDominio dictionary, skipping devices that
 * already have one. Both rules share the ColetaAutoUltimaColeta timestamp, which they save through
 * the domain layer before collecting.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Timers;
using System.Threading;
using System.Net.Mail;

using BrimeNo.Framework.Core;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Ferramentas;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Controller;
using System.ComponentModel;
using BrimeNo.Framework.Controles.FlatTabControl;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    public partial class frmMainMulti : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it. ColetarRegistrosAFD and ExisteTarefa
        /// index it by RepId and read each device's TarefaAbstrata queue from it.
        /// </summary>
        public static Dictionary<int, Bi.Dominio.RepBase> DicRepsDominio { get { return dicRepsDominio; } set { dicRepsDominio = value; } }

        private bool _servicoDisponivel = true;
        Mensagem _mensagem = new Mensagem();

        /// <summary>
        /// Source list for ColetarRegistrosAFD: each collection cycle builds new domain objects
        /// from these entities.
        /// </summary>
        private List<Bi.Entidade.RepBase> _listaRepGeral = new List<Bi.Entidade.RepBase>();
        private List<Bi.Entidade.RepBase> _listaRepImpre = new List<Bi.Entidade.RepBase>();

        /// <summary>
        /// Replaced on every timerColeta tick by the reloaded settings; if the reload throws, the
        /// previous settings stay in place and still decide the next interval.
        /// </summary>
        private Bi.Entidade.ColetaAutomatica _coletaAutomatica = new Bi.Entidade.ColetaAutomatica();

        private bool _timersHabilitados = true;
        
        private DateTime dtUltimaVerifStatusPapel = DateTime.MinValue;
        /// <summary>
        /// Starts at MinValue so the 60-second throttle in timerColeta_Elapsed lets the first tick
        /// through.
        /// </summary>
        private DateTime _dtUltimaColeta = DateTime.MinValue;
        private DateTime _dtUltimoEnvioSN = DateTime.Now;
        private System.DateTime _dtUltimaVerifiAtualizaRep = DateTime.Now;
        private DateTime NuvemEsperaServTimer = DateTime.Now;

        private bool nuvemHabilitada = false;
        public static bool _iniciarServico = false;

        private bool _verificarStatusPapelAutomatico;
        private bool SolicitouBotaoPapel;
        private int _empregadorId;
        private System.Drawing.Image _icoExcluir;
        private System.Drawing.Image _icoAlterar;
        private System.Drawing.Image _imgImpressoraNivel1;
        private System.Drawing.Image _imgImpressoraNivel2;
        private System.Drawing.Image _imgImpressoraNivel3;
        private System.Drawing.Image _imgImpressoraNivel4;
        private System.Drawing.Image _imgImpressoraSemPapel;
        private System.Drawing.Image _imgImpressoraPapelEnroscado;
        private System.Drawing.Image _imgImpressoraAberta;
        private System.Drawing.Image _imgImpressoraOcupado;
        private System.Drawing.Image _imgImpressoraSemComunicacao;
        private System.Drawing.Image _imgImpressoraNaoInstalada;
        public bool _temOperador;
        private string _cpfOperador;
        private SortableBindingList<Bi.Entidade.StatusAtualizacao> _listaStatusAtualizacao;
        private System.Windows.Forms.PictureBox[] _pic;
        private int _indexDicas;
        private List<Bi.Entidade.Dica> _lstDicas;
        private Bi.Entidade.Empregado _empregadoEnt;
        private SortableBindingList<Bi.Entidade.Empregado> _listaEmpregado;
        private Bi.Entidade.RepBase _repEnt;
        private SortableBindingList<Bi.Entidade.RepBase> _listaRep;
        private Bi.Entidade.ArquivoBilhete _arquivoEnt;
        private SortableBindingList<Bi.Entidade.ArquivoBilhete> _listaArquivo;
        private bool mostrarNotificacaoRep;
        private bool mostrarNotificacaoRepPlus;
        private int _qtdEmpregadosGrid;
        private bool _EnviandoNuvem;
        private bool NuvemEsperaServ;
        private Bi.Entidade.HorarioGerarArquivoAFD _horarioGerarArquivo;
        private bool _GeraAfdHoraProgramada;
        private SortableBindingList<Bi.Entidade.GrupoRep> _listaGrupos;
        private int _GrupoPapel;

        private Dictionary<int, int> dicIndexGrupo = new Dictionary<int, int>();
        private DateTime tratarMinutoAminuto = default(DateTime);
        private DateTime dataAtualColeta = DateTime.Now;

        private System.ComponentModel.IContainer components;

        #region Timers Multi

        /// <summary>
        /// Intervals are in milliseconds; timerColeta_Elapsed later switches timerColeta between
        /// 2000 and 10000.
        /// </summary>
        private System.Timers.Timer timerColeta = new System.Timers.Timer(10000);
        System.Timers.Timer timerAguardandoRetornoStatusPapelServico = new System.Timers.Timer(2000);
        private System.Timers.Timer timerStatusImpressoras = new System.Timers.Timer(5000);
        private System.Timers.Timer timerGerarAFDHorario = new System.Timers.Timer(60000);
        private BackgroundWorker BWorkerArquivosAFD = new BackgroundWorker();
        private System.Timers.Timer timerMultiGerenciador = new System.Timers.Timer(5000);
        private System.Timers.Timer timerIniciaProcessoTarefas = new System.Timers.Timer(2000);
        #endregion

        public int QtdEmpregadosGrid { get { return this._qtdEmpregadosGrid; } set { this._qtdEmpregadosGrid = value; } }

        /// <summary>
        /// Clears the window icon as well when EQUIPAMENTO_BRIMENO is false; the other two
        /// constructors only apply the notify-icon and title changes.
        /// </summary>
        public frmMainMulti()
        {
            InitializeComponent();
            validarBrimeno();
            if (!Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                this.Icon = null;
            }
        }

        public frmMainMulti(bool temOperador, string cpfOperador)
        {
            InitializeComponent();
            this._temOperador = temOperador;
            this._cpfOperador = cpfOperador;
            validarBrimeno();
        }

        /// <summary>
        /// _temOperador is set after validarBrimeno here, which is harmless because validarBrimeno
        /// does not read it.
        /// </summary>
        public frmMainMulti(bool temOperador)
        {
            InitializeComponent();
            validarBrimeno();
            this._temOperador = temOperador;
        }

        /// <summary>
        /// Must run after InitializeComponent because it writes to the designer-created notify
        /// icons. It changes nothing when EQUIPAMENTO_BRIMENO is true.
        /// </summary>
        private void validarBrimeno()
        {
            if (!Bi.Entidade.RegistrySingleton.GetInstance().EQUIPAMENTO_BRIMENO)
            {
                notificacaoGerenciadorREP.Icon = Properties.Resources.app;
                notificacaoPapel.Icon = Properties.Resources.app;
                notificacaoGerenciadorREP.BalloonTipTitle = "Gerenciador Inner Rep";
                notificacaoGerenciadorREP.Text = "Gerenciador Inner Rep";
                this.Text = "Gerenciador Inner Rep";
            }
        }

        /// <summary>
        /// Fills lstRepsDominio in place, so the caller keeps its own list reference; a null entity
        /// list leaves the target empty, because it is cleared first.
        /// </summary>
        private void PreencheListaDominio(List<Bi.Entidade.RepBase> lstRepsEntidade, List<Bi.Dominio.RepBase> lstRepsDominio)
        {
            lstRepsDominio.Clear();
            if (lstRepsEntidade != null)
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repDominio;
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repEntidade in lstRepsEntidade)
                {
                    repDominio = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBase(
                        repEntidade.Ip,
                        repEntidade.Porta,
                        repEntidade.Numero,
                        (ushort)repEntidade.TerminalId,
                        repEntidade.ChaveComunicacao,
                        null,
                        repEntidade.Local,
                        repEntidade.Desc + " - " + (repEntidade.TipoConexao == (int)TipoConexaoIpHost.HOST ? repEntidade.Host : repEntidade.Ip),
                        repEntidade.SenhaRelogio,
                        repEntidade.SenhaComunic,
                        repEntidade.SenhaBio,
                        repEntidade.Host,
                        repEntidade.TipoConexao,
                        repEntidade.nomeServidor,
                        repEntidade.DNS,
                        repEntidade.TipoConexaoDNS,
                        repEntidade.NomeRep
                    );
                    repDominio.RepId = repEntidade.RepId;
                    repDominio.Sincronizado = repEntidade.Sincronizado;
                    repDominio.PesquisarRepPorID(repEntidade.RepId);
                    // Desc is assigned again after PesquisarRepPorID, so the combined label is the
                    // final value held in the list.
                    repDominio.Desc = repEntidade.Desc + " - " + (repEntidade.TipoConexao == (int)TipoConexaoIpHost.HOST ? repEntidade.Host : repEntidade.Ip);
                    lstRepsDominio.Add(repDominio);
                }
            }
        }
        #region Coletar Registros AFD

        /// <summary>
        /// Queues one automatic collection task per device that has none pending. It is called from
        /// both the interval and the scheduled rules and leaves the actual device communication to
        /// whatever processes the queued tasks.
        /// </summary>
        private void ColetarRegistrosAFD()
        {
            try
            {
                // Locking on the Type object serializes this block with any other code that locks
                // on the same type, so two collection passes cannot interleave.
                lock (typeof(BrimeNo.GerenciadorRep.Bi.Entidade.ResultadoColetaAuto))
                {
                    List<Bi.Dominio.RepBase> lstRepDominio = new List<Bi.Dominio.RepBase>();
                    PreencheListaDominio(_listaRepGeral, lstRepDominio);
                    try
                    {
                        foreach (Bi.Dominio.RepBase rep in lstRepDominio)
                        {
                            // Devices that already hold an automatic or a manual collection task
                            // are skipped, so repeated timer ticks do not pile up duplicate tasks.
                            if (!ExisteTarefa(rep.RepId, Bi.Entidade.Constantes.TIPO_TAREFA.ColetaAutomatica)
                                && !ExisteTarefa(rep.RepId, Bi.Entidade.Constantes.TIPO_TAREFA.Coleta))
                            {
                                // These terminal families take the RepPlus preparation path; every
                                // other type uses PrepararColetarAFDRep.
                                if (UIValidacoes.isRepPlus(rep.TipoTerminalId) || UIValidacoes.isTaskInova(rep.TipoTerminalId)
                                    || UIValidacoes.isInner373(rep.TipoTerminalId) || UIValidacoes.isInova373(rep.TipoTerminalId)
                                    || UIValidacoes.isInnerPonto4(rep.TipoTerminalId))
                                {
                                    PrepararColetarAFDRepPlus(rep);
                                }
                                else
                                {
                                    PrepararColetarAFDRep(rep);
                                }

                                // Takes the last task in the device's queue to be the one just
                                // prepared and retypes it as ColetaAutomatica awaiting processing.
                                // A missing RepId key or an empty queue throws here, and the inner
                                // catch then ends the loop for all remaining devices.
                                dicRepsDominio[rep.RepId].TarefaAbstrata[dicRepsDominio[rep.RepId].TarefaAbstrata.Count - 1].StatusProcesso = Bi.Entidade.Constantes.STATUS_PROCESSO_TAREFA.AguardandoProcessamento;
                                dicRepsDominio[rep.RepId].TarefaAbstrata[dicRepsDominio[rep.RepId].TarefaAbstrata.Count - 1].TipoTarefa = Bi.Entidade.Constantes.TIPO_TAREFA.ColetaAutomatica;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.GerarLogTemp("ColetarRegistroAfd -> " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.GerarLogTemp(ex.Message);
            }
        }
        #endregion

        #region Verificar se existe task

        /// <summary>
        /// Returns true as soon as one task of the given type is found. It returns false when the
        /// RepId has no dictionary entry or its queue is empty.
        /// </summary>
        private bool ExisteTarefa(int RepId, Bi.Entidade.Constantes.TIPO_TAREFA tipoTarefa)
        {
            if (dicRepsDominio.ContainsKey(RepId) && dicRepsDominio[RepId].TarefaAbstrata.Count > 0)
            {
                foreach (BrimeNo.GerenciadorRep.Bi.Dominio.TarefaAbstrata tarefa in dicRepsDominio[RepId].TarefaAbstrata)
                {
                    if (tarefa.TipoTarefa == tipoTarefa)
                        return true;
                }
            }
            return false;
        }
        #endregion
        #region Rotinas para o timer de Coleta ---------------------------------

        /// <summary>
        /// Runs on a thread-pool thread. The timer is stopped for the whole pass and restarted at
        /// the end, so ticks never overlap even when a collection takes longer than the interval.
        /// </summary>
        public void timerColeta_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try 
            { 
                this.timerColeta.Stop();
                this._coletaAutomatica = BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.PesquisarColetaAutomatica();

                // && binds tighter than ||, so index 25 triggers a pass even when both modes are
                // disabled. Otherwise a mode must be on and either more than 60 s must have passed
                // since the last pass or the clock must have moved backwards.
                if ((_coletaAutomatica.ColetaAutoHabilitada || _coletaAutomatica.ColetaProgHabilitada)
                  && (System.DateTime.Now.Subtract(this._dtUltimaColeta).TotalSeconds > 60
                    || System.DateTime.Now < this._dtUltimaColeta) || _coletaAutomatica.ColetaAutoIntervaloIndex == 25)
                {
                        this._dtUltimaColeta = DateTime.Now;
                        Utils.GerarLogTemp("*******Inicio da coleta automática***************");
                        this.VerificarTipoColeta(_coletaAutomatica);
                }
            }
            catch (Exception ex)
            {
                Utils.GerarLogTemp("Método: timerColeta_Elapsed -> " + ex.Message);
            }

            // Outside the try, so the timer is always rearmed, even after an exception. Index 25
            // polls every 2 s, everything else every 10 s.
            if (_coletaAutomatica.ColetaAutoIntervaloIndex == 25)
            {
                this.timerColeta.Interval = 2000;
            }
            else
            {
                this.timerColeta.Interval = 10000;
            }
            this.timerColeta.Start();
        }

        /// <summary>
        /// When both modes are enabled both run, and the scheduled result overwrites the automatic
        /// one. The method returns false if neither mode is enabled or an exception escapes.
        /// </summary>
        public bool VerificarTipoColeta(Bi.Entidade.ColetaAutomatica _coletaAutomatica)
        {
            bool coletouAutomatica = false;
            try
            {
                if (_coletaAutomatica.ColetaAutoHabilitada) { coletouAutomatica = this.GerenciarColetaAutomatica(_coletaAutomatica); }
                if (_coletaAutomatica.ColetaProgHabilitada) { coletouAutomatica = this.GerenciarColetaProgramada(_coletaAutomatica); }
            }
            catch (Exception ex)
            {
                Utils.GerarLogTemp("VerificarTipoColeta -> " + ex.Message);   
            }
            return coletouAutomatica;
        }

        /// <summary>
        /// Returns true whenever the interval has elapsed, even if PermissaoColeta refuses the
        /// collection. It returns false only when the interval has not elapsed yet.
        /// </summary>
        private bool GerenciarColetaAutomatica(Bi.Entidade.ColetaAutomatica _coletaAutomatica)
        {
            DateTime dtAtual = DateTime.Now;
            DateTime ultimaColeta = _coletaAutomatica.ColetaAutoUltimaColeta;
            bool nchoucoleta = true;
            try
            {
                // Example: ColetaAutoIntervaloS 300, last collection 10:00:00, now 10:04:59 gives
                // 299 s, not above 300, so no collection. A last-collection time in the future
                // (clock moved back) or index 25 forces a pass.
                if (dtAtual.Subtract(ultimaColeta).TotalSeconds > _coletaAutomatica.ColetaAutoIntervaloS || ultimaColeta > dtAtual || _coletaAutomatica.ColetaAutoIntervaloIndex == 25)
                {

                        if (Bi.Dominio.ColetaAutomatica.PermissaoColeta())
                        {
                            // The new timestamp is saved before collecting, so the next tick
                            // measures the interval from this moment even if the collection fails.
                            _coletaAutomatica.ColetaAutoUltimaColeta = dtAtual;
                            BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(_coletaAutomatica);

                            this.ColetarRegistrosAFD();
                        }
                }
                else
                {
                    nchoucoleta = false;
                }
            }
            catch (Exception ex)
            {
                Utils.GerarLogTemp("GerenciarColetaAutomatica -> " + ex.Message);
            }
            return nchoucoleta;
        }


        /// <summary>
        /// Collects when the current hour and minute match one of the four configured times. It
        /// returns true only when a collection was actually started.
        /// </summary>
        private bool GerenciarColetaProgramada(Bi.Entidade.ColetaAutomatica _coletaAutomatica)
        {
            bool achougeren = true;
            string horarioAgora;
            DateTime dtAtual = DateTime.Now;

            // Builds an "HH:mm" string with zero padding, e.g. 9:05 becomes "09:05", to compare
            // with the stored times as plain strings.
            horarioAgora = dtAtual.Hour.ToString().PadLeft(2, '0') + ":" + DateTime.Now.Minute.ToString().PadLeft(2, '0');

            if (horarioAgora.Equals(_coletaAutomatica.ColetaProgHorario1) || horarioAgora.Equals(_coletaAutomatica.ColetaProgHorario2)
                || horarioAgora.Equals(_coletaAutomatica.ColetaProgHorario3) || horarioAgora.Equals(_coletaAutomatica.ColetaProgHorario4))
            {
                // With ticks every 10 s, the same minute matches several times; requiring the last
                // collection to be more than a minute old lets only the first of those ticks
                // collect.
                if (_coletaAutomatica.ColetaAutoUltimaColeta.AddMinutes(1) < System.DateTime.Now)
                {
                    _coletaAutomatica.ColetaAutoUltimaColeta = DateTime.Now;
                    BrimeNo.GerenciadorRep.Bi.Dominio.ColetaAutomatica.AlterarColetaAutomatica(_coletaAutomatica);
                    this.ColetarRegistrosAFD();
                }
                else
                {
                    achougeren = false;
                }
            }
            else
            {
                achougeren = false;
            }

            return achougeren;
        }

        #endregion
    }
}
