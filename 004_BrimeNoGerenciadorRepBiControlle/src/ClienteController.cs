/*
 * Sends batches of AFD records as JSON to a collection server and handles authentication along the
 * way. enviarAFD first loads the token and collection URL stored for the REP through
 * buscarTokenAtual. If either is empty, pedirNovoToken gets a new token from AutenticacaoProvider
 * and stores it again through salvarNovoToken. envioPacotes makes the POST and returns the client
 * so the caller can read the HTTP status. A 401, or an exception during the first send, triggers
 * one token renewal and one retry. The token, the URLs and the credentials are instance state
 * shared by these methods.
 */
using System;
using System.Text;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.GerenciadorRep.Bi.Controller.DTO;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    public class ClienteController
    {
        #region Propriedades

        /// <summary>
        /// Authentication server URL from configuration; after buscarServidor it always ends in
        /// '/'.
        /// </summary>
        private String _urlServidor { get; set; }
        private UsuarioDTO _usuarioDTO { get; set; }

        /// <summary>
        /// Token sent in the Authorization header. It is loaded from storage by buscarTokenAtual or
        /// replaced by pedirNovoToken.
        /// </summary>
        private string _tokenAtual { get; set; }
        private string _urlColeta { get; set; }
        /// <summary>
        /// Set only by buscarTokenAtual and written back by salvarNovoToken, so buscarTokenAtual
        /// has to run before a token is saved; enviarAFD calls them in that order.
        /// </summary>
        private string _urlBase { get; set; }

        /// <summary>
        /// REP whose RepId keys the stored token data and whose Desc labels every log line. The
        /// two-argument constructor leaves it null.
        /// </summary>
        private RepBase _rep { get; set; }
        #endregion

        #region Construtores

        public ClienteController(string usuario, string senha, RepBase Rep)
        {
            buscarServidor();
            _usuarioDTO = new UsuarioDTO();
            _usuarioDTO.username = usuario;
            _usuarioDTO.password = senha;
            _rep = Rep;
        }

        /// <summary>
        /// Reads the authentication URL from the shared configuration, trims it and appends a '/'
        /// when missing. For example, " abc/auth " becomes "abc/auth/", and "abc/auth/" stays as it
        /// is.
        /// </summary>
        private void buscarServidor()
        {
            ConfigBD_Entidade configBase = new ConfigBD_Entidade();
            configBase = ConfigBD_BI.getInstance();

            _urlServidor = configBase.UrlAutenticacao.Trim();

            if (!_urlServidor.Trim().EndsWith("/"))
            {
                _urlServidor += "/";
            }
        }
        /// <summary>
        /// No REP is set here, so _rep stays null. Methods that log with _rep.Desc or read
        /// _rep.RepId need the three-argument constructor.
        /// </summary>
        public ClienteController ( string usuario , string senha )
        {

            buscarServidor();
            _usuarioDTO = new UsuarioDTO();
            _usuarioDTO.username = usuario;
            _usuarioDTO.password = senha;

        }
        #endregion

        /// <summary>
        /// Returns true only when the provider yields a token object whose token string is not
        /// null. Exceptions from the provider reach the caller.
        /// </summary>
        public bool testarCon()
        {
            try
            {
                AutenticacaoProvider provider = new AutenticacaoProvider(_usuarioDTO, _urlServidor, _rep);

                TokenDTO token = provider.getToken(true);

                if (token != null && token.token != null)
                {
                    return true;
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }

            return false;
        }

        #region Enviar/Buscar AFD
        /// <summary>
        /// HttpsRetorno receives the status of the last attempt. If the retry send throws, the
        /// exception reaches the caller and HttpsRetorno is left at 401.
        /// </summary>
        public bool enviarAFD(AFDDTO afdEnv, ref int HttpsRetorno)
        {
            // A stored token is reused. A new token is requested up front only when the stored
            // token or collection URL is empty.
            if (!buscarTokenAtual())
            {
                pedirNovoToken();
            }

            int resultadoEnvio;

            CustomWebClient Wc;
            try
            {
                Wc = envioPacotes(afdEnv);
                // GetHashCode on the nullable status enum yields its numeric code. For example,
                // Created gives 201, and an absent status gives 0.
                resultadoEnvio = Wc.ResponseStatusCode.GetHashCode();
            }
            catch (Exception ex)
            {
                // Any failure of the first send is treated like an expired token, which leads to
                // one renewal and one retry below.
                resultadoEnvio = 401;
            }

            HttpsRetorno = resultadoEnvio;

            if (resultadoEnvio == 401)
            {
                ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Token expirado, solicitando novo token!");
                pedirNovoToken();

                // This retry is not inside a try block, so an exception from it propagates to the
                // caller.
                Wc = envioPacotes(afdEnv);

                try
                {
                    resultadoEnvio = Wc.ResponseStatusCode.GetHashCode();
                }
                catch (Exception ex)
                {
                    ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Falha no envio de AFD: " + ex.Message);
                    return false;
                }
                
            }

            HttpsRetorno = resultadoEnvio;

            // Only 200 and 201 count as success. Any other code, for example 500, is logged and
            // returns false.
            if (resultadoEnvio == 200 || resultadoEnvio == 201)
            {
                return true;
            }
            else
            {
                ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Falha no envio de AFD, Retorno: " + resultadoEnvio.ToString());
                return false;
            }
        }

        /// <summary>
        /// Each send uses a new client whose proxy is the system default with the process's default
        /// credentials. The JSON body is encoded with Encoding.Default, and the reply is read as
        /// UTF-8, logged raw and then parsed into bodyDTO for a summary line. The client is
        /// returned so the caller can read ResponseStatusCode.
        /// </summary>
        private CustomWebClient envioPacotes(AFDDTO afdEnv)
        {
            CustomWebClient Wc = new CustomWebClient();

            System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
            proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;

            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Enviando marcações para a Nuvem");

            Wc.Proxy = proxy;
            //ADD HEADER CONTENT TYPE
            Wc.Headers.Add("content-type", "application/json");
            //CARREGA O TOKEN
            Wc.Headers.Add("Authorization", this._tokenAtual);
            //FAZ O UPLOAD
            byte[] RetJson = Wc.UploadData(this._urlColeta + "rest/importar/gerenciador/marcacoes", "POST",
                                            System.Text.Encoding.Default.GetBytes(jsonHelper.To(afdEnv)));

            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, System.Text.Encoding.UTF8.GetString(RetJson));

            bodyDTO retorno = jsonHelper.From<bodyDTO>(System.Text.Encoding.UTF8.GetString(RetJson));

            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Retorno -> Code: " + retorno.code.ToString() + " Message: " + (retorno.message == null ? "-" : retorno.message) + " Body: " + (retorno.body == null ? "-" : retorno.body));
            return Wc;
        }
        private void pedirNovoToken()
        {
            AutenticacaoProvider auten = new AutenticacaoProvider(this._usuarioDTO, this._urlServidor,_rep);

            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Iniciando comunicacao para o Token");

            TokenDTO token = auten.getToken(false);

            _tokenAtual = token.token;

            //FORCAR "/" URL COLETA
            if (!token.urlServidorColeta.Trim().EndsWith("/"))
            {
                // The trailing '/' lets envioPacotes append its relative path directly. For
                // example, "abc" becomes "abc/".
                token.urlServidorColeta = token.urlServidorColeta.Trim() + "/";
            }

            _urlColeta = token.urlServidorColeta;

            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Salvando o novo Token");
            //SALVAR TOKEN NA TABELA DE DADOSAFD
            salvarNovoToken();

        }

        /// <summary>
        /// Loads the token, the collection URL and the base URL stored for this REP into the
        /// fields. Returns true only when both the token and the collection URL are non-empty.
        /// </summary>
        private bool buscarTokenAtual()
        {
            ArquivoBilhete afd = new ArquivoBilhete();
            Da.ArquivoBilhete afdDA = new Da.ArquivoBilhete();

            afd = afdDA.PesquisarArquivosAFDNuvem(_rep.RepId);

            //COLOCAR O TOKEN ATUAL
            _tokenAtual = afd.TokenAtual;
            _urlColeta = afd.UrlColeta;
            _urlBase = afd.UrlServidor;

            return !string.IsNullOrEmpty(_tokenAtual) && !string.IsNullOrEmpty(_urlColeta);
        }

        private bool salvarNovoToken()
        {
            ArquivoBilhete afd = new ArquivoBilhete();
            Da.ArquivoBilhete afdDA = new Da.ArquivoBilhete();

            // username is expected in the form "prefix/user", as ComunicaTopPonto builds it. Index
            // 1 is the user part, so "srv/user1" gives "user1".
            string[] serverUsu = this._usuarioDTO.username.Split('/');

            int resultado = afdDA.atualizaTokenAtual(this._tokenAtual, this._urlColeta, serverUsu[1], _urlBase);

            return resultado > 1;
        }
        #endregion
    }
}
