/*
 * Feeds the Senior client held by GerenciadorMeldaLix from three queues: access events per REP
 * read from AFD records, resource events added by callers, and configuration pushes to REPs not
 * yet synchronized. Each queue keeps the item being sent at index 0. A send starts from a polling
 * method, or from AdicionarResourceEvent followed by NotificarEventoPapel, and the next item goes
 * out only when a completion event or step handler removes the head. All state is static, and the
 * Enviando flags are also set on GerenciadorMeldaLix when a send starts. InicializarEventos must
 * run first so that access and resource completions advance their queues.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System;
using System.Threading;
using BrimeNo.SeniorDA;
using BrimeNo.SeniorEntity;
using BrimeNo.SeniorEntity.Properties;
using BrimeNo.GerenciadorRep.Bi.Dominio;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.MeldaLix.MsgTcp;
using RepBarras = BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras;
using RegistroAFD = BrimeNo.GerenciadorRep.Bi.Dominio.RegistroAFD;

namespace BrimeNo.MeldaLix
{
    /// <summary>
    /// Classe que controla o BI Senior.
    /// </summary>
    public class MeldaLix
    {
        #region Atributos
        /// <summary>
        /// REPs with AFD access events to send. Index 0 is the one in flight, and
        /// ManterNotificacoes replaces the whole list on each call.
        /// </summary>
        static List<BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD> lstREPAFD = new List<BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD>();
        /// <summary>
        /// REPs whose configuration is being pushed. Index 0 is the clock that the employer,
        /// employee and general-settings steps all read.
        /// </summary>
        static List<BrimeNo.GerenciadorRep.Bi.Entidade.RepBase> lstREPNaoSincronizados = new List<BrimeNo.GerenciadorRep.Bi.Entidade.RepBase>();

        /// <summary>
        /// True while a resource event is being sent. It is set before each send and cleared when
        /// the queue empties.
        /// </summary>
        private static bool _enviandoResourceStatus = false;
        public static bool EnviandoResourceStatus
        {
            get { return MeldaLix._enviandoResourceStatus; }
            set { MeldaLix._enviandoResourceStatus = value; }
        }
        /// <summary>
        /// Pending resource events in arrival order. The head stays in the list until the
        /// completion handler removes it.
        /// </summary>
        private static List<ResourceEvent> _lstResourceEvent = new List<ResourceEvent>();
        public static List<ResourceEvent> lstResourceEvent
        {
            get { return MeldaLix._lstResourceEvent; }
            set { MeldaLix._lstResourceEvent = value; }
        }
        private static bool _enviandoAccessEvents = false;
        public static bool EnviandoAccessEvents
        {
            get { return MeldaLix._enviandoAccessEvents; }
            set { MeldaLix._enviandoAccessEvents = value; }
        }
        private static bool _enviandoConfiguracoesReps = false;
        public static bool EnviandoConfiguracoesReps
        {
            get { return MeldaLix._enviandoConfiguracoesReps; }
            set { MeldaLix._enviandoConfiguracoesReps = value; }
        }
        /// <summary>
        /// Each configuration step replaces its field with a new instance built for the head REP,
        /// and that step's handler closes the same instance's connection on success.
        /// </summary>
        static GerenciadorConfigEmpregador gerEmpregador = new GerenciadorConfigEmpregador();
        static GerenciadorConfigEmpregados gerEmpregados = new GerenciadorConfigEmpregados();
        static GerenciadorConfigGeraisREP gerConfigGerais = new GerenciadorConfigGeraisREP();
        #endregion

        #region Eventos
        /// <summary>
        /// Subscribes the two completion handlers that advance the access and resource queues.
        /// Calling it twice would subscribe them twice, so each completion would remove two items.
        /// </summary>
        public static void InicializarEventos()
        {
            LogManager.GravarLog("bi", ResourceSenior.BI_INICIALIZACAO_EVENTOS_GERENCIADOR);
            GerenciadorMeldaLix.OnFinalizouEnvioAccessEvents += new EventHandler<EventArgs>(GerenciadorMeldaLix_OnFinalizouEnvioAccessEvents);
            GerenciadorMeldaLix.OnFinalizouEnvioResourceEvent += new EventHandler<EventArgs>(GerenciadorMeldaLix_OnFinalizouEnvioResourceEvent);
        }

        /// <summary>
        /// Runs when the client finishes a batch of access events: it drops the REP just sent and
        /// starts the next one. Example: list [A, B]. A finishes, A is removed and B is sent; B
        /// finishes, the list is empty and the flag goes false.
        /// </summary>
        private static void GerenciadorMeldaLix_OnFinalizouEnvioAccessEvents(object sender, EventArgs e)
        {
            // The count check avoids an out-of-range exception when a completion arrives with the
            // list already empty.
            if (lstREPAFD.Count > 0)
            {
                lstREPAFD.RemoveAt(0);

            }
            if(lstREPAFD.Count > 0)
            {
                _enviandoAccessEvents = true;
                EnviarNotificacoesRepAFD(lstREPAFD[0]);
            }

            else
            {
                _enviandoAccessEvents = false;
            }
        }

        /// <summary>
        /// Same pattern for resource events: it removes the event just sent, then sends the new
        /// head through NotificarEventoPapel.
        /// </summary>
        private static void GerenciadorMeldaLix_OnFinalizouEnvioResourceEvent(object sender, EventArgs e)
        {
            if (_lstResourceEvent.Count > 0)
            {
                _lstResourceEvent.RemoveAt(0);

            }
            if (_lstResourceEvent.Count > 0)
            {
                // Blocks the thread raising the completion event for 100 ms before the next send.
                Thread.Sleep(100);
                _enviandoResourceStatus = true;
                NotificarEventoPapel();
            }

            else
            {
                _enviandoResourceStatus = false;
            }
        }
        #endregion

        #region configurações
        /// <summary>
        /// Método para pesquisar configurações do driver.
        /// </summary>
        /// <returns>Retorna entidade de configuração.</returns>
        public static ConfigSenior PesquisarConfiguracoes()
        {
            // Each call reads through a new SeniorDA. A failure is logged under the exception log
            // type and rethrown to the caller.
            try
            {
                SeniorDA.SeniorDA seniorDA = new SeniorDA.SeniorDA();
                return seniorDA.PesquisarConfiguracoes();
            }
            catch (Exception e)
            {                
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_BI_CARREGAR_CONFIGS_DRIVER);              
                throw e;
            }
        }

        /// <summary>
        /// Método paa alterar configurações.
        /// </summary>
        /// <param name="_config"> Entidade ConfigSenior.</param>
        /// <returns>Retorna se gravou a configuração</returns>
        public static bool AlterarConfiguracoes(ConfigSenior _config)
        {
            try
            {
                // The change is logged before saving, so the line appears even when the save then
                // fails and the exception is rethrown.
                LogManager.GravarLog("bi", ResourceSenior.BI_ALTEROU_CONFIGS_DRIVER);
                SeniorDA.SeniorDA seniorDA = new SeniorDA.SeniorDA();
                return seniorDA.AlterarConfiguracoes(_config);
            }
            catch (Exception e)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_BI_ALTERAR_CONFIGS_DRIVER);               
                throw e;
            }
        }

        /// <summary>
        /// Se o envio automático de eventos estiver habilitado, conecta o client Senior.
        /// Se desabilitado, desconecta o Client Senior.
        /// </summary>
        public static void ManterConexao()
        {
            try
            {
              
                // The configuration is reloaded on every call, so a change to
                // EnvioAutomaticoEventos takes effect on the next call.
                ConfigSenior config = PesquisarConfiguracoes();
                if (config.EnvioAutomaticoEventos == true )
                {
                  
                    // Connects only when there is no client or it is not connected, so repeated
                    // calls while connected do nothing. The certificate is loaded from CaminhoCer
                    // before the connection starts.
                    if (GerenciadorMeldaLix.GetInstance().ClientSenior == null || GerenciadorMeldaLix.GetInstance().ClientSenior.Conectado == false)
                    {
                        LogManager.GravarLog("bi", ResourceSenior.BI_SOLICITA_CONEXAO_DRIVER);
                        GerenciadorMeldaLix.GetInstance().getCertificado(config.CaminhoCer);
                        // IPAddress.Parse throws FormatException on a malformed address. The catch
                        // below logs it with the message, and the method returns normally.
                        GerenciadorMeldaLix.GetInstance().IniciarConexaoSenior(config.Port, config.DriverId, System.Net.IPAddress.Parse(config.IP));
                    }
                }
                else
                {
                    if (GerenciadorMeldaLix.GetInstance().ClientSenior != null && GerenciadorMeldaLix.GetInstance().ClientSenior.Conectado == true)
                    {
                        
                        LogManager.GravarLog("bi", ResourceSenior.BI_SOLICITA_DESCONEXAO_DRIVER);
                        GerenciadorMeldaLix.GetInstance().ClientSenior.Desconectar();
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the configuration methods, errors are logged and not rethrown here, so a
                // caller that polls this method keeps running.
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_BI_MANTER_CONEXAO + e.Message);
            }
        }

        /// <summary>
        /// Método para verificar as notificações a serem enviadas.
        /// </summary>
        public static void ManterNotificacoes()
        {
            // Precondition: ClientSenior must already exist, because only Conectado is checked.
            if (GerenciadorMeldaLix.GetInstance().ClientSenior.Conectado == true)
            {               
                // Replaces the access queue with a fresh query result and sends its first REP. The
                // completion handler then works through the rest.
                lstREPAFD = BrimeNo.GerenciadorRep.Bi.Dominio.RepAFD.PesquisarRegistrosRepAFD();
                if (lstREPAFD.Count > 0)
                {
                    _enviandoAccessEvents = true;
                    EnviarNotificacoesRepAFD(lstREPAFD[0]);
                }

                else
                {
                    _enviandoAccessEvents = false;
                }
            }
        }

        /// <summary>
        /// Se o client Senior estiver conectado, pesquisa os Reps a serem atualizados.
        /// </summary>
        public static void ManterAtualizacoes()
        {
            if (GerenciadorMeldaLix.GetInstance().ClientSenior.Conectado == true)
            {
                // Fresh list of unsynchronized REPs. Both busy flags are raised before the chain
                // starts at the head, and they are lowered here when there is nothing to push.
                lstREPNaoSincronizados = BrimeNo.GerenciadorRep.Bi.Dominio.RepBase.PesquisarRepsNaoSincronizados();
                if (lstREPNaoSincronizados.Count > 0)
                {
                    GerenciadorMeldaLix.EnviandoConfigsReps = true;
                    _enviandoConfiguracoesReps = true;
                    EnviarConfiguracoesParaRep(lstREPNaoSincronizados[0]);
                }
                else
                {
                    GerenciadorMeldaLix.EnviandoConfigsReps = false;
                    _enviandoConfiguracoesReps = false;
                }
            }
        }

        #endregion

        #region Metodos para envio das requisições

        /// <summary>
        /// Método para realziar envio das notificações AFD relacionadas ao REP.
        /// </summary>
        private static void EnviarNotificacoesRepAFD(BrimeNo.GerenciadorRep.Bi.Entidade.RepAFD repAFD)
        {
            // Loads the unprocessed access events of one REP and hands them to the client in one
            // call. Completion arrives later through OnFinalizouEnvioAccessEvents.
            List<AccessEvent> LstAccessEvent = RegistroAFD.PesquisarAccessEventsNaoProcessados(repAFD);
            GerenciadorMeldaLix.EnviandoAccessEvents = true;
            GerenciadorMeldaLix.GetInstance().EnviarAccessEvents(LstAccessEvent);
        }

        /// <summary>
        /// Método para realizar envio das configurações do Rep.
        /// </summary>
        /// <param name="repBase">entidade RepBase</param>
        private static void EnviarConfiguracoesParaRep(BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repBase)
        {
            LogManager.GravarLog("bi", ResourceSenior.BI_ENVIANDO_CONFIGS_REP+repBase.RepIdSenior);
            // Builds a RepBarras from the entity's address, port, number, terminal id, key,
            // location and passwords, with null as the sixth argument. The ushort cast keeps only
            // the low 16 bits of TerminalId.
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBaseSemPapel = new RepBarras(repBase.Ip, repBase.Porta, repBase.Numero, (ushort)repBase.TerminalId, repBase.ChaveComunicacao, null, repBase.Local, repBase.SenhaRelogio, repBase.SenhaComunic, repBase.SenhaBio);
            // RepId is not among the constructor arguments, so it is set afterwards.
            repBaseSemPapel.RepId = repBase.RepId;
            // Step 1 of 3: employer settings. The chain goes employer, then employees, then
            // general settings, and the next step starts once the previous one reports
            // success.
            gerEmpregador = new GerenciadorConfigEmpregador(repBaseSemPapel);
            gerEmpregador.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerEmpregador_OnNotificarParaUsuario);
            gerEmpregador.IniciarProcesso();
            // Turns the configuration timer on once the first step has started.
            // EnviarConfigParaRep turns it off when the list is empty.
            GerenciadorMeldaLix.GetInstance().ControlaTimerConfig(true);
        }
        #endregion

        /// <summary>
        /// Adiciona resourceEvent a ser enviado.
        /// </summary>
        /// <param name="ResourceEvent">Parâmetroo</param>
        public static void AdicionarResourceEvent(ResourceEvent ResourceEvent)
        {
            // Only queues the event. Nothing is sent until NotificarEventoPapel is called.
            _lstResourceEvent.Add(ResourceEvent);
        }

        /// <summary>
        /// Método para realizar envio da notificação de papel ausente no Rep.
        /// </summary>
        public static void NotificarEventoPapel()
        {
            // Sends the head without removing it. Removal happens in the resource completion
            // handler, which then calls this method again for the next event.
            if (_lstResourceEvent.Count > 0)
            {
                LogManager.GravarLog("bi", ResourceSenior.BI_REP_SEM_PAPEL + _lstResourceEvent[0].DeviceId);
                _enviandoResourceStatus = true;
                GerenciadorMeldaLix.EnviandoResourceStatus = true;
                GerenciadorMeldaLix.GetInstance().NotificarResourceEvent(_lstResourceEvent[0]);
            }
        }

        #region Eventos para envio de configurações

        /// <summary>
        /// Step 2. On success the connection is closed and the general settings are tried on the same
        /// clock; on error the code skips to the next clock.
        /// </summary>
        private static void gerEmpregados_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            // Only Sucesso and Erro are handled. Any other result value leaves the chain where it
            // is.
            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    // The step's connection is closed, and the thread waits 100 ms before the next
                    // step opens its own.
                    gerEmpregados.EncerrarConexao();
                    Thread.Sleep(100);
                    // The REP is rebuilt from lstREPNaoSincronizados[0] rather than taken from the
                    // sender, so the head must not change while a step is running.
                    BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repAtual = lstREPNaoSincronizados[0];
                    BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBaseSemPapel = new RepBarras(repAtual.Ip, repAtual.Porta, repAtual.Numero, (ushort)repAtual.TerminalId, repAtual.ChaveComunicacao, null, repAtual.Local, repAtual.SenhaRelogio, repAtual.SenhaComunic, repAtual.SenhaBio);
                    repBaseSemPapel.RepId = repAtual.RepId;
                    gerConfigGerais = new GerenciadorConfigGeraisREP(repBaseSemPapel);
                    gerConfigGerais.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerConfigGerais_OnNotificarParaUsuario);
                    gerConfigGerais.IniciarProcesso();
                    break;
                case EnumEstadoResultadoFinalProcesso.Erro:
                    EnviarConfigParaRep();
                    break;
                    
            }
        }

        /// <summary>
        /// Step 1 result. On success the connection is closed and the employee step starts for the
        /// head clock; on error the code skips to the next clock.
        /// </summary>
        private static void gerEmpregador_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    gerEmpregador.EncerrarConexao();
                    Thread.Sleep(100);
                    // Same rebuild from the list head as in the employee handler, so the employee
                    // step targets the clock whose employer step just succeeded.
                    BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repAtual = lstREPNaoSincronizados[0];
                    BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBaseSemPapel = new RepBarras(repAtual.Ip, repAtual.Porta, repAtual.Numero, (ushort)repAtual.TerminalId, repAtual.ChaveComunicacao, null, repAtual.Local, repAtual.SenhaRelogio, repAtual.SenhaComunic, repAtual.SenhaBio);
                    repBaseSemPapel.RepId = repAtual.RepId;
                    gerEmpregados = new GerenciadorConfigEmpregados(repBaseSemPapel);
                    gerEmpregados.OnNotificarParaUsuario += new EventHandler<NotificarParaUsuarioEventArgs>(gerEmpregados_OnNotificarParaUsuario);
                    gerEmpregados.IniciarProcesso();
                    break;
                case EnumEstadoResultadoFinalProcesso.Erro:
                    EnviarConfigParaRep();
                    break;
            }
        }

        /// <summary>
        /// Step 3 result. Either way the chain moves on to the next REP. On error, the REP's
        /// terminal row is first updated with Sincronizado set to false through TipoTerminal; on
        /// success nothing is updated here.
        /// </summary>
        private static void gerConfigGerais_OnNotificarParaUsuario(object sender, NotificarParaUsuarioEventArgs e)
        {
            switch (e.EstadoResultadoProcesso)
            {
                case EnumEstadoResultadoFinalProcesso.Erro:
                    BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal terminal = new BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal();
                    BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal dominioTerminal = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                    // The head is still the REP that failed, because EnviarConfigParaRep has not
                    // removed it yet.
                    terminal.RepId = lstREPNaoSincronizados[0].RepId;
                    terminal.Sincronizado = false;
                    dominioTerminal.AtualizarSincronizado(terminal, System.Data.CommandType.Text);
                    EnviarConfigParaRep();
                    break;
                case EnumEstadoResultadoFinalProcesso.Sucesso:
                    EnviarConfigParaRep();
                    break;
            }
        }        

        /// <summary>
        /// Ends one REP: it drops the head and starts the employer step for the new head. When no
        /// REP remains, it clears both busy flags and stops the configuration timer. Example: with
        /// [R1, R2], finishing R1 leaves [R2] and R2 starts; finishing R2 leaves [] and the timer
        /// stops.
        /// </summary>
        private static void EnviarConfigParaRep()
        {
            // The count check sends a call on an empty list straight to the stop branch.
            if (lstREPNaoSincronizados.Count > 0)
            {
                lstREPNaoSincronizados.RemoveAt(0);
            }
            if (lstREPNaoSincronizados.Count > 0)
            {
                EnviarConfiguracoesParaRep(lstREPNaoSincronizados[0]);
            }
            else
            {
                GerenciadorMeldaLix.EnviandoConfigsReps = false;
                _enviandoConfiguracoesReps = false;
                GerenciadorMeldaLix.GetInstance().ControlaTimerConfig(false);
            }

        }
        #endregion
    }
}
