// Stands for the cloud service part 004 talks to (token sign-in, validation, punch upload) and hosts the REP-A AFD signer, on HttpListener.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Nuvem
{
    /// <summary>
    /// Serves, under one prefix such as "http://127.0.0.1:8089/": rest/auth/, rest/validate/,
    /// rest/importar/gerenciador/marcacoes, rest/assinador-afd/teste-conexao, rest/assinador-afd and
    /// rest/assinador-afd/assinar. Logins come from usuarios.txt in the data folder, read on every
    /// sign-in; received punches are appended to marcacoes/&lt;repSerial&gt;.txt there.
    /// </summary>
    public class ServidorNuvem
    {
        public const string ARQUIVO_USUARIOS = "usuarios.txt";
        public const string PASTA_MARCACOES = "marcacoes";

        // Tokens live in memory only: after a restart, or an hour after sign-in, they are unknown.
        private static readonly TimeSpan VALIDADE_TOKEN = TimeSpan.FromHours(1);

        private readonly string _prefixo;
        private readonly string _caminhoBase;
        private readonly string _pastaDados;
        private readonly AssinadorAFD _assinador;
        private readonly Dictionary<string, SessaoToken> _tokens = new Dictionary<string, SessaoToken>();
        private readonly object _trava = new object();
        private HttpListener _listener;
        private Thread _thread;

        private class SessaoToken
        {
            public string Usuario;
            public bool Validado;
            public DateTime EmitidoEm;
        }

        public ServidorNuvem(string prefixo, string pastaDados)
        {
            _prefixo = prefixo.EndsWith("/") ? prefixo : prefixo + "/";
            _caminhoBase = new Uri(_prefixo).AbsolutePath;
            _pastaDados = Path.GetFullPath(pastaDados);
            Directory.CreateDirectory(_pastaDados);
            CriarUsuariosExemplo();
            _assinador = new AssinadorAFD(_pastaDados);
        }

        /// <summary>Starts a server on a free port of 127.0.0.1 with its data (usuarios.txt among them) in the folder given.</summary>
        public static ServidorNuvem Iniciar(string pastaDados)
        {
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            var servidor = new ServidorNuvem("http://127.0.0.1:" + porta + "/", pastaDados);
            servidor.Start();
            return servidor;
        }

        /// <summary>The listening prefix; also the urlServidorColeta handed out at sign-in.</summary>
        public string Prefixo { get { return _prefixo; } }

        public string PastaDados { get { return _pastaDados; } }

        /// <summary>The signer's certificate (public part): verifies the .p7s that /assinar returns.</summary>
        public X509Certificate2 CertificadoAssinador { get { return _assinador.Certificado; } }

        /// <summary>The file that keeps the AFD lines received for one REP serial.</summary>
        public string ArquivoMarcacoes(string repSerial)
        {
            return Path.Combine(Path.Combine(_pastaDados, PASTA_MARCACOES), NomeArquivo(repSerial) + ".txt");
        }

        public void Start()
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add(_prefixo);
            _listener.Start();
            _thread = new Thread(Escutar);
            _thread.IsBackground = true;
            _thread.Name = "Nuvem";
            _thread.Start(_listener);
        }

        public void Stop()
        {
            if (_listener == null)
                return;
            _listener.Close();
            _thread.Join(5000);
            _listener = null;
        }

        private void Escutar(object estado)
        {
            HttpListener listener = (HttpListener)estado;
            while (true)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = listener.GetContext();
                }
                catch (Exception)
                {
                    // Closed by Stop.
                    return;
                }
                ThreadPool.QueueUserWorkItem(c => Atender((HttpListenerContext)c), contexto);
            }
        }

        private void Atender(HttpListenerContext contexto)
        {
            HttpListenerRequest req = contexto.Request;
            string rota = req.Url.AbsolutePath;
            rota = (rota.StartsWith(_caminhoBase) ? rota.Substring(_caminhoBase.Length) : rota).Trim('/');

            Resposta resposta;
            try
            {
                byte[] corpo;
                using (MemoryStream ms = new MemoryStream())
                {
                    req.InputStream.CopyTo(ms);
                    corpo = ms.ToArray();
                }
                resposta = Encaminhar(req.HttpMethod, rota, req.Headers["Authorization"], corpo);
            }
            catch (SerializationException ex)
            {
                resposta = Resposta.Corpo(400, "BAD_REQUEST", "JSON inválido: " + ex.Message);
            }
            catch (FormatException ex)
            {
                resposta = Resposta.Corpo(400, "BAD_REQUEST", "Valor inválido: " + ex.Message);
            }
            catch (Exception ex)
            {
                resposta = Resposta.Corpo(500, "INTERNAL_SERVER_ERROR", ex.Message);
            }

            Console.WriteLine("{0:HH:mm:ss} {1} /{2} -> {3}", DateTime.Now, req.HttpMethod, rota, resposta.Status);
            try
            {
                contexto.Response.StatusCode = resposta.Status;
                contexto.Response.ContentType = resposta.TipoConteudo;
                contexto.Response.ContentLength64 = resposta.Dados.Length;
                contexto.Response.OutputStream.Write(resposta.Dados, 0, resposta.Dados.Length);
                contexto.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Falha ao responder: " + ex.Message);
            }
        }

        private Resposta Encaminhar(string metodo, string rota, string autorizacao, byte[] corpo)
        {
            string esperado;
            switch (rota)
            {
                case "rest/assinador-afd/teste-conexao":
                    esperado = "GET";
                    break;
                case "rest/auth":
                case "rest/validate":
                case "rest/importar/gerenciador/marcacoes":
                case "rest/assinador-afd":
                case "rest/assinador-afd/assinar":
                    esperado = "POST";
                    break;
                default:
                    return Resposta.Corpo(404, "NOT_FOUND", "Recurso não encontrado: /" + rota);
            }
            if (metodo != esperado)
                return Resposta.Corpo(405, "METHOD_NOT_ALLOWED", "Use " + esperado + " em /" + rota);

            switch (rota)
            {
                case "rest/auth":
                    return Autenticar(corpo);
                case "rest/validate":
                    return Validar(autorizacao, corpo);
                case "rest/importar/gerenciador/marcacoes":
                    return ReceberMarcacoes(autorizacao, corpo);
                case "rest/assinador-afd/teste-conexao":
                    return Resposta.Corpo(200, "OK", "Assinador disponível");
                case "rest/assinador-afd":
                    return _assinador.TrocarChave(corpo);
                default:
                    return _assinador.Assinar(corpo);
            }
        }

        /// <summary>
        /// A refused login is answered 200 with {"code":"401",...} and no token: that is the reply
        /// 004's AutenticacaoProvider turns into "Usuário ou senha inválido!".
        /// </summary>
        private Resposta Autenticar(byte[] corpo)
        {
            UsuarioDTO usuario = Json.Ler<UsuarioDTO>(corpo);
            if (!ConfereUsuario(usuario.username, usuario.password))
                return LoginRecusado("Usuario ou senha invalido");

            string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
            lock (_trava)
            {
                _tokens[token] = new SessaoToken { Usuario = usuario.username, EmitidoEm = DateTime.UtcNow };
            }
            return Resposta.DeJson(200, new TokenDTO { token = token, urlServidorColeta = _prefixo });
        }

        /// <summary>Confirms a token issued to the same login; only validated tokens may upload.</summary>
        private Resposta Validar(string autorizacao, byte[] corpo)
        {
            UsuarioDTO usuario = Json.Ler<UsuarioDTO>(corpo);
            if (!ConfereUsuario(usuario.username, usuario.password))
                return LoginRecusado("Usuario ou senha invalido");

            lock (_trava)
            {
                SessaoToken sessao = BuscarToken(autorizacao);
                if (sessao == null || sessao.Usuario != usuario.username)
                    return LoginRecusado("Token invalido ou expirado");
                sessao.Validado = true;
            }
            return Resposta.DeJson(200, new TokenDTO { token = autorizacao.Trim(), urlServidorColeta = _prefixo });
        }

        private static Resposta LoginRecusado(string mensagem)
        {
            return Resposta.DeJson(200, new MensagemHttp { code = "401", httpStatus = "UNAUTHORIZED", message = mensagem });
        }

        /// <summary>
        /// An unknown, expired or unvalidated token gets HTTP 401, so 004 renews its token once and
        /// sends again.
        /// </summary>
        private Resposta ReceberMarcacoes(string autorizacao, byte[] corpo)
        {
            string usuario;
            lock (_trava)
            {
                SessaoToken sessao = BuscarToken(autorizacao);
                if (sessao == null || !sessao.Validado)
                    return Resposta.Corpo(401, "UNAUTHORIZED", "Token inválido ou expirado");
                usuario = sessao.Usuario;
            }

            AFDDTO afd = Json.Ler<AFDDTO>(corpo);
            if (string.IsNullOrWhiteSpace(afd.repSerial) || afd.afd == null)
                return Resposta.Corpo(400, "BAD_REQUEST", "repSerial e afd são obrigatórios");

            string arquivo = ArquivoMarcacoes(afd.repSerial);
            lock (_trava)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
                File.AppendAllLines(arquivo, afd.afd, new UTF8Encoding(false));
                // One line per batch: when, who sent it, employer document, CEI and line count.
                File.AppendAllText(Path.ChangeExtension(arquivo, ".lotes.txt"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss};{1};{2};{3};{4}\n", DateTime.Now, usuario, afd.documento, afd.cei, afd.afd.Count),
                    new UTF8Encoding(false));
            }
            return Resposta.Corpo(200, "OK", afd.afd.Count + " marcações recebidas do REP " + afd.repSerial);
        }

        /// <summary>Call under _trava. Drops the token when it has expired.</summary>
        private SessaoToken BuscarToken(string autorizacao)
        {
            if (string.IsNullOrWhiteSpace(autorizacao))
                return null;
            string token = autorizacao.Trim();
            SessaoToken sessao;
            if (!_tokens.TryGetValue(token, out sessao))
                return null;
            if (DateTime.UtcNow - sessao.EmitidoEm > VALIDADE_TOKEN)
            {
                _tokens.Remove(token);
                return null;
            }
            return sessao;
        }

        /// <summary>usuarios.txt: one "login;senha" a line; blank lines and lines starting with # are skipped.</summary>
        private bool ConfereUsuario(string login, string senha)
        {
            if (login == null || senha == null)
                return false;
            foreach (string linha in File.ReadAllLines(Path.Combine(_pastaDados, ARQUIVO_USUARIOS), Encoding.UTF8))
            {
                string texto = linha.Trim();
                int separador = texto.IndexOf(';');
                if (texto.StartsWith("#") || separador < 0)
                    continue;
                if (texto.Substring(0, separador).Trim() == login.Trim() && texto.Substring(separador + 1).Trim() == senha)
                    return true;
            }
            return false;
        }

        private void CriarUsuariosExemplo()
        {
            string arquivo = Path.Combine(_pastaDados, ARQUIVO_USUARIOS);
            if (File.Exists(arquivo))
                return;
            File.WriteAllText(arquivo,
                "# Usuários do serviço de nuvem (substituto): um por linha, login;senha\n" +
                "# O login é o que o gerenciador envia: <primeiro trecho do endereço do servidor>/<usuário>,\n" +
                "# por exemplo servidor \"empresa.nuvem.local\" e usuário \"ana\" dão \"empresa/ana\".\n" +
                "empresa/ana;senha123\n",
                new UTF8Encoding(false));
        }

        /// <summary>Keeps a REP serial to letters, digits, '-' and '_' so it names a file inside the data folder.</summary>
        private static string NomeArquivo(string repSerial)
        {
            StringBuilder nome = new StringBuilder();
            foreach (char c in repSerial.Trim())
                nome.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_');
            return nome.ToString();
        }
    }
}
