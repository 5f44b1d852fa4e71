// Stands for the Senior HR/access driver that part 006 connects to: a TCP server on loopback speaking 006's envelope format.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SeniorDriver
{
    /// <summary>
    /// Servidor do driver em 127.0.0.1. Cada mensagem começa com o tamanho total (4 bytes
    /// big-endian), o número da mensagem, o tipo, o id e o tamanho do cabeçalho (00 09); a
    /// autenticação M01_01 traz a versão do protocolo antes do tipo e cabeçalho 00 0A.
    /// Responde à autenticação, aos pedidos de dados de dispositivos (M01_02) e de lista de pessoas
    /// (M05_23) a partir do arquivo de dados, confirma com ACK os eventos de acesso (M02_01) e de
    /// recurso (M03_05) e os acrescenta ao arquivo de registro, envia o keep-alive (tipo 4, id 6)
    /// e registra a resposta R00_07. A cada keep-alive envia ao cliente uma pessoa incluída ou
    /// alterada no arquivo de dados desde a sua autenticação (M05_12) ou uma excluída (M05_14).
    /// </summary>
    public class ServidorSenior : IDisposable
    {
        private readonly string _arquivoDados;
        private readonly string _arquivoRegistro;
        private readonly TcpListener _listener;
        private readonly List<Conexao> _conexoes = new List<Conexao>();
        private readonly object _travaRegistro = new object();
        private Thread _threadAceite;
        private Timer _timerKeepAlive;
        private volatile bool _parado;

        public ServidorSenior(int porta, string arquivoDados)
        {
            _arquivoDados = Path.GetFullPath(arquivoDados);
            string registro = DadosDriver.Carregar(_arquivoDados).Registro;
            _arquivoRegistro = registro.Length > 0 ? registro : Path.ChangeExtension(_arquivoDados, ".registro.txt");
            _listener = new TcpListener(IPAddress.Loopback, porta);
        }

        /// <summary>
        /// Porta em que o servidor atende (a escolhida pelo sistema quando a porta pedida era 0).
        /// </summary>
        public int Porta
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Arquivo onde eventos de acesso, de recurso e respostas ao keep-alive são acrescentados,
        /// uma linha cada.
        /// </summary>
        public string ArquivoRegistro
        {
            get { return _arquivoRegistro; }
        }

        public void Iniciar()
        {
            _listener.Start();
            _threadAceite = new Thread(Aceitar) { IsBackground = true, Name = "SeniorDriver" };
            _threadAceite.Start();

            int segundos = DadosDriver.Carregar(_arquivoDados).KeepAliveSegundos;
            if (segundos > 0)
            {
                _timerKeepAlive = new Timer(delegate { EnviarKeepAlive(); }, null, segundos * 1000, segundos * 1000);
            }
        }

        /// <summary>
        /// Envia agora o keep-alive a todos os clientes autenticados, cada um seguido da próxima
        /// mudança nas pessoas.
        /// </summary>
        public void EnviarKeepAlive()
        {
            foreach (Conexao conexao in Conexoes())
            {
                if (conexao.Autenticada)
                {
                    conexao.Enviar(Montar(conexao.ProximoNumero(), 4, 6, null));
                    EnviarMudancaPessoa(conexao);
                }
            }
        }

        /// <summary>
        /// Compara as pessoas do arquivo de dados com as que o cliente já tem e envia uma só
        /// mudança: a primeira pessoa incluída ou alterada (M05_12, quantidade 1 e o registro) ou,
        /// não havendo, a primeira excluída (M05_14, id e PIS). Uma por keep-alive.
        /// </summary>
        private void EnviarMudancaPessoa(Conexao conexao)
        {
            Dictionary<string, byte[]> atuais;
            try
            {
                atuais = DadosDriver.Carregar(_arquivoDados).RegistrosPessoas();
            }
            catch (Exception)
            {
                // Arquivo de dados inválido (sendo editado): fica para o próximo keep-alive.
                return;
            }
            foreach (KeyValuePair<string, byte[]> pessoa in atuais)
            {
                byte[] anterior;
                if (!conexao.Pessoas.TryGetValue(pessoa.Key, out anterior) || !anterior.SequenceEqual(pessoa.Value))
                {
                    conexao.Pessoas[pessoa.Key] = pessoa.Value;
                    MemoryStream corpo = new MemoryStream();
                    DadosDriver.EscreverInt32(corpo, 1);
                    corpo.Write(pessoa.Value, 0, pessoa.Value.Length);
                    conexao.Enviar(Montar(conexao.ProximoNumero(), 5, 12, corpo.ToArray()));
                    return;
                }
            }
            foreach (KeyValuePair<string, byte[]> pessoa in conexao.Pessoas)
            {
                if (!atuais.ContainsKey(pessoa.Key))
                {
                    conexao.Pessoas.Remove(pessoa.Key);
                    conexao.Enviar(Montar(conexao.ProximoNumero(), 5, 14, pessoa.Value.Take(24 + pessoa.Value[23]).ToArray()));
                    return;
                }
            }
        }

        public void Parar()
        {
            if (_parado)
            {
                return;
            }
            _parado = true;
            if (_timerKeepAlive != null)
            {
                _timerKeepAlive.Dispose();
            }
            _listener.Stop();
            foreach (Conexao conexao in Conexoes())
            {
                conexao.Fechar();
            }
            if (_threadAceite != null)
            {
                _threadAceite.Join(2000);
            }
        }

        public void Dispose()
        {
            Parar();
        }

        private List<Conexao> Conexoes()
        {
            lock (_conexoes)
            {
                return new List<Conexao>(_conexoes);
            }
        }

        private void Aceitar()
        {
            while (!_parado)
            {
                Socket socket;
                try
                {
                    socket = _listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                Conexao conexao = new Conexao(socket);
                lock (_conexoes)
                {
                    _conexoes.Add(conexao);
                }
                new Thread(delegate () { Atender(conexao); }) { IsBackground = true, Name = "SeniorDriver cliente" }.Start();
            }
        }

        private void Atender(Conexao conexao)
        {
            try
            {
                byte[] mensagem;
                while ((mensagem = conexao.Receber()) != null)
                {
                    if (!Tratar(conexao, mensagem))
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Conexão encerrada pelo cliente ou pelo Parar.
            }
            finally
            {
                conexao.Fechar();
                lock (_conexoes)
                {
                    _conexoes.Remove(conexao);
                }
            }
        }

        /// <summary>
        /// Trata uma mensagem recebida; devolve false quando a conexão deve ser encerrada.
        /// </summary>
        private bool Tratar(Conexao conexao, byte[] msg)
        {
            byte numero = msg[4];
            bool comVersao = msg.Length >= 10 && msg[8] == 0 && msg[9] == 10;
            byte tipo = comVersao ? msg[6] : msg[5];
            byte id = comVersao ? msg[7] : msg[6];

            if (tipo == 1 && id == 1)
            {
                return Autenticar(conexao, msg, numero);
            }
            if (tipo == 0)
            {
                // Respostas do cliente: só a do keep-alive (R00_07) é registrada.
                if (id == 7)
                {
                    Registrar("KEEPALIVE msg=" + numero);
                }
                return true;
            }
            if (!conexao.Autenticada)
            {
                conexao.Enviar(Montar(numero, 0, 1, null));
                return true;
            }

            try
            {
                if (tipo == 1 && id == 2)
                {
                    conexao.Enviar(Montar(numero, 0, 4, DadosDriver.Carregar(_arquivoDados).MontarDadosDispositivos()));
                }
                else if (tipo == 5 && id == 23)
                {
                    conexao.Enviar(Montar(numero, 5, 23, DadosDriver.Carregar(_arquivoDados).MontarListaPessoas()));
                }
                else if (tipo == 2 && id == 1)
                {
                    Registrar(EventoAcesso(msg, numero));
                    conexao.Enviar(Montar(numero, 0, 0, null));
                }
                else if (tipo == 3 && id == 5)
                {
                    Registrar(EventoRecurso(msg, numero));
                    conexao.Enviar(Montar(numero, 0, 0, null));
                }
                else
                {
                    conexao.Enviar(Montar(numero, 0, 6, null));
                }
            }
            catch (Exception)
            {
                // Mensagem curta demais ou arquivo de dados inválido.
                conexao.Enviar(Montar(numero, 0, 1, null));
            }
            return true;
        }

        /// <summary>
        /// M01_01: id do driver (2 bytes) e texto do certificado em ASCII depois do cabeçalho de 10
        /// bytes. Aceita (tipo 1, id 1) quando ambos batem com o arquivo de dados; senão envia NACK
        /// e encerra a conexão.
        /// </summary>
        private bool Autenticar(Conexao conexao, byte[] msg, byte numero)
        {
            DadosDriver dados = DadosDriver.Carregar(_arquivoDados);
            bool aceita = false;
            if (msg.Length >= 12)
            {
                int driverId = (msg[10] << 8) | msg[11];
                string certificado = Encoding.ASCII.GetString(msg, 12, msg.Length - 12);
                aceita = driverId == dados.DriverId && certificado == Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(dados.Certificado));
            }

            conexao.Pessoas = dados.RegistrosPessoas();
            conexao.Autenticada = aceita;
            conexao.Enviar(Montar(numero, (byte)(aceita ? 1 : 0), 1, null));
            return aceita;
        }

        private static string EventoAcesso(byte[] msg, byte numero)
        {
            int i = 9;
            StringBuilder linha = new StringBuilder("ACESSO msg=" + numero);
            linha.Append(" leitora=").Append(Int32(msg, ref i));
            linha.Append(" data=").Append(Data(msg, ref i));
            linha.Append(" gmt=").Append((sbyte)msg[i++]);
            linha.Append(" funcao=").Append(msg[i++]);
            linha.Append(" direcao=").Append(msg[i++]);
            ulong cartao = 0;
            for (int fim = i + 8; i < fim; i++)
            {
                cartao = (cartao << 8) | msg[i];
            }
            linha.Append(" cartao=").Append(cartao);
            linha.Append(" online=").Append(msg[i++]);
            linha.Append(" tipo=").Append(msg[i++]);
            linha.Append(" nivel=").Append(msg[i++]);
            linha.Append(" credito=").Append(msg[i++]);
            linha.Append(" nsr=").Append(Encoding.ASCII.GetString(msg, i, 9));
            linha.Append(" pis=").Append(Encoding.ASCII.GetString(msg, i + 9, 12));
            return linha.ToString();
        }

        private static string EventoRecurso(byte[] msg, byte numero)
        {
            int i = 9;
            StringBuilder linha = new StringBuilder("RECURSO msg=" + numero);
            linha.Append(" dispositivo=").Append(Int32(msg, ref i));
            linha.Append(" data=").Append(Data(msg, ref i));
            linha.Append(" gmt=").Append((sbyte)msg[i++]);
            linha.Append(" online=").Append(msg[i++]);
            linha.Append(" percentual=").Append(msg[i++]);
            linha.Append(" tipo=").Append(msg[i]);
            return linha.ToString();
        }

        private static int Int32(byte[] msg, ref int i)
        {
            int valor = (msg[i] << 24) | (msg[i + 1] << 16) | (msg[i + 2] << 8) | msg[i + 3];
            i += 4;
            return valor;
        }

        /// <summary>
        /// Data em segundos desde 01/01/1970, escrita como yyyy-MM-ddTHH:mm:ss.
        /// </summary>
        private static string Data(byte[] msg, ref int i)
        {
            uint segundos = (uint)Int32(msg, ref i);
            return new DateTime(1970, 1, 1).AddSeconds(segundos).ToString("yyyy-MM-ddTHH:mm:ss");
        }

        private void Registrar(string linha)
        {
            lock (_travaRegistro)
            {
                File.AppendAllText(_arquivoRegistro, linha + Environment.NewLine);
            }
        }

        /// <summary>
        /// Mensagem com cabeçalho de 9 bytes (tamanho, número, tipo, id, 00 09) e o corpo.
        /// </summary>
        private static byte[] Montar(byte numero, byte tipo, byte id, byte[] corpo)
        {
            MemoryStream saida = new MemoryStream();
            DadosDriver.EscreverInt32(saida, 9 + (corpo == null ? 0 : corpo.Length));
            saida.WriteByte(numero);
            saida.WriteByte(tipo);
            saida.WriteByte(id);
            saida.WriteByte(0);
            saida.WriteByte(9);
            if (corpo != null)
            {
                saida.Write(corpo, 0, corpo.Length);
            }
            return saida.ToArray();
        }

        /// <summary>
        /// Um cliente conectado.
        /// </summary>
        private class Conexao
        {
            private readonly Socket _socket;
            private readonly object _travaEnvio = new object();
            private int _numero;

            public Conexao(Socket socket)
            {
                _socket = socket;
                _socket.NoDelay = true;
            }

            public volatile bool Autenticada;

            /// <summary>
            /// Registros das pessoas que o cliente já tem, pelo id (os do arquivo na autenticação).
            /// </summary>
            public Dictionary<string, byte[]> Pessoas;

            public byte ProximoNumero()
            {
                return (byte)Interlocked.Increment(ref _numero);
            }

            /// <summary>
            /// Lê uma mensagem inteira pelo seu tamanho; null quando o cliente fechou a conexão.
            /// </summary>
            public byte[] Receber()
            {
                byte[] tamanho = LerExato(4);
                if (tamanho == null)
                {
                    return null;
                }
                int total = (tamanho[0] << 24) | (tamanho[1] << 16) | (tamanho[2] << 8) | tamanho[3];
                if (total < 7 || total > 1000000)
                {
                    return null;
                }
                byte[] resto = LerExato(total - 4);
                if (resto == null)
                {
                    return null;
                }
                byte[] msg = new byte[total];
                Array.Copy(tamanho, msg, 4);
                Array.Copy(resto, 0, msg, 4, resto.Length);
                return msg;
            }

            private byte[] LerExato(int quantidade)
            {
                byte[] buffer = new byte[quantidade];
                int lidos = 0;
                while (lidos < quantidade)
                {
                    int n = _socket.Receive(buffer, lidos, quantidade - lidos, SocketFlags.None);
                    if (n == 0)
                    {
                        return null;
                    }
                    lidos += n;
                }
                return buffer;
            }

            /// <summary>
            /// Envia uma mensagem e espera um pouco antes da próxima.
            /// </summary>
            public void Enviar(byte[] msg)
            {
                lock (_travaEnvio)
                {
                    try
                    {
                        _socket.Send(msg);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Thread.Sleep(50);
                }
            }

            public void Fechar()
            {
                try
                {
                    _socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }
                _socket.Close();
            }
        }
    }
}
