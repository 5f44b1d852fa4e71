/*
 * Signs a zip file through a remote HTTP signing service in three dependent steps.
 * AssinarArquivoZip first generates a fresh RSA key pair and posts its public modulus and
 * exponent, and the service replies with a uuid and an RSA-encrypted key blob kept in _chaveAes.
 * The header string is then split into signer fields, and descripAES turns the blob into an AES
 * key and IV that encrypt those fields as JSON. The uuid, that ciphertext and the Base64 zip go to
 * the signing endpoint; a successful reply lands in _assinatura, and a failure leaves text in
 * _msgErro.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Net.Security;
using BrimeNo.GerenciadorRep.Bi.Controller.DTO;
using BrimeNo.GerenciadorRep.Bi.Entidade;
using BrimeNo.Framework.Core;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    public class AssinaturaAFDRepA
    {
        /// <summary>
        /// Full RSA key pair, private parts included, set by gerarChavePublica and needed again by
        /// descripAES to open the blob the service encrypted with the public half.
        /// </summary>
        RSAParameters _RSAKeyInfo;
        /// <summary>
        /// Plain bytes recovered from the service's key blob; the first 16 are used as the AES key
        /// and the next 16 as the IV.
        /// </summary>
        byte[] _chaveAESPrivada;
        AESRetDTO _chaveAes;
        /// <summary>
        /// Signer fields parsed from the header; descripAES serializes and encrypts them.
        /// </summary>
        KeyAssinadorRepA _keyAssinador;

        /// <summary>
        /// Raw response body of the last successful signing call; it stays null until one succeeds.
        /// </summary>
        public byte[] _assinatura;

        private string urlPKey = "https://afd-signer.example/rest/assinador-afd";
        private string urlTeste = "https://afd-signer.example/rest/assinador-afd/teste-conexao";
        private string urlAss = "https://afd-signer.example/rest/assinador-afd/assinar";
        /// <summary>
        /// Holds the message of the last failure in the key or signing step and is not cleared when
        /// a later call succeeds.
        /// </summary>
        public string _msgErro = "";

        public AssinaturaAFDRepA()
        {
            // UrlAssinador (base address, e.g. http://127.0.0.1:8089/) replaces the fixed host when set.
            string urlBase = ConfigBD_BI.getInstance().UrlAssinador.Trim().TrimEnd('/');
            // The trailing slash is trimmed above so the base joins the paths with exactly one
            // slash; an empty setting keeps the default endpoints.
            if (urlBase != "")
            {
                urlPKey = urlBase + "/rest/assinador-afd";
                urlTeste = urlPKey + "/teste-conexao";
                urlAss = urlPKey + "/assinar";
            }
        }

        /// <summary>
        /// Uses the three addresses exactly as given and skips the configured base.
        /// </summary>
        public AssinaturaAFDRepA( string urlPKey, string urlPteste, string urlASS)
        {
            this.urlPKey   = urlPKey;
            this.urlTeste  = urlPteste;
            this.urlAss    = urlASS;
        }

        /// <summary>
        /// Returns true only for status 200 or 201; on success msgErro gets the status number as
        /// text, and on a WebException it gets the exception message.
        /// </summary>
        public bool testarConexao(ref string msgErro)
        {
            try
            {
                CustomWebClient client = new CustomWebClient();
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;
                client.Proxy = proxy;
                client.Headers.Add("content-type", "application/json");

                var result = client.DownloadData(urlTeste);

                int httpStatus = client.ResponseStatusCode.GetHashCode();
                msgErro = httpStatus.ToString();

                return httpStatus == 200 || httpStatus == 201;
            }
            catch (WebException e)
            {
                msgErro = e.Message;
                return false;
            }

        }

        /// <summary>
        /// If the key exchange fails, it returns false before the header is parsed or the zip is
        /// read, because the later steps depend on _chaveAes.
        /// </summary>
        public bool AssinarArquivoZip(String caminhoZip, String cabecalho)
        {
            if (!EnviarChavePublica())
                return false;

            MontarkeyAssinador(cabecalho);
            return EnviarArquivoZip(caminhoZip);
        }

        private void MontarkeyAssinador(String cabecalho)
        {
            _keyAssinador = new KeyAssinadorRepA();
            // The header is read at fixed positions: character 10 holds the type digit, 11–24 the
            // document, 39–188 the name and 189–205 the process number. A header shorter than 206
            // characters makes Substring throw, and a non-digit at position 10 makes ToInt32
            // throw; neither exception is caught here.
            _keyAssinador.tipoDocumento = System.Convert.ToInt32(cabecalho.Substring(10, 1));
            _keyAssinador.documento = cabecalho.Substring(11, 14).Trim();
            _keyAssinador.razaoSocial = cabecalho.Substring(39, 150).Trim();
            _keyAssinador.numeroProcesso = cabecalho.Substring(189, 17).Trim();
        }

        /// <summary>
        /// Each call makes a new key pair, so the returned blob can be decrypted only with the key
        /// from that same call.
        /// </summary>
        private bool EnviarChavePublica()
        {
            ChavePublicaDTO DTO = new ChavePublicaDTO();

            gerarChavePublica();

            DTO.modulus = Convert.ToBase64String(_RSAKeyInfo.Modulus);
            DTO.exponent = Convert.ToBase64String(_RSAKeyInfo.Exponent);


            Array.ConvertAll<byte, sbyte>(_RSAKeyInfo.Modulus, b => (sbyte)b);

            try
            {
                CustomWebClient client = new CustomWebClient();
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;
                client.Proxy = proxy;
                client.Headers.Add("Content-Type", "application/json;");

                Byte[] retorno = client.UploadData(this.urlPKey, "POST", Encoding.Default.GetBytes(jsonHelper.To(DTO)));

                int httpStatus = client.ResponseStatusCode.GetHashCode();

                if (httpStatus == 200 || httpStatus == 201)
                {
                    // The success body must parse as uuid plus key; the later steps read both
                    // fields.
                    _chaveAes = jsonHelper.From<AESRetDTO>(Encoding.UTF8.GetString(retorno));
                    return true;
                }
                else
                {
                    // On other statuses the body text is kept verbatim as the error message.
                    _msgErro = Encoding.UTF8.GetString(retorno);
                    return false;
                }
            }
            catch (Exception e)
            {
                _msgErro = e.Message;
                return false;
            }
        }

        private void gerarChavePublica()
        {

            CspParameters c = new CspParameters();
            c.Flags = CspProviderFlags.NoFlags;

            // ExportParameters(true) keeps the private exponent and primes, which ImportParameters
            // in descripAES needs in order to decrypt.
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(1024, c);

            _RSAKeyInfo = RSA.ExportParameters(true);
            
        }

        /// <summary>
        /// Returns Base64 of the signer JSON encrypted with the AES key and IV taken from the
        /// decrypted blob.
        /// </summary>
        private String descripAES()
        {
            //DECRIPTOGRAFAR AES
            Byte[] chave = Convert.FromBase64String(_chaveAes.key);
            CspParameters cp = new CspParameters();
            cp.Flags = CspProviderFlags.UseMachineKeyStore;
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(1024, cp);
            RSA.ImportParameters(_RSAKeyInfo);
            // With false, the blob is decrypted with PKCS#1 v1.5 padding rather than OAEP.
            _chaveAESPrivada = RSA.Decrypt(chave, false);

            Byte[] IV = new Byte[16];
            Byte[] AesKey = new Byte[16];

            // The decrypted blob must be at least 32 bytes long, or Array.Copy throws.
            Array.Copy(_chaveAESPrivada, 0, AesKey, 0, AesKey.Length);
            Array.Copy(_chaveAESPrivada, AesKey.Length, IV, 0, 16);

            Array.ConvertAll<byte, sbyte>(AesKey, b => (sbyte)b);
            Array.ConvertAll<byte, sbyte>(IV, b => (sbyte)b);

            var Json = jsonHelper.ToKey(_keyAssinador);

            using (AesManaged aes = new AesManaged())
            {
                aes.Key = AesKey;
                aes.IV = IV;
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream mStream = new MemoryStream())
                {
                    using (CryptoStream cStream = new CryptoStream(mStream, encryptor, CryptoStreamMode.Write))
                    {
                        // Disposing the writer closes the CryptoStream, which writes the final
                        // padded block; only after that does mStream hold the whole ciphertext.
                        using (StreamWriter sw = new StreamWriter(cStream))
                        {
                            sw.Write(Json);
                        }
                    }
                    // AesManaged defaults to CBC with PKCS7 padding, so the ciphertext is rounded
                    // up to 16 bytes; for example, 40 bytes of JSON give 48.
                    return Convert.ToBase64String(mStream.ToArray());
                }
            }
        }

        private bool EnviarArquivoZip(String caminhoZip)
        {
            try
            {
                InfoZipDTO DTO = new InfoZipDTO();
                DTO.uuid = _chaveAes.uuid;
                DTO.key = descripAES();
                // The whole zip is held in memory, and its Base64 form is about 4/3 of the file
                // size.
                DTO.zip = Convert.ToBase64String(File.ReadAllBytes(caminhoZip));

                CustomWebClient client = new CustomWebClient();
                IWebProxy proxy = WebRequest.DefaultWebProxy;
                proxy.Credentials = CredentialCache.DefaultCredentials;
                client.Proxy = proxy;
                client.Headers.Add("Content-Type", "application/json;");

                Byte[] retorno = client.UploadData(urlAss, "POST", Encoding.Default.GetBytes(jsonHelper.To(DTO)));

                int httpStatus = client.ResponseStatusCode.GetHashCode();

                if (httpStatus == 200 || httpStatus == 201)
                {
                    _assinatura = retorno;
                    return true;
                }
                else
                {
                    // An error body is expected in bodyDTO shape; if it cannot be parsed, the
                    // catch below stores that exception's message instead.
                    bodyDTO _bodyDTO = jsonHelper.From<bodyDTO>(Encoding.UTF8.GetString(retorno));
                    _msgErro = _bodyDTO.httpStatus + ": " + _bodyDTO.message;
                    return false;
                }

            }
            catch (Exception e)
            {
                _msgErro = e.Message;
                return false;
            }

        }
    }
}
