/*
 * Gets an access token for a user from a server in two POSTs that send the same user JSON. The
 * first call goes to the auth path and returns a token; the second sends that token in the
 * Authorization header to the validate path. Progress is logged under the device description
 * unless the call is a connection test.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Security;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    class AutenticacaoProvider
    {
        public UsuarioDTO _usuarioDTO { get; set; }
        public string _urlServidor { get; set; }
        private RepBase _rep { get; set; }

        public AutenticacaoProvider(UsuarioDTO usuarioDTO, string urlServidor, RepBase Rep)
        {
            _usuarioDTO = usuarioDTO;
            _urlServidor = urlServidor;
            _rep = Rep;
        }

        /// <summary>
        /// With testeConexao true, nothing is logged. The result is the object parsed from the
        /// validation reply, not the first token.
        /// </summary>
        public TokenDTO getToken(Boolean testeConexao)
        {
            TokenDTO tokenRet = null;

            try
            {
                WebClient client = new WebClient();
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;

                if (!testeConexao)
                    ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Solicitando Token para o servidor");


                client.Proxy = proxy;
                client.Headers.Add("content-type", "application/json");

                //solicita o token
                String resJson = Encoding.ASCII.GetString(client.UploadData(_urlServidor + "rest/auth/", "POST", Encoding.Default.GetBytes(jsonHelper.To(_usuarioDTO))));
                tokenRet = jsonHelper.From<TokenDTO>(resJson);

                // A reply without a token is parsed again as a message, and code "401" becomes a
                // credentials error. Any other code falls through with a null token.
                if (tokenRet != null && tokenRet.token == null)
                {
                    MensagemHttp _objMessageHttp = jsonHelper.From<MensagemHttp>(resJson);
                    if (_objMessageHttp != null && _objMessageHttp.code.Equals("401"))
                    {
                        if (!testeConexao)
                            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Usuário ou senha inválido!");
                        throw new ControllerExeption("Usuário ou senha inválido!");
                    }
                }


                if (!testeConexao)
                    ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Validando token");


                //valida o token
                client.Headers.Add("content-type", "application/json");
                client.Headers.Add("Authorization", tokenRet.token);

                resJson = Encoding.ASCII.GetString(client.UploadData(_urlServidor + "rest/validate/", "POST", Encoding.Default.GetBytes(jsonHelper.To(_usuarioDTO))));
                tokenRet = new TokenDTO();

                tokenRet = jsonHelper.From<TokenDTO>(resJson);

                if (tokenRet != null && tokenRet.token == null)
                {
                    MensagemHttp _objMessageHttp = jsonHelper.From<MensagemHttp>(resJson);
                    if (_objMessageHttp != null && _objMessageHttp.code.Equals("401"))
                    {
                        if (!testeConexao)
                            ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "Usuário ou senha inválido!"); ;
                        throw new ControllerExeption("Usuário ou senha inválido!");
                    }
                }

            }
            catch (WebException e)
            {
                if (!testeConexao)
                    ComunicacaoLogs.getInstance().GravarLog(_rep.Desc, "EXCEPTION: " +e.Message);
                throw new ControllerExeption(e.Message);
            }

            return tokenRet;
            
        }
    }
}
