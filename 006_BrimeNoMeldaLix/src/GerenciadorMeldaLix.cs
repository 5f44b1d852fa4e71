/*
 * Runs a TCP session with a driver server through one shared manager: it loads a certificate,
 * opens a ClienteAssincronoSenior, authenticates, and asks for device data and person lists.
 * Received envelopes arrive through the client's OnChegouEnvelope event. They are sent by msgType
 * and msgID to static parsers that decode big-endian payloads and write employers, REPs and
 * employees to the database through the Bi domain classes. Access events go out one at a time,
 * each waiting for an ACK with the matching msgNumber, while a resource status send ends on any
 * ACK; 30 s timers end either wait if no ACK comes. Most state is static and reached through the
 * singleton from GetInstance, so getCertificado must load the certificate before
 * IniciarConexaoSenior, which must run on that singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BrimeNo.MeldaLix.MsgTcp;
using System.Net.Sockets;
using System.Net;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using RegistroAFD = BrimeNo.GerenciadorRep.Da.RegistroAFD;
using System.IO;
using BrimeNo.SeniorEntity;
using System.Timers;
using BrimeNo.SeniorEntity.Properties;
using BrimeNo.GerenciadorRep.Da;
using BrimeNo.Framework.Comunicacao;
using BrimeNo.SeniorDA;
using System.Data;

namespace BrimeNo.MeldaLix
{
    /// <summary>
    /// Holds instance state (client, timers, certificate, access-event queue) next to static state
    /// used by the static envelope parsers, which reach instance members through GetInstance.
    /// </summary>
    public class GerenciadorMeldaLix
    {
        /// <summary>
        /// System.Timers timers used as time limits: the access and resource timers end a send that
        /// got no ACK, and the config timer clears EnviandoConfigsReps on each tick. They have no
        /// Elapsed handler and the default interval until InicializaEventosInstancia runs.
        /// </summary>
        Timer _timerAccessEventes = new Timer();
        Timer _timerResourceEvents = new Timer();
        Timer _timerConfigReps = new Timer();

        /// <summary>
        /// Certificate bytes loaded by getCertificado and sent in the authentication request; a
        /// later failed read leaves the previous value in place.
        /// </summary>
        byte[] certificado;
        /// <summary>
        /// Queue of access events being sent; index 0 is the event in flight, and it is removed
        /// only when UpdateAccessEvent sees its ACK.
        /// </summary>
        private List<AccessEvent> _lstAccessEvent;
        /// <summary>
        /// Supplies CaminhoCer, Port, DriverId and IP whenever RequestPersonList_M05_23 or
        /// RequestDeviceData has to open a new connection.
        /// </summary>
        private ConfigSenior _configSenior = new ConfigSenior();
        /// <summary>
        /// Used during an access-event batch: EnviarAccessEvents opens its connection and
        /// UpdateAccessEvent closes it after the last ACK.
        /// </summary>
        RegistroAFD registroAFDDa = new RegistroAFD();
        /// <summary>
        /// msgNumber of the last access event sent; an ACK advances the queue only when its
        /// msgNumber equals this value.
        /// </summary>
        int _accessEventMsgNumber = 0;
        /// <summary>
        /// Recorded by NotificarResourceEvent; the ACK handling in TratarRespostaComunicacao ends a
        /// resource send without comparing against it.
        /// </summary>
        int _resourceEventMsgNumber = 0;
        /// <summary>
        /// Static flags marking a send in progress; they decide how an incoming ACK is treated and
        /// are cleared by the ACK path or by the matching timer.
        /// </summary>
        static bool _enviandoAccessEvents = false;
        static bool _enviandoResourceStatus = false;
        static bool _enviandoConfigsReps = false;
        /// <summary>
        /// Current connection, replaced by a new object on each IniciarConexaoSenior call; the ACK,
        /// NACK and notify methods use it without a null check, so a connection must have been
        /// started first.
        /// </summary>
        private ClienteAssincronoSenior _clientSenior;

        /// <summary>
        /// Singleton backing field shared by GetInstance, Instancia and GerenciadorSenior.
        /// </summary>
        static GerenciadorMeldaLix _instancia = null;
        /// <summary>
        /// These static lists are rebuilt from scratch on each device data response (REPs,
        /// employers, devices) or person list (persons, employees) and then used to update the
        /// database.
        /// </summary>
        static List<RepBase> _listRepsDriver = new List<RepBase>();
        static List<Empregador> _listEmpregadorDriver = new List<Empregador>();
        static List<ResourceEvent> _lstResourceEvent = new List<ResourceEvent>();
        static List<Device> _lstDevices = new List<Device>();
        static List<Person> _lstPerson = new List<Person>();
        static List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado> _lstEmpregadosDriver = new List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado>();
        /// <summary>
        /// Set from the 4-byte count at the head of a person list payload; the parse loop can stop
        /// earlier if the buffer runs out.
        /// </summary>
        static int _personCount; //Quantidade de  empregados
        /// <summary>
        /// Only TratarPersonListResponse_R05_23 increments it, once per newly inserted person
        /// however many employer rows that insert creates; both person list parsers reset it to 0.
        /// </summary>
        static int _qtdRegistrosEmpregados_R05_23; // Guarda a quantidado de empregados já gravados no banco.
        /// <summary>
        /// Static events for the UI; most are raised with a null sender, and OnUpdateLabelEventArgs
        /// carries the text to show.
        /// </summary>
        public static event EventHandler<EventArgs> OnFinalizouEnvioAccessEvents;
        public static event EventHandler<EventArgs> OnFinalizouEnvioResourceEvent;
        public static event EventHandler<OnNotificaGravacaoEmpregadosEventArgs> OnNotificaGravacaoEmpregados;
        public static event EventHandler<OnUpdateLabelEventArgs> OnConectouDriverSenior;
        public static event EventHandler<OnUpdateLabelEventArgs> OnRecebeuEmpregados;
        public static event EventHandler<OnUpdateLabelEventArgs> OnRecebeuDispositivos;
        /// <summary>
        /// An instance property that still reads and writes the static singleton, creating it on
        /// first get just like GetInstance.
        /// </summary>
        public GerenciadorMeldaLix GerenciadorSenior
        {
            get
            {
                if (_instancia == null)
                {
                    _instancia = new GerenciadorMeldaLix();
                }
                return GerenciadorMeldaLix._instancia;
            }
            set
            {
                GerenciadorMeldaLix._instancia = value;
            }
        }

        /// <summary>
        /// Lazily creates the singleton on the first call; if anything throws, the exception is
        /// swallowed and null is returned.
        /// </summary>
        public static GerenciadorMeldaLix GetInstance()
        {
            try
            {
                if (GerenciadorMeldaLix.Instancia == null)
                {
                    GerenciadorMeldaLix.Instancia = new GerenciadorMeldaLix();
                }
                return GerenciadorMeldaLix.Instancia;
            }
            catch(Exception ex)
            {
                return null;
            }
        }

        #region Propriedades
        public Timer TimerAccessEvents
        {
            get { return _timerAccessEventes; }
            set { _timerAccessEventes = value; }
        }

        public Timer TimerResourceEvents
        {
            get { return _timerResourceEvents; }
            set { _timerResourceEvents = value; }
        }

        public Timer TimerConfigReps
        {
            get { return _timerConfigReps; }
            set { _timerConfigReps = value; }
        }

        public int AccessEventMsgNumber
        {
            get { return _accessEventMsgNumber; }
            set { _accessEventMsgNumber = value; }
        }

        public int ResourceEventMsgNumber
        {
            get { return _resourceEventMsgNumber; }
            set { _resourceEventMsgNumber = value; }
        }

        /// <summary>
        /// Static because the static envelope parsers read and write these flags directly.
        /// </summary>
        public static bool EnviandoAccessEvents
        {
            get { return _enviandoAccessEvents; }
            set { _enviandoAccessEvents = value; }
        }

        public static bool EnviandoResourceStatus
        {
            get { return _enviandoResourceStatus; }
            set { _enviandoResourceStatus = value; }
        }

        public static bool EnviandoConfigsReps
        {
            get { return _enviandoConfigsReps; }
            set { _enviandoConfigsReps = value; }
        }

        public List<AccessEvent> LstAccessEvent
        {
            get { return _lstAccessEvent; }
            set { _lstAccessEvent = value; }
        }

        public ConfigSenior ConfigSenior
        {
            get { return _configSenior; }
            set { _configSenior = value; }
        }

        public ClienteAssincronoSenior ClientSenior
        {
            get { return _clientSenior; }
            set { _clientSenior = value; }
        }

        /// <summary>
        /// Unlike GetInstance, this getter never creates an instance; it is null until GetInstance
        /// or GerenciadorSenior has run or a value has been assigned.
        /// </summary>
        public static GerenciadorMeldaLix Instancia
        {
            get { return _instancia; }
            set { _instancia = value; }
        }

        /// <summary>
        /// The setters replace the whole list; the parsers use them to start each response with
        /// empty lists, so a caller holding an old list keeps the old data.
        /// </summary>
        public static List<RepBase> LstRepsDriver
        {
            get { return _listRepsDriver; }
            set { _listRepsDriver = value; }
        }

        public static List<Empregador> LstEmpregadorDriver
        {
            get { return _listEmpregadorDriver; }
            set { _listEmpregadorDriver = value; }
        }

        public static List<ResourceEvent> lstResourceEvent
        {
            get { return _lstResourceEvent; }
            set { _lstResourceEvent = value; }
        }

        public static List<Device> LstDevices
        {
            get { return _lstDevices; }
            set { _lstDevices = value; }
        }

        public static List<Person> LstPerson
        {
            get { return _lstPerson; }
            set { _lstPerson = value; }
        }

        public static List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado> LstEmpregadosDriver
        {
            get { return _lstEmpregadosDriver; }
            set { _lstEmpregadosDriver = value; }
        }
        
        public static int PersonCount
        {
            get { return _personCount; }
            set { _personCount = value; }
        }

        public static int QtdRegistrosEmpregados_R05_23
        {
            get { return _qtdRegistrosEmpregados_R05_23; }
            set { _qtdRegistrosEmpregados_R05_23 = value; }
        }
      
        #endregion

        #region Eventos

        /// <summary>
        /// Inicializa os eventos da instância conflorme eles forem declarados nas classes ClienteAssícronoSenior e GerenciadorMeldaLix.
        /// </summary>
        public void InicializaEventosInstancia()
        {
            // Subscribes through Instancia.ClientSenior, so it must run on the singleton after
            // _clientSenior has been assigned, as IniciarConexaoSenior does; each new client gets
            // its own subscriptions.
            Instancia.ClientSenior.OnChegouEnvelope += new EventHandler<ChegouEnvelopeSeniorEventArgs>(ClientSenior_OnChegouEnvelope);
            Instancia.ClientSenior.OnChegouAck += new EventHandler<ChegouAckSeniorEventArgs>(ClientSenior_OnChegouAck);
            Instancia.ClientSenior.OnSocketExceptionEvento += new EventHandler<SocketExceptionEventoEventArgs>(ClientSenior_OnSocketExceptionEvento);
            Instancia.ClientSenior.OnTimeoutEnvioAck += new EventHandler<TimeoutEnvioAckEventArgs>(ClientSenior_OnTimeoutEnvioAck);

            // AutoReset keeps the config timer firing every interval; the access and resource
            // handlers stop their own timer on the first tick, so those act once per start.
            _timerAccessEventes.AutoReset = true;
            _timerResourceEvents.AutoReset = true;
            _timerConfigReps.AutoReset = true;

            // The timers belong to the instance and outlive each client, so every reconnection
            // removes their handlers before adding them, leaving one handler per timer.
            _timerAccessEventes.Elapsed -= new ElapsedEventHandler(_timerAccessEventes_Elapsed);
            _timerResourceEvents.Elapsed -= new ElapsedEventHandler(_timerResourceEvents_Elapsed);
            _timerConfigReps.Elapsed -= new ElapsedEventHandler(_timerConfigReps_Elapsed);
            _timerAccessEventes.Elapsed += new ElapsedEventHandler(_timerAccessEventes_Elapsed);
            _timerResourceEvents.Elapsed += new ElapsedEventHandler(_timerResourceEvents_Elapsed);
            _timerConfigReps.Elapsed += new ElapsedEventHandler(_timerConfigReps_Elapsed);

            // Intervals are in milliseconds: 30000 is 30 s for access and resource sends, 300000
            // is 5 minutes for the config timer.
            _timerAccessEventes.Interval = 30000;
            _timerResourceEvents.Interval = 30000;
            _timerConfigReps.Interval = 300000;

        }

        /// <summary>
        /// Starts the config timer when IniciaPara is true and stops it otherwise.
        /// </summary>
        public void ControlaTimerConfig(Boolean IniciaPara)
        {
            if (IniciaPara)
            {
                _timerConfigReps.Start();
            }
            else
            {
                _timerConfigReps.Stop();
            }           
        }

        /// <summary>
        /// Runs on a thread pool thread every 5 minutes while the timer is started and does nothing
        /// but clear the flag.
        /// </summary>
        void _timerConfigReps_Elapsed(object sender, ElapsedEventArgs e)
        {
            GerenciadorMeldaLix.EnviandoConfigsReps = false;
        }

        /// <summary>
        /// Fires when a resource status send got no ACK within 30 s: it clears the flag, stops the
        /// timer so it fires only once, and raises the same completion event as the ACK path.
        /// </summary>
        void _timerResourceEvents_Elapsed(object sender, ElapsedEventArgs e)
        {
            _enviandoResourceStatus = false;
            _timerResourceEvents.Stop();
            EventArgs args = new EventArgs();
            if (OnFinalizouEnvioResourceEvent != null)
            {
                OnFinalizouEnvioResourceEvent(null, args);
            }
        }

        /// <summary>
        /// Same timeout for access events; it ends the batch even if events remain in
        /// _lstAccessEvent, and later ACKs no longer reach UpdateAccessEvent because
        /// _enviandoAccessEvents is now false.
        /// </summary>
        void _timerAccessEventes_Elapsed(object sender, ElapsedEventArgs e)
        {
            _enviandoAccessEvents = false;
            _timerAccessEventes.Stop();
            EventArgs args = new EventArgs();
            if (OnFinalizouEnvioAccessEvents != null)
            {
                OnFinalizouEnvioAccessEvents(this, args);
            }
        }

        /// <summary>
        /// Timeouts, socket errors and ACK notifications from the client are subscribed to but do
        /// nothing here; ACK messages arriving as envelopes are handled in
        /// TratarRespostaComunicacao.
        /// </summary>
        static void ClientSenior_OnTimeoutEnvioAck(object sender, TimeoutEnvioAckEventArgs e)
        {
        }

        static void ClientSenior_OnSocketExceptionEvento(object sender, SocketExceptionEventoEventArgs e)
        {
        }

        static void ClientSenior_OnChegouAck(object sender, ChegouAckSeniorEventArgs e)
        {
        }

        /// <summary>
        /// Every received envelope enters the class here, on whatever thread the client raises the
        /// event, and the parsers run on that same thread.
        /// </summary>
        static void ClientSenior_OnChegouEnvelope(object sender, ChegouEnvelopeSeniorEventArgs e)
        {
            TratarEnvelopeSenior(e.Envelope);
        }
        #endregion

        //EventHandler para informar que o processo de atualização foi encerrado, independente de sucesso ou insucesso.
        public static event EventHandler<EventArgs> FinalizouAtualizacao;

        #region Tratamento de Comandos

        /// <summary>
        /// Actions que tratam as mensagens recebidas do servidor.
        /// </summary>
        /// <param name="envelopeSenior"></param>
        private static void TratarEnvelopeSenior(EnvelopeSenior envelopeSenior)
        {
            // Dispatches on msgType: 0 is communication responses (ACK, NACK, device data), 1
            // authentication, 4 device configuration, 5 person data; anything else gets an Unknown
            // Command reply.
            try
            {
                switch (envelopeSenior.msgType)
                {
                    case 4:
                        TratarMensagemDeConfiguracaoDeDispositivo(envelopeSenior);
                        break;

                    case 0:
                        TratarRespostaComunicacao(envelopeSenior);
                        break;

                    case 1:
                        TratarRespostaAutenticacao(envelopeSenior);
                        break;

                    case 5:
                        TratarMensagemListaDeDados(envelopeSenior);
                        break;

                    default:
                        // Unknown types are answered through the instance, which only logs when no
                        // client exists.
                        GerenciadorMeldaLix.GetInstance().UnknownCommand_R00_06();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions that escape the branch handlers are logged here and not rethrown.
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_TRATAR_ENVELOPE + ex.Message);
            }
        }

        private static void TratarMensagemDeConfiguracaoDeDispositivo(EnvelopeSenior envelopeSenior)
        {
            try
            {
                // Only msgID 5 is handled; it goes to the same parser as msgType 0 msgID 4.
                switch (envelopeSenior.msgID)
                {
                    case 5:
                       LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_DEVICE_CONFIGURATION + envelopeSenior.msgNumber.ToString());
                       TratarDeviceDataResponse_R00_04(envelopeSenior);
                        break;

                    default:
                        GerenciadorMeldaLix.GetInstance().UnknownCommand_R00_06();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_MSG_DEVICE_CONFIG + ex.Message);
            }
        }

        private static void TratarRespostaComunicacao(EnvelopeSenior envelopeSenior)
        {
            try
            {
                switch (envelopeSenior.msgID)
                {
                    case 0: //Todos são ACK, excessões estão sendo tratadas no MTYPE_SPECIAL
                        LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_ACK + envelopeSenior.msgNumber.ToString());

                        // An ACK is offered to the access-event queue only while a batch is in
                        // progress; UpdateAccessEvent then checks its msgNumber.
                        if (_enviandoAccessEvents) GerenciadorMeldaLix.GetInstance().UpdateAccessEvent(envelopeSenior);
                        // A resource status send ends on any ACK received while the flag is set,
                        // whatever its msgNumber: the timeout stops and the completion event is
                        // raised.
                        if (_enviandoResourceStatus)
                        {
                            _enviandoResourceStatus = false;
                            GerenciadorMeldaLix.GetInstance().TimerResourceEvents.Stop();
                            EventArgs args = new EventArgs();
                            if (OnFinalizouEnvioResourceEvent != null)
                            {
                                OnFinalizouEnvioResourceEvent(null, args);
                            }
                        }

                        break;

                    case 1: //Todos são NACK, excessões estão sendo tratadas no MTYPE_SPECIAL
                        // A NACK whose msgNumber is 1 is reported to the UI as a rejected
                        // connection; every NACK is logged.
                        if (envelopeSenior.msgNumber == 1){
                            if (OnConectouDriverSenior != null){
                                OnUpdateLabelEventArgs e = new OnUpdateLabelEventArgs(ResourceSenior.msgDRIVER_CONEXAO_REJEITADA);
                                OnConectouDriverSenior(null, e);
                    }
                        }
                        LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_NACK + envelopeSenior.msgNumber.ToString());
                        break;

                    // Device data response, parsed and written to the database by
                    // TratarDeviceDataResponse_R00_04.
                    case 4:
                      
                            LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_DEVICE_DATA_RESPONSE + envelopeSenior.msgNumber);
                            TratarDeviceDataResponse_R00_04(envelopeSenior);
                        
                        break;

                    // msgID 7 is accepted and ignored, so it triggers no Unknown Command reply.
                    case 7:
                        break;

                    default:
                        GerenciadorMeldaLix.GetInstance().UnknownCommand_R00_06();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_TRATAR_RESPOSTA_COMUNIC + ex.Message);
            }
        }

        private static void TratarRespostaAutenticacao(EnvelopeSenior envelopeSenior)
        {
            // Any msgType 1 envelope, whatever its msgID, is reported as a successful connection;
            // none of its content is read.
            if (OnConectouDriverSenior != null)
            {
                OnUpdateLabelEventArgs e = new OnUpdateLabelEventArgs(ResourceSenior.msgDRIVER_CONECTADO_COM_SUCESSO);
                OnConectouDriverSenior(null, e);
            }
            LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_AUTHENTICATION_SUCCESSFULL + envelopeSenior.msgNumber.ToString());

        }

        private static void TratarMensagemListaDeDados(EnvelopeSenior envelopeSenior)
        {
            try
            {
                // msgID 12 inserts or updates persons, 14 deletes one, and 23 is the reply to
                // RequestPersonList_M05_23.
                switch (envelopeSenior.msgID)
                {
                    case 12:
                        LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_INSERT_UPDATE_PERSON + envelopeSenior.msgNumber.ToString());
                        TratarInsertUpdatePerson_M05_12(envelopeSenior);
                        break;

                    case 14:
                        LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_DELETE_PERSON + envelopeSenior.msgNumber.ToString());
                        TratarDeletePerson_M05_14(envelopeSenior);
                        break;

                    case 23:
                        LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_RCV_PERSON_LIST_RESPONSE + envelopeSenior.msgNumber.ToString());
                        TratarPersonListResponse_R05_23(envelopeSenior);

                        break;

                    default:
                        GerenciadorMeldaLix.GetInstance().UnknownCommand_R00_06();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_TRATAR_LISTA_DE_DADOS + ex.Message);
            }
        }

        private static void TratarInsertUpdatePerson_M05_12(EnvelopeSenior envelopeSenior)
        {
            try
            {
                // Waits 200 ms, then locks the singleton so that insert/update messages arriving
                // together are processed one after another; the parser sends its own ACK or NACK.
                System.Threading.Thread.Sleep(200);
                lock (GerenciadorMeldaLix.GetInstance())
                {
                    TratarPersonListResponse_R05_10(envelopeSenior);
                }
            }
            catch (Exception ex) { GerenciadorMeldaLix.GetInstance().EnviarNACK_R00_01(envelopeSenior); }
        }

        private static void TratarDeletePerson_M05_14(EnvelopeSenior envelopeSenior)
        {
            try
            {

                // The ACK goes out before parsing; if parsing or deletion throws afterwards, a
                // NACK for the same msgNumber follows it.
                GerenciadorMeldaLix.GetInstance().EnviarACK_R00_00(envelopeSenior);

                int lenPersonID = 0;
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregado empregadoBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();
                System.Threading.Thread.Sleep(100);
                BrimeNo.GerenciadorRep.Bi.Entidade.Empregado empregado = new BrimeNo.GerenciadorRep.Bi.Entidade.Empregado();

                // Obtém o tamanho da mensagem
                Array.Reverse(envelopeSenior.msgLength);
                // Array.Reverse changes the envelope's msgLength array in place to turn big-endian
                // into the order BitConverter reads on little-endian hosts: 00 00 00 2A becomes 2A
                // 00 00 00, read as 42. The value counts the header too.
                int msgLength = BitConverter.ToInt32(envelopeSenior.msgLength, 0);

                //Obtém o comprimento do envelope com os as informações do cabeçalho
                Array.Reverse(envelopeSenior.MsgAplicacaoEmBytes, 7, 2);
                // Here the header length comes from bytes 7 and 8 of the message, also reversed in
                // place, whereas the other parsers read HeaderLength or use a fixed 9.
                Int16 headerLength = BitConverter.ToInt16(envelopeSenior.MsgAplicacaoEmBytes, 7);

                //Copia o payload para um buffer.
                byte[] buffer = CopiarPayload(envelopeSenior.MsgAplicacaoEmBytes, msgLength, headerLength);
                //Ajusta o buffer para o payload
                empregado.PersonId = Encoding.Default.GetString(buffer, 0, 23).Trim();
                // The payload starts with a 23-byte person ID decoded with Encoding.Default and
                // trimmed of padding; DeslocaBufferResposta then drops those bytes, so the next
                // field sits at index 0.
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 23);

                // Next comes one length byte and then that many bytes of PIS; a length byte of 11
                // makes the following 11 bytes the PIS.
                lenPersonID = buffer[0];
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 1);
                empregado.Pis = Encoding.Default.GetString(buffer, 0, lenPersonID).Trim();
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, lenPersonID);

                // The stored employee is looked up by person ID and then deleted through
                // ExcluirEmpregadoPorEmpregador.
                BrimeNo.GerenciadorRep.Bi.Entidade.Empregado empRetornado = empregadoBi.PesquisarEmpregadoPorPersonId(empregado);
                empregadoBi.ExcluirEmpregadoPorEmpregador(empRetornado, System.Data.CommandType.Text);

                // Marks terminals synchronized, then raises FinalizouAtualizacao with a null
                // sender and null args, so its handlers must not use either.
                AtualizarStatusSincronizadoReps(true);
                if (FinalizouAtualizacao != null)
                {
                    FinalizouAtualizacao(null, null);
                }
            }
            catch (Exception ex) { GerenciadorMeldaLix.GetInstance().EnviarNACK_R00_01(envelopeSenior); }
        }

        /// <summary>
        /// Parser for insert/update messages (msgID 12): it ACKs first, then decodes a counted list
        /// of persons and upserts each as an employee.
        /// </summary>
        private static void TratarPersonListResponse_R05_10(EnvelopeSenior envelopeSenior)
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregador _empregadorBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregado _empregadosBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

            // Reset here, though only TratarPersonListResponse_R05_23 increments the counter.
            _qtdRegistrosEmpregados_R05_23 = 0;
            try
            {
                //Envia ACK
                GerenciadorMeldaLix.GetInstance().EnviarACK_R00_00(envelopeSenior);

                PersonCount = 0;
                LstPerson = new List<Person>();
                LstEmpregadosDriver = new List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado>();

                //Obtém o tamanho da mensagem
                Array.Reverse(envelopeSenior.msgLength);
                int msgLength = BitConverter.ToInt32(envelopeSenior.msgLength, 0);

                //Obtém o comprimento do envelope com os as informações do cabeçalho
                Int16 headerLength = BitConverter.ToInt16(envelopeSenior.HeaderLength, 0);

                //Copia o payload para um buffer.
                byte[] buffer = CopiarPayload(envelopeSenior.MsgAplicacaoEmBytes, msgLength, headerLength);

                //Ajusta o buffer para o payload
                Array.Reverse(buffer, 0, 4);
                // HeaderLength is read without reversing, unlike msgLength. The payload starts
                // with a big-endian 4-byte person count, so 00 00 00 03 reads as 3.
                PersonCount = BitConverter.ToInt32(buffer, 0);
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 4);

                int count;

                // Each Person constructor consumes its own record from buffer by ref; the loop
                // stops at PersonCount or when the buffer is empty, so a short payload yields
                // fewer persons than announced.
                for (count = 0; count < PersonCount && buffer.Length > 0; count++)
                {
                    LstPerson.Add(new Person(ref buffer, true));
                }
                
                foreach (Person pessoa in LstPerson)
                {
                    LstEmpregadosDriver.Add(new BrimeNo.GerenciadorRep.Bi.Entidade.Empregado(pessoa));
                }

                // All stored employers are loaded once, before the loop.
                BrimeNo.GerenciadorRep.Ferramentas.SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.Empregador> empregadores =
                    _empregadorBi.PesquisarEmpregadores(CommandType.Text);

                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregado emp in LstEmpregadosDriver)
                {
                    BrimeNo.GerenciadorRep.Bi.Entidade.Empregado empRetornado = _empregadosBi.PesquisarEmpregadoPorPersonId(emp);

                    // EmpregadoId 0 means no stored match. A match is updated; otherwise the
                    // employee is inserted once per stored employer, reusing the same object with
                    // EmpregadorId changed, so with 3 employers one new person gives 3 inserts.
                    if (empRetornado.EmpregadoId != 0)
                    {
                        emp.EmpregadoId = empRetornado.EmpregadoId;
                        _empregadosBi.AtualizarEmpregado(emp, CommandType.Text);
                    }
                    else
                    {
                        foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregador in empregadores)
                        {
                            emp.EmpregadorId = empregador.EmpregadorId;
                            _empregadosBi.InserirEmpregadoPorEmpregador(emp, CommandType.Text);
                        }
                    }
                }

                AtualizarStatusSincronizadoReps(true);
                if (FinalizouAtualizacao != null)
                {
                    FinalizouAtualizacao(null, null);
                }

            }
            catch (Exception ex) { GerenciadorMeldaLix.GetInstance().EnviarNACK_R00_01(envelopeSenior); }

        }

        /// <summary>
        /// Atualiza o status do TipoTerminal para sincronizado. Só permite à aplicação fazer pesquisas em outras tabelas por configurações, marcações, empregados e etc.
        /// Sem essa informação a aplicação não permite que sejam feitas as atualizações pois pode gerar incoerência de informações.
        /// </summary>
        /// <param name="Sincronizar"></param>
        private static void AtualizarStatusSincronizadoReps(bool Sincronizar)
        {
            // Any exception from the update is swallowed, so callers carry on whether or not the
            // terminals were marked.
            try
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal _terminalBi = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();
                _terminalBi.AtualizarStatusSincronizadoReps(Sincronizar);
            }
            catch (Exception ex) { }
        }

        private static byte[] CopiarPayload(byte[] mensagem, int msgLength, int headerLength)
        {
            // Rejects a null message, a negative header, a length shorter than the header, or a
            // length beyond the array; every caller catches the InvalidDataException.
            if (mensagem == null || headerLength < 0 || msgLength < headerLength || msgLength > mensagem.Length)
            {
                throw new InvalidDataException();
            }
            // msgLength includes the header, so msgLength 50 with headerLength 9 copies the 41
            // bytes at offsets 9 to 49; equal lengths give an empty buffer.
            byte[] buffer = new byte[msgLength - headerLength];
            Array.Copy(mensagem, headerLength, buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Parser for the full person list reply (msgID 23): same decoding and upsert as the
        /// insert/update path, plus progress events for new inserts.
        /// </summary>
        private static void TratarPersonListResponse_R05_23(EnvelopeSenior envelopeSenior)
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregador _empregadorBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregado _empregadosBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregado();

            _qtdRegistrosEmpregados_R05_23 = 0;

            try
            {
                OnUpdateLabelEventArgs e;

                // Unlike TratarPersonListResponse_R05_10, this reply sends no ACK and swallows
                // every exception without a NACK; it first tells the UI that the list has arrived.
                if (OnRecebeuEmpregados != null)
                {
                    e = new OnUpdateLabelEventArgs(ResourceSenior.COMUNIC_RCV_PERSON_LIST_RESPONSE);
                    OnRecebeuEmpregados(null, e);
                }

                PersonCount = 0;
                LstPerson = new List<Person>();
                LstEmpregadosDriver = new List<BrimeNo.GerenciadorRep.Bi.Entidade.Empregado>();

                //Obtém o tamanho da mensagem
                Array.Reverse(envelopeSenior.msgLength);
                int msgLength = BitConverter.ToInt32(envelopeSenior.msgLength, 0);

                //Obtém o comprimento do envelope com as informações do cabeçalho
                Int16 headerLength = BitConverter.ToInt16(envelopeSenior.HeaderLength, 0);

                //Copia o payload para um buffer.
                byte[] buffer = CopiarPayload(envelopeSenior.MsgAplicacaoEmBytes, msgLength, headerLength);

                //Ajusta o buffer para o payload
                Array.Reverse(buffer, 0, 4);
                PersonCount = BitConverter.ToInt32(buffer, 0);
                //Ajusta o buffer para o payload
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 4);

                int count;

                for (count = 0; count < PersonCount && buffer.Length > 0; count++)
                {
                    // Person is built here without the second constructor argument that the
                    // insert/update path passes.
                    LstPerson.Add(new Person(ref buffer));
                }

                foreach (Person pessoa in LstPerson)
                {
                    LstEmpregadosDriver.Add(new BrimeNo.GerenciadorRep.Bi.Entidade.Empregado(pessoa));
                }

                BrimeNo.GerenciadorRep.Ferramentas.SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.Empregador> empregadores =
                _empregadorBi.PesquisarEmpregadores(CommandType.Text);

                // Dissociando inserir mais atualizar.
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregado emp in LstEmpregadosDriver)
                {
                    BrimeNo.GerenciadorRep.Bi.Entidade.Empregado empRetornado = _empregadosBi.PesquisarEmpregadoPorPersonId(emp);

                    if (empRetornado.EmpregadoId != 0)
                    {
                        emp.EmpregadoId = empRetornado.EmpregadoId;
                        _empregadosBi.AtualizarEmpregado(emp, CommandType.Text);
                    }
                    else
                    {
                        foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregador in empregadores)
                        {
                            emp.EmpregadorId = empregador.EmpregadorId;
                            _empregadosBi.InserirEmpregadoPorEmpregador(emp, CommandType.Text);
                        }                        
                        // Only new persons are counted. The next if has no braces, so it forms the
                        // body of the modulo test, and progress is raised at 50, 100, 150 and so
                        // on, with false marking a partial count.
                        _qtdRegistrosEmpregados_R05_23++;
                        if(QtdRegistrosEmpregados_R05_23 % 50 == 0)
                        if (OnNotificaGravacaoEmpregados != null)
                        {
                            OnNotificaGravacaoEmpregadosEventArgs a = new OnNotificaGravacaoEmpregadosEventArgs( false, QtdRegistrosEmpregados_R05_23);
                            OnNotificaGravacaoEmpregados(null, a);
                        }
                    }
                }

                // The final notification carries true and the total, and it is raised even when
                // nothing new was inserted.
                if (OnNotificaGravacaoEmpregados != null)
                {
                    OnNotificaGravacaoEmpregadosEventArgs a = new OnNotificaGravacaoEmpregadosEventArgs(true, QtdRegistrosEmpregados_R05_23);
                    OnNotificaGravacaoEmpregados(null, a);
                }

                AtualizarStatusSincronizadoReps(true);

                if (FinalizouAtualizacao != null)
                {
                    FinalizouAtualizacao(null, null);
                }
            

            }
            catch (Exception ex) {  }

        }

        /// <summary>
        /// Trata a atualização das informações do Driver e Leitoras, as atualiza na entidade do BI, do banco de dados.
        /// </summary>
        /// <param name="envelopeSenior"></param>
        private static void TratarDeviceDataResponse_R00_04(EnvelopeSenior envelopeSenior)
        {
            // Replaces the static lists with this response's content, so the REPs and employers in
            // the database are brought in line with only what this message lists.
            try
            {
                if (OnRecebeuDispositivos != null)
                {
                    OnUpdateLabelEventArgs e = new OnUpdateLabelEventArgs(ResourceSenior.COMUNIC_RCV_DEVICE_DATA_RESPONSE);
                    OnRecebeuDispositivos(null, e);
                }

                int deviceListCount = 0;
                LstDevices = new List<Device>();
                LstRepsDriver = new List<RepBase>();
                LstEmpregadorDriver = new List<Empregador>();

                List<BiometricTechnology> biometricTechnology = new List<BiometricTechnology>();

                //Obtém o tamanho da mensagem

                Array.Reverse(envelopeSenior.msgLength);
                int msgLength = BitConverter.ToInt32(envelopeSenior.msgLength, 0);

                //Obtém o comprimento do envelope com os as informações do cabeçalho
                Int16 headerLength = 9;
                // The header is taken as a fixed 9 bytes here instead of being read from the
                // envelope.
                int payloadLength = (msgLength - headerLength);

                //Copia o payload para um buffer.
                byte[] buffer = CopiarPayload(envelopeSenior.MsgAplicacaoEmBytes, msgLength, headerLength);

                // The first payload byte counts BiometricTechnology entries of 5 bytes each; each
                // one reads from index 0 and the loop advances the buffer, so a count of 2
                // consumes 10 bytes.
                deviceListCount = buffer[0];
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 1);

                int count;

                for (count = 0; count < deviceListCount; count++)
                {
                    biometricTechnology.Add(new BiometricTechnology(buffer));
                    BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 5);
                }

                Int16 DeviceListLength1 = 0;
                // Then comes a big-endian 16-bit device count, so 00 04 means 4 devices.
                Array.Reverse(buffer, 0, 2);
                DeviceListLength1 = BitConverter.ToInt16(buffer, 0);
                BrimeNo.SeniorEntity.Ferramentas.DeslocaBufferResposta(ref buffer, 2);

                for (int i = 0; i < DeviceListLength1; i++)
                {
                    // Device reads a common header by ref, then DeviceFactory builds the concrete
                    // type and consumes the rest of that device's bytes, so the two calls must
                    // stay in this order.
                    Device device1 = new Device(ref buffer, false);
                    LstDevices.Add(DeviceFactory.CreateDevice(device1, ref buffer));
                }

                foreach (Device device in LstDevices) // Adiciona os REPs e Empregador enviados pelo driver em uma lista auxiliar.
                {
                    // Exact type match: only ManagerDevice itself, not a subclass, yields a REP
                    // and an employer entry.
                    if (device.GetType().Equals(typeof(ManagerDevice)))
                    {
                        LstRepsDriver.Add(new RepBase((ManagerDevice)device));
                        LstEmpregadorDriver.Add(new Empregador((ManagerDevice)device));
                    }
                }

                // Links readers to REPs through ParentDevice; if several devices share one parent,
                // the last one in LstDevices sets RepIdLeitoraSenior.
                foreach (Device device in LstDevices) // Atualiza os produtos para associar os leitores aos produtos.
                {
                    foreach (RepBase produto in LstRepsDriver)
                    {
                        if (produto.RepIdSenior == device.ParentDevice)
                        {
                            produto.RepIdLeitoraSenior = device.DeviceID;
                        }
                    }
                }
                // Reached only when parsing succeeded; on a parse exception a NACK is sent and the
                // database is untouched, though the static lists may already be partly refilled.
                VerificarAtualizacaoBase();

            }
            catch (Exception ex) { GerenciadorMeldaLix.GetInstance().EnviarNACK_R00_01(envelopeSenior); }
        }
        #endregion

        #region Métodos do Driver

        /// <summary>
        /// Asks the server for the full person list; the reply, msgType 5 msgID 23, is handled by
        /// TratarPersonListResponse_R05_23.
        /// </summary>
        public void RequestPersonList_M05_23()
        {
            // A missing client is only logged here; the else branch below then opens a new
            // connection.
            if (_clientSenior == null)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_SOCKET_NAO_INICIALIZADO);
            }

            if (_clientSenior != null && _clientSenior.Conectado)
            {
                OnUpdateLabelEventArgs e;

                if (OnRecebeuEmpregados != null)
                {
                    e = new OnUpdateLabelEventArgs(ResourceSenior.COMUNIC_SND_REQUEST_PERSON_LIST);
                    OnRecebeuEmpregados(null, e);
                }

                EnvelopeSenior envelope = new EnvelopeSenior();
                // Logs MsgNumber + 1 before the pre-increment so the log shows the number actually
                // sent: MsgNumber 7 logs 8, the request carries 8, and MsgNumber ends at 8.
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_REQUEST_PERSON_LIST + (_clientSenior.MsgNumber + 1).ToString());
                envelope.MsgAplicacao = new MsgTCP_M05_23_Request_Person_List(++(_clientSenior).MsgNumber);

                _clientSenior.Enviar(envelope, false);
            }
            else
            {
                OnUpdateLabelEventArgs e;
                // Reconnect path: reads the certificate, starts a new client, authenticates, and
                // sends the request right after on that client; if the certificate can't be read,
                // nothing is sent. IPAddress.Parse is outside any try, so an invalid IP throws
                // FormatException to the caller.
                if (GetInstance().getCertificado(_configSenior.CaminhoCer))
                {
                    GetInstance().IniciarConexaoSenior(_configSenior.Port, _configSenior.DriverId, System.Net.IPAddress.Parse(_configSenior.IP));

                    if (OnRecebeuEmpregados != null)
                    {
                        e = new OnUpdateLabelEventArgs(ResourceSenior.COMUNIC_SND_REQUEST_PERSON_LIST);
                        OnRecebeuEmpregados(null, e);
                    }

                    EnvelopeSenior envelope = new EnvelopeSenior();
                    LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_REQUEST_PERSON_LIST + (_clientSenior.MsgNumber + 1).ToString());
                    envelope.MsgAplicacao = new MsgTCP_M05_23_Request_Person_List(++(_clientSenior).MsgNumber);
                    _clientSenior.Enviar(envelope, false);
                }
            }
        }

        /// <summary>
        /// Atualiza as informações da base com as informações enviadas pelo servidor.
        /// </summary>
        private static void VerificarAtualizacaoBase()
        {
            try
            {
                // Employers are updated first because AtualizaReps finds each REP's EmpregadorId
                // through its employer's Senior ID. FinalizouAtualizacao is raised only if both
                // steps succeed, and exceptions are swallowed.
                AtualizaEmpregador();
                AtualizaReps();
                if (FinalizouAtualizacao != null)
                {
                    FinalizouAtualizacao(null, null);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Syncs stored REPs with LstRepsDriver: existing ones are updated by RepIdSenior, new ones
        /// inserted, and ones no longer sent deleted.
        /// </summary>
        private static void AtualizaReps()
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repBi = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras();
            // Stored REPs are loaded before any insert, so REPs inserted below are never
            // candidates for the deletion pass.
            List<BrimeNo.GerenciadorRep.Bi.Entidade.RepBase> repsBase = repBi.PesquisarReps();
                         
            BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal terminalBi = new BrimeNo.GerenciadorRep.Bi.Dominio.TipoTerminal();

            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repBase in LstRepsDriver)
            {
                BrimeNo.GerenciadorRep.Bi.Dominio.Empregador empregadorBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();
                BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregadorRetornado = empregadorBi.PesquisarEmpregadorPorIDSenior(repBase.EmpregadorIdSenior, CommandType.Text);

                // A REP whose employer isn't stored is skipped entirely, neither inserted nor
                // updated.
                if (empregadorRetornado.EmpregadorId != 0)
                {
                    repBase.EmpregadorId = empregadorRetornado.EmpregadorId;

                    BrimeNo.GerenciadorRep.Bi.Dominio.RepBase repMetodos = new BrimeNo.GerenciadorRep.Bi.Dominio.RepBarras();
                    BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repRetornado = repMetodos.PesquisarRepPorIDSenior(repBase.RepIdSenior, CommandType.Text);

                    // An existing REP takes over the stored RepId and ConfiguracaoId and is marked
                    // synchronized before its data and configuration are updated.
                    if (repRetornado.RepId != 0)
                    {
                        repBase.RepId = repRetornado.RepId;
                        repBase.ConfiguracaoId = repRetornado.ConfiguracaoId;

                        BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal terminal = new BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal();
                        terminal.RepId = repRetornado.RepId;
                        terminal.Sincronizado = true;
                        terminalBi.AtualizarSincronizado(terminal, CommandType.Text);
                        terminalBi.AtualizarRep(repBase, CommandType.Text);
                        terminalBi.AtualizarConfiguracoesRep(repBase, CommandType.Text);
                    }
                    else
                    {
                        // A new REP's configuration and synchronized flag are written only when
                        // InserirRep returns more than 0, using repBase.RepId.
                        if (terminalBi.InserirRep(repBase, CommandType.Text) > 0)
                        {
                            terminalBi.InserirConfiguracoesRep(repBase, CommandType.Text);
                            BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal terminal = new BrimeNo.GerenciadorRep.Bi.Entidade.TipoTerminal();
                            terminal.RepId = repBase.RepId;
                            terminal.Sincronizado = true;
                            terminalBi.AtualizarSincronizado(terminal, CommandType.Text);
                        }
                    }
                }
            }

           // Deletes every stored REP whose RepIdSenior is absent from the driver list; an empty
           // driver list deletes them all.
           foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repBaseBD in repsBase)
                 {
                     bool encontrado = false;
                              foreach (BrimeNo.GerenciadorRep.Bi.Entidade.RepBase repSenior in GerenciadorMeldaLix.LstRepsDriver)
                     {
                         if (repBaseBD.RepIdSenior == repSenior.RepIdSenior)
                                      {
                             encontrado = true;
                             break;
                        }
                    }

                               if (!encontrado)
                    {
                       repBi.ExdluirRepPorId(repBaseBD.RepId);
                     }
                }
        }

        /// <summary>
        /// Syncs stored employers with LstEmpregadorDriver by Senior ID: update, conditional
        /// insert, then delete.
        /// </summary>
        private static void AtualizaEmpregador()
        {
            BrimeNo.GerenciadorRep.Bi.Dominio.Empregador _empregadorBi = new BrimeNo.GerenciadorRep.Bi.Dominio.Empregador();

            ///Verifica se existe empregador cadastrado no driver atual no banco de dados. Se existir Inclui, se não atualiza o empregador.
            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador emp in GerenciadorMeldaLix.LstEmpregadorDriver)
            {
                // A stored employer found by Senior ID is updated under its stored EmpregadorId.
                BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empregadorRetornado = _empregadorBi.PesquisarEmpregadorPorIDSenior(emp.EmpregadorIdSenior, CommandType.Text);

                if (empregadorRetornado.EmpregadorId != 0)//Atualiza
                {
                    emp.EmpregadorId = empregadorRetornado.EmpregadorId;
                    _empregadorBi.AtualizarEmpregador(emp, CommandType.Text);
                }
                else
                {
                    // A new employer is inserted only if its description is not empty and its
                    // Senior ID is not 0.
                    if (emp.EmpregadorDesc != String.Empty && emp.EmpregadorIdSenior != 0)
                    {
                        _empregadorBi.InserirEmpregador(emp, CommandType.Text);//Inclui
                    }
                }
            }

            ///Exclui Empregadores que não existem mais no driver que enviou as atualizações.
            BrimeNo.GerenciadorRep.Ferramentas.SortableBindingList<BrimeNo.GerenciadorRep.Bi.Entidade.Empregador> empregadores =
                _empregadorBi.PesquisarEmpregadores(CommandType.Text);

            // This reload includes the inserts just made; each stored employer whose Senior ID is
            // missing from the driver list is deleted, so an empty list deletes them all.
            foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador emp in empregadores)
            {
                bool encontrado = false;
                foreach (BrimeNo.GerenciadorRep.Bi.Entidade.Empregador empDriver in GerenciadorMeldaLix.LstEmpregadorDriver)
                {
                    if (emp.EmpregadorIdSenior == empDriver.EmpregadorIdSenior)
                    {
                        encontrado = true;
                        break;
                    }
                }

                if (!encontrado)
                {
                        _empregadorBi.ExcluirEmpregador(emp, CommandType.Text);
                }
            }
        }

        /// <summary>
        /// Envia uma resposta de UnknownCommand para o servidor, indicando que ele não soube o que fazer com o último comando enviado.
        /// </summary>
        private void UnknownCommand_R00_06()
        {
            // With no client it only logs and returns.
            if (_clientSenior == null)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_SOCKET_NAO_INICIALIZADO);
                return;
            }

            // When disconnected it only tries to reconnect, and no reply goes out for that
            // command.
            if (_clientSenior.Conectado)
            {
                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_UNKNOWN_COMMAND + (GetInstance().ClientSenior.MsgNumber + 1).ToString());
                envelope.MsgAplicacao = new MsgTCP_R00_06_Unknown_Command(++(_clientSenior).MsgNumber);
                _clientSenior.Enviar(envelope, false);
            }
            else
            {
                _clientSenior.Conectar();
            }
        }

        /// <summary>
        /// Asks the server for device data; the response is handled by
        /// TratarDeviceDataResponse_R00_04.
        /// </summary>
        public void RequestDeviceData()
        {
            if (_clientSenior == null)
            {
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_SOCKET_NAO_INICIALIZADO);
            }

            if (_clientSenior != null && _clientSenior.Conectado)
            {
                OnUpdateLabelEventArgs e;

                if (OnRecebeuDispositivos != null)
                {
                    e = new OnUpdateLabelEventArgs(ResourceSenior.COMUNIC_SND_REQUEST_DEVICE_DATA);
                    OnRecebeuDispositivos(null, e);
                }

                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_REQUEST_DEVICE_DATA + (_clientSenior.MsgNumber + 1).ToString());
                // The 4 zero bytes are passed as the date of the request.
                envelope.MsgAplicacao = new MsgTCP_M01_02_Request_Device_Data(new byte[4], ++(_clientSenior).MsgNumber);
                _clientSenior.Enviar(envelope, false);
            }
            else
            {
                OnUpdateLabelEventArgs e;
                // Same reconnect path as RequestPersonList_M05_23, followed by the device data
                // request.
                if (GetInstance().getCertificado(_configSenior.CaminhoCer))
                {
                    GetInstance().IniciarConexaoSenior(_configSenior.Port, _configSenior.DriverId, System.Net.IPAddress.Parse(_configSenior.IP));

                    if (OnRecebeuDispositivos != null)
                    {
                        e = new OnUpdateLabelEventArgs(ResourceSenior.COMUNIC_SND_REQUEST_DEVICE_DATA);
                        OnRecebeuDispositivos(null, e);
                    }

                    EnvelopeSenior envelope = new EnvelopeSenior();
                    LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_REQUEST_DEVICE_DATA + (_clientSenior.MsgNumber + 1).ToString());
                    envelope.MsgAplicacao = new MsgTCP_M01_02_Request_Device_Data(new byte[4], ++(_clientSenior).MsgNumber);
                    _clientSenior.Enviar(envelope, false);
                }
            }
        }

        /// <summary>
        /// Starts a new session: it builds a client for the given port and address, wires its
        /// events and the timers, connects, and sends the authentication request; the reply arrives
        /// later as a msgType 1 envelope or a NACK.
        /// </summary>
        public void IniciarConexaoSenior(int port, int driverId, IPAddress iPAddress)
        {
            try
            {
                // Inicializa a conexão
                _clientSenior = new ClienteAssincronoSenior(port, iPAddress, (ushort)0);
                // _clientSenior is assigned first, so InicializaEventosInstancia, which reads
                // Instancia.ClientSenior, subscribes to the new object.
                InicializaEventosInstancia();
                _clientSenior.Conectar();

                // Envia a requisição de conexão junto o certificado
                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_REQUEST_AUTHENTICATION + (_clientSenior.MsgNumber + 1).ToString());
                // The authentication request takes no msgNumber and carries certificado as last
                // loaded by getCertificado.
                envelope.MsgAplicacao = new MsgTCP_M01_01_Request_Authentication(driverId, certificado);
                _clientSenior.Enviar(envelope, false);
            }
            catch (Exception ex)
            {
                // Errors are reported through OnConectouDriverSenior and the log, and they are not
                // rethrown.
                if (OnConectouDriverSenior != null)
                {
                    OnUpdateLabelEventArgs e = new OnUpdateLabelEventArgs(ResourceSenior.EXCEPTION_COMUNIC_CONEXAO + ex.Message);
                    OnConectouDriverSenior(null, e);
                }
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_CONEXAO + ex.Message);
            }
        }

        /// <summary>
        /// Método que recebe certificado "antigo" gerado pelo driver.
        /// </summary>
        /// <param name="caminhoCer"></param>
        public bool getCertificado(string caminhoCer)
        {
            // Reads the whole file as text and stores its ASCII bytes, with ASCIIEncoding turning
            // any non-ASCII character into '?'. On failure it reports, logs, returns false and
            // leaves certificado unchanged.
            bool retorno = true;
            try
            {
                StreamReader file = new StreamReader(caminhoCer);
                string _certificado = file.ReadToEnd();
                file.Close();

                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                certificado = encoding.GetBytes(_certificado);
            }
            catch (Exception ex)
            {

                if (OnConectouDriverSenior != null)
                {
                    OnUpdateLabelEventArgs e = new OnUpdateLabelEventArgs(ResourceSenior.EXCEPTION_COMUNIC_RECUPERAR_CERTIFICADO + ex.Message);
                    OnConectouDriverSenior(null, e);
                }
                LogManager.GravarLog("exception", ResourceSenior.EXCEPTION_COMUNIC_RECUPERAR_CERTIFICADO + ex.Message);
                retorno = false;
            }

            return retorno;
        }

        private void EnviarNACK_R00_01(EnvelopeSenior envelopeSenior)
        {
            // Echoes the received msgNumber without advancing the client's counter; when
            // disconnected it only tries to reconnect and sends nothing.
            if (_clientSenior.Conectado)
            {
                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_NACK + envelopeSenior.msgNumber.ToString());
                envelope.MsgAplicacao = new MsgTCP_R00_01_NACK(envelopeSenior.msgNumber);
                _clientSenior.Enviar(envelope, false);
            }
            else
            {
                _clientSenior.Conectar();
            }
        }

        private void EnviarACK_R00_00(EnvelopeSenior envelopeSenior)
        {
            // Same echo of the received msgNumber as the NACK; if disconnected, the ACK is not
            // sent.
            if (_clientSenior.Conectado)
            {
                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_ACK + envelopeSenior.msgNumber.ToString());
                envelope.MsgAplicacao = new MsgTCP_R00_00_ACK(envelopeSenior.msgNumber);
                _clientSenior.Enviar(envelope, false);
            }
            else
            {
                _clientSenior.Conectar();
            }
        }
        #endregion

        /// <summary>
        /// Envia AccessEvents enquanto a lista tiver uma entidade.
        /// </summary>
        /// <param name="lstAccessEvents"></param>
        internal void EnviarAccessEvents(List<AccessEvent> lstAccessEvents)
        {
            // Keeps the caller's list object itself, and ACKs remove items from it.
            _lstAccessEvent = lstAccessEvents;

            if (_lstAccessEvent.Count > 0)
            {
                // Stop then Start restarts the 30 s countdown; only this method starts it for
                // access events, so the limit covers the whole batch, not each event.
                _timerAccessEventes.Stop();
                _timerAccessEventes.Start();
                GerenciadorMeldaLix.EnviandoAccessEvents = true;

                // The connection stays open across the batch and is closed in UpdateAccessEvent
                // after the last ACK.
                registroAFDDa.AbrirConexao();

                // CardReaderDeviceId is big-endian; it is reversed to read the ID for the log and
                // then reversed back, so the event sent keeps its original bytes.
                Array.Reverse(_lstAccessEvent[0].CardReaderDeviceId);
                int repIdSenior = BitConverter.ToInt32(_lstAccessEvent[0].CardReaderDeviceId, 0);
                Array.Reverse(_lstAccessEvent[0].CardReaderDeviceId);

                LogManager.GravarLog("bi", ResourceSenior.BI_NOTIFY_ACCESS_EVENT + repIdSenior.ToString());
                // Only the first event is sent here; each later one is sent from UpdateAccessEvent
                // when the previous ACK arrives.
                NotificarEventoAcesso(_lstAccessEvent[0]);
            }
            else
            {
                // An empty list finishes at once with the same completion steps as the last ACK.
                _enviandoAccessEvents = false;
                _timerAccessEventes.Stop();
                EventArgs args = new EventArgs();
                if (OnFinalizouEnvioAccessEvents != null)
                {
                    OnFinalizouEnvioAccessEvents(this, args);
                }
            }
        }

        private void NotificarEventoAcesso(AccessEvent evento)
        {
            // If disconnected the event isn't sent, so no ACK follows and the 30 s timer ends the
            // batch.
            if (_clientSenior.Conectado)
            {
                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_NOTIFY_ACCESS_EVENT + (_clientSenior.MsgNumber + 1).ToString());
                envelope.MsgAplicacao = new MsgTCP_M02_01_Notify_Access_Event(evento, ++(_clientSenior).MsgNumber);
                // Stored right after the increment so UpdateAccessEvent can match the ACK to this
                // event.
                _accessEventMsgNumber = _clientSenior.MsgNumber;
                _clientSenior.Enviar(envelope, false);
                System.Threading.Thread.Sleep(100);
            }
            else
            {
                _clientSenior.Conectar();
            }
        }

        public void NotificarResourceEvent(ResourceEvent resourceEvent)
        {
            // Restarts the 30 s countdown on every status sent. This method doesn't set
            // EnviandoResourceStatus; an ACK ends the wait early only if a caller has set it.
            if (_clientSenior.Conectado)
            {
                _timerResourceEvents.Stop();
                _timerResourceEvents.Start();
                EnvelopeSenior envelope = new EnvelopeSenior();
                LogManager.GravarLog("comunic", ResourceSenior.COMUNIC_SND_NOTIFY_DEVICE_RESOURCE_STATUS + (_clientSenior.MsgNumber + 1).ToString());
                envelope.MsgAplicacao = new MsgTCP_M03_05_Notify_Device_Resource_Status(resourceEvent, ++(_clientSenior).MsgNumber);
                _resourceEventMsgNumber = _clientSenior.MsgNumber;
                _clientSenior.Enviar(envelope, false);
                System.Threading.Thread.Sleep(10);
            }
            else
            {
                _clientSenior.Conectar();
            }
        }

        internal void AdicionarResourceEvent(ResourceEvent ResourceEvent)
        {
            // Appends to the shared static list through its property.
            lstResourceEvent.Add(ResourceEvent);
        }

        /// <summary>
        /// Verifica se a mensagem recebida foi a resposta do AccessEvent, se for, atualiza os registros no banco de dados.
        /// </summary>
        /// <param name="envelope"></param>
        private void UpdateAccessEvent(EnvelopeSenior envelope)
        {
            // Example: an event is sent as msgNumber 12; an ACK with 12 updates its AFD record,
            // removes it, and sends the next event as 13, while an ACK with any other number is
            // ignored.
            if (envelope.msgNumber == _accessEventMsgNumber)
            {
                registroAFDDa.AtualizarRegistroAFDPorAccessEvent(_lstAccessEvent[0]);
                _lstAccessEvent.RemoveAt(0);

                if (_lstAccessEvent.Count > 0)//envia até que todos os pacotes tenham sido enviados.
                {
                    NotificarEventoAcesso(_lstAccessEvent[0]);
                }
                else
                {
                    // After the last ACK, the connection opened in EnviarAccessEvents is closed
                    // and the batch completes.
                    registroAFDDa.FecharConexao();
                    _enviandoAccessEvents = false;
                    _timerAccessEventes.Stop();
                    EventArgs args = new EventArgs();
                    if (OnFinalizouEnvioAccessEvents != null)
                    {
                        OnFinalizouEnvioAccessEvents(this, args);
                    }
                }
            }
        }

    }
}
