using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using BrimeNo.Framework.Comunicacao;
using BrimeNo.SeniorEntity;
using BrimeNo.MeldaLix.MsgTcp;
using System.Timers;

namespace BrimeNo.MeldaLix
{
    /// <summary>
    /// Connects to one terminal over TCP, receives on a single async receive at a time, splits each
    /// read into its envelopes (a message cut across reads is kept until it is whole) and raises
    /// events; keep-alive requests are answered from the receive callback.
    /// </summary>
    public class ClienteAssincronoSenior
    {
       
        private int _port;
        private int _msgNumber;
        private Socket _cliente;
        private IPAddress _ipAddress;
        private int _msgNumberEsperado;
        private int _tentativa = 1;
        private object _syncRoot = new Object();
        private bool _conectado;
        private IAsyncResult _asynResult;
        private ManagerEnvelope _managerEnvelope;
        private byte[] _bufferIncompleto;
        private AsyncCallback _pfnCallBack;
        private System.Timers.Timer _timerAck;
        private bool _deveTratarBufferIncompleto;

        #region Construtores
        /// <summary>
        /// Construtor da classe AsyncClient
        /// </summary>
        private ClienteAssincronoSenior()
        {

        }
        
        /// <summary>
        /// Construtor da classe AsyncClient com portas e numero de terminal a ser feito a comunicação.
        /// </summary>
        /// <param name="port">Variável que trata a porta de acesso ao item</param>
        /// <param name="ip">Variável que trata o IP de acesso ao item</param>
        /// <param name="numTerminal">Variável que trata o numero de terminal de comunicação</param>
        public ClienteAssincronoSenior(int port, IPAddress ip, ushort numTerminal)
        {
            _port = port;
            _ipAddress = ip;
        }
        //==========================================================================
        #endregion

        #region Propriedades
        /// <summary>
        /// Prorpiedade que atribui o valor da porta de acesso
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// Propriedade que atribui o valor do IP de acesso
        /// </summary>
        public IPAddress Ip
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        public bool Conectado
        {
            get
            {
                // The socket's own Connected flag alone can still be true after a send failure, so
                // the local flag is checked as well.
                return _cliente != null && _cliente.Connected && _conectado;
            }
        }

        public byte MsgNumber
        {
            get 
            {
                // Wraps the counter to 1 once it reaches 256, so the value always fits the byte
                // conversion below; 255 + 1 becomes 256 and is read back as 1, never 0.
                Interlocked.CompareExchange(ref _msgNumber, 1, 256);
                return Convert.ToByte(_msgNumber); 
            }
            set { _msgNumber = value; }
        }
        

        #endregion

        #region Métodos

        /// <summary>
        /// Método que realiz a conexão com o item.
        /// </summary>
        public void Conectar()
        {
            try
            {
                
                IPEndPoint remoteEndPoint = new IPEndPoint(_ipAddress, _port);
                _cliente = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Nagle is turned off so short keep-alive replies go out at once instead of
                // waiting to be coalesced.
                _cliente.NoDelay = true;
                _cliente.Connect(remoteEndPoint);
                _conectado = true;
                _managerEnvelope = new ManagerEnvelope();
                // Each new connection restarts message numbering; the first keep-alive reply then
                // carries number 1.
                Interlocked.Exchange(ref _msgNumber, 0);
                Interlocked.Exchange(ref _msgNumberEsperado, -1);//reseta o valor de _msgNumberEsperado
                // Bytes kept from a message the old connection left unfinished are dropped.
                _deveTratarBufferIncompleto = false;

                // Starts the receive loop only after the envelope manager and counters are set,
                // because the callback reads them.
                EsperandoDados();

            }
            catch (SocketException ex)
            {
                _conectado = false;
                //10060 - Trata a Não possibilidade de estabelecer conexão
                if (ex.ErrorCode == 10060)
                {
                    
                    throw ex;
                }
                //10061 - Trata o "connection refused" ou seja o item comunicação não pode ser realizado com o Item                
                if (ex.ErrorCode == 10061)
                {
                   
                    throw ex;
                }
                
                else
                {
                   
                    throw ex;
                }



            }
            catch (Exception ex)
            {
                _conectado = false;

                throw ex;
            }
        }

       
        
        #endregion

        #region Socket Helpers Methods
       
        /// <summary>
        /// Método que espera os dados da comunicação com o item.
        /// </summary>
        private void EsperandoDados()
        {
            
            // The callback delegate is created once and reused for every receive.
            if (_pfnCallBack == null)
            {
                _pfnCallBack = new AsyncCallback(OnChegouDados);                
            }
            
            CSocketPacket theSocPkt = new CSocketPacket();
            theSocPkt.thisSocket = _cliente;

            // With no live socket nothing is posted, which ends the receive loop.
            if (_cliente != null && _cliente.Connected)

                _asynResult = _cliente.BeginReceive(theSocPkt.dataBuffer,
                 0, theSocPkt.dataBuffer.Length,
                 SocketFlags.None, _pfnCallBack, theSocPkt);
        }

        /// <summary>
        /// Método que trata a chegada dos dados da comunicação com o item
        /// </summary>
        /// <param name="asyn">Interface IasyncResult</param>
        private void OnChegouDados(IAsyncResult asyn)
        {            
            try
            {
                Byte[] dadosBuffer;
             
                byte[] byteData = null;
                CSocketPacket theSockId = (CSocketPacket)asyn.AsyncState;
                
                Socket clientSocket = theSockId.thisSocket;
                
                Int64 qtdBytesToRead = 0;

                // Zero bytes means the terminal closed the connection.
                qtdBytesToRead = clientSocket.EndReceive(asyn);

                byteData = theSockId.dataBuffer;
                // The copy is one byte longer than what was read, so a zero-byte read yields the
                // single-byte buffer { 0 } checked below, and a 20-byte read yields 21 bytes with
                // the last one left as zero.
                dadosBuffer = new Byte[qtdBytesToRead + 1];
                Array.Copy(byteData, 0, dadosBuffer, 0, qtdBytesToRead);
                byteData = dadosBuffer;
                
                // After disconnecting, the buffer is still analysed and a new receive is
                // attempted; with the socket cleared, no further receive is posted.
                if (byteData[0] == 0 && byteData.Length == 1)
                {                    
                    Desconectar();
                }
                
                AnalizarBuffer(byteData);
                
                // Re-arms the receive only after the events for this read have been raised, so
                // handlers run on the receive thread before more data is read.
                EsperandoDados();
            }            
            catch (ObjectDisposedException)
            {
            }
            #region exceptions SocketExceptions
            catch (SocketException exSocket)
            {                
                // 10054 is the Winsock code for a connection reset by the peer.
                if (exSocket.ErrorCode == 10054)
                {
                    //o Item fechou a conexao                                    
                    SocketExceptionEventoEventArgs eventArgsSocketException = new SocketExceptionEventoEventArgs(exSocket.ErrorCode, EnumMsgErro.ItemFechouConexao);
                    if (OnSocketExceptionEvento != null)
                        OnSocketExceptionEvento(this, eventArgsSocketException);
                }
                else
                {
                    //outro erro                    
                    SocketExceptionEventoEventArgs eventArgsSocketException = new SocketExceptionEventoEventArgs(exSocket.ErrorCode, EnumMsgErro.OutroErro);
                    if (OnSocketExceptionEvento != null)
                        OnSocketExceptionEvento(this, eventArgsSocketException);
                }


            }
            #endregion
            catch (Exception)
            {
                //exception genérica
                SocketExceptionEventoEventArgs eventArgsSocketException = new SocketExceptionEventoEventArgs(0, EnumMsgErro.OutroErro);
                if (OnSocketExceptionEvento != null)
                    OnSocketExceptionEvento(this, eventArgsSocketException);
            }
        }
        
        /// <summary>
        /// Metodo que analisa o buffer e vai jogar cada envelope recebido em uma lista dos envelopes recebido  que esta pendente ainda. 
        /// </summary>
        /// <param name="dadosBuffer">Array de bytes que representa o buffer bruto de bytes</param>
        private void AnalizarBuffer(byte[] dadosBuffer)
        {
            // A fresh list per read, so envelopes from earlier reads are never raised again.
            ManagerEnvelopeRecebido managerEnvelopeRecebido = new ManagerEnvelopeRecebido();

            try
            {
                VerificarEnvelope(dadosBuffer, managerEnvelopeRecebido);
            }
            catch (Exception)
            {

                throw;
            }

            ChegouEnvelopeSeniorEventArgs eventArgs;

            foreach (EnvelopeSenior envelope in managerEnvelopeRecebido.EnvelopesRecebidos)
            {
                switch (envelope.ResultadoEstadoEnvelope)
                {
                    #region [ Mensagem completa ]
                    case EnumEstadoEnvelopeSenior.envelopeCompleto:


                        if (OnChegouEnvelope != null)
                        {
                            eventArgs = new ChegouEnvelopeSeniorEventArgs(envelope);
                            OnChegouEnvelope(this, eventArgs);
                        }
                        break;
                    #endregion
                    #region [ Mensagem incompleta ]
                    case EnumEstadoEnvelopeSenior.faltamBytes:
                        // The bytes of this read were kept in _bufferIncompleto; the next read is
                        // appended to them.
                        _deveTratarBufferIncompleto = true;
                        break;
                    #endregion
                    #region [ Keep Alive ]
                    // A message with type 4 and id 6 is marked with this state and answered with a
                    // keep-alive reply.
                    case EnumEstadoEnvelopeSenior.erroNoEnvelope:
                        EnviarKeepAlive();
                        break;
                    #endregion

                }                
            }
        }

        #region [ KeepAlive ]
        private void EnviarKeepAlive()
        {
            EnvelopeSenior envelope = new EnvelopeSenior();
            // The assignment both advances the stored counter and passes the new number to the
            // reply, so each reply uses the next number in sequence.
            MsgTCP_R00_07_Driver_Alive_Response msgAplicacao = new MsgTCP_R00_07_Driver_Alive_Response(MsgNumber = (byte)(MsgNumber + 1));
         

            envelope.MsgAplicacao = msgAplicacao;
            // Sent as a non-application message; Enviar never reads this flag.
            Enviar(envelope, false);
        }
        #endregion

        

        /// <summary>
        /// Método que analisa o buffer, monta o envelope recebido e o adiciona ao gerenciador de envelopes recebidos
        /// </summary>
        /// <param name="dadosBuffer">Array de bytes que representa o buffer bruto de bytes</param>
        /// <param name="managerEnvelopeRecebido">Gerenciador que recebe o envelope montado.</param>
        private void VerificarEnvelope(byte[] dadosBuffer, ManagerEnvelopeRecebido managerEnvelopeRecebido)
        {
            // The bytes kept from a read that ended inside a message go in front of this read.
            if (_deveTratarBufferIncompleto)
            {
                _deveTratarBufferIncompleto = false;
                byte[] dadosJuntos = new byte[_bufferIncompleto.Length + dadosBuffer.Length];
                System.Array.Copy(_bufferIncompleto, dadosJuntos, _bufferIncompleto.Length);
                System.Array.Copy(dadosBuffer, 0, dadosJuntos, _bufferIncompleto.Length, dadosBuffer.Length);
                dadosBuffer = dadosJuntos;
            }

            EnvelopeSenior envelope = new EnvelopeSenior();
            byte[] msgLength = new byte[4];
            // The first 4 bytes are the big-endian total length, reversed to suit BitConverter on
            // little-endian machines; bytes 00 00 00 0A give 10. A shorter read is kept below.
            System.Array.Copy(dadosBuffer, msgLength, Math.Min(4, dadosBuffer.Length));
            System.Array.Reverse(msgLength);
            int len = BitConverter.ToInt32(msgLength, 0);

            // Lengths are compared against the buffer length minus one because of the extra byte
            // added on receive. A read that ends inside the 9-byte header or inside the message is
            // kept, without that byte, until the next read completes it.
            if (dadosBuffer.Length - 1 < 9 || len > dadosBuffer.Length - 1)
            {
                _bufferIncompleto = new byte[dadosBuffer.Length - 1];
                System.Array.Copy(dadosBuffer, _bufferIncompleto, _bufferIncompleto.Length);
                envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelopeSenior.faltamBytes;
                managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);
                return;
            }

            // The read holds the whole message, and may hold more after it; a 10-byte read
            // holding length 10 counts as complete.
            if (len >= 9)
            {
               
                envelope.MsgAplicacaoEmBytes = new byte[len];
                System.Array.Copy(dadosBuffer, 0, envelope.MsgAplicacaoEmBytes, 0, len);
                envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelopeSenior.envelopeCompleto;
            }

            // The header is read from fixed offsets; the read holds at least the 9 header bytes.
            System.Array.Copy(dadosBuffer, envelope.msgLength, 4);
            envelope.msgNumber = dadosBuffer[4];
            envelope.msgType = dadosBuffer[5];
            envelope.msgID = dadosBuffer[6];
            // Byte 7 is skipped; the header length is taken from bytes 8 and 9.
            System.Array.Copy(dadosBuffer, 8, envelope.HeaderLength, 0, 2);


            if (dadosBuffer[5] == 4 && dadosBuffer[6] == 6)
            {
                envelope.ResultadoEstadoEnvelope = EnumEstadoEnvelopeSenior.erroNoEnvelope;
            }

            managerEnvelopeRecebido.AddEnvelopeRecebido(envelope);

            // Bytes after the message are the next message(s) of the same read.
            if (len >= 9 && len < dadosBuffer.Length - 1)
            {
                byte[] dadosRestantes = new byte[dadosBuffer.Length - len];
                System.Array.Copy(dadosBuffer, len, dadosRestantes, 0, dadosRestantes.Length);
                VerificarEnvelope(dadosRestantes, managerEnvelopeRecebido);
            }
        }

        #endregion
       
        
        #region [ Métodos de Comunicação com o Senior ]
        /// <summary>
        /// Método que Envia o envelope para o item.
        /// </summary>
        /// <param name="envelope">Tipo Envelope</param>
        public void Enviar(EnvelopeSenior envelope, bool msgAplicacao)
        {
            try
            {

                // Errors are logged and swallowed, so callers never see a failed send.
                byte[] msg = envelope.GetArrayBytes();
                msg = envelope.GetArrayBytes();
                _cliente.Send(msg);
                // Holds the sending thread briefly after each send, spacing consecutive messages.
                Thread.Sleep(30);


            }

            catch (NullReferenceException nullEx)
            {
                #region [ Log ]

                lock (typeof(BrimeNo.Framework.Comunicacao.ServicoEnvelope))
                {                    
                    BrimeNo.Framework.Comunicacao.ServicoEnvelope.GravarLog(string.Format("metodo Enviar erro " + nullEx.Message));                    
                }

                #endregion

                // Reached when the socket was cleared by a disconnect, so the client is marked
                // offline.
                _conectado = false;
            }
            catch (Exception ex)
            {

                LogManager.GravarLog("exception", BrimeNo.SeniorEntity.Properties.ResourceSenior.EXCEPTION_COMUNIC_SOCKET_NAO_INICIALIZADO);
            }
     
        }

        /// <summary>
        /// Efetua a desconexão com o Equipamento
        /// </summary>
        public void Desconectar()
        {
            if (_cliente != null)
            {
                _conectado = false;
                // Shutdown throws if the socket is no longer connected, and in that case the
                // reference is not cleared.
                _cliente.Shutdown(SocketShutdown.Both);
                _cliente.Close();
                _cliente = null;


            }

            
        }
        #endregion

        #region [   Delegates e eventos ]
        public event EventHandler<ChegouEnvelopeSeniorEventArgs> OnChegouEnvelope;
        public event EventHandler<ChegouAckSeniorEventArgs> OnChegouAck;
        public event EventHandler<TimeoutEnvioAckEventArgs> OnTimeoutEnvioAck;
        public event EventHandler<SocketExceptionEventoEventArgs> OnSocketExceptionEvento;
        #endregion
        
    }
}
