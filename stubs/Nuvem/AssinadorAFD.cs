// Stands for the REP-A AFD signing service: RSA/AES key exchange, then a detached CMS signature (.p7s) over the zip with its own key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Mono.Security.X509;

namespace Nuvem
{
    /// <summary>
    /// Keeps its key and self-signed certificate in the data folder (assinador.pfx with an empty
    /// password, and the public assinador.cer), made on first use, so signatures stay verifiable
    /// across runs.
    /// </summary>
    internal class AssinadorAFD
    {
        public const string ARQUIVO_PFX = "assinador.pfx";
        public const string ARQUIVO_CER = "assinador.cer";
        public const string ARQUIVO_ASSINATURAS = "assinaturas.txt";

        private readonly string _pastaDados;
        private X509Certificate2 _certificadoComChave;
        private X509Certificate2 _certificado;
        // uuid handed out by the key exchange -> AES key (16 bytes) + IV (16 bytes); used once.
        private readonly Dictionary<string, byte[]> _chavesSessao = new Dictionary<string, byte[]>();
        private readonly object _trava = new object();

        public X509Certificate2 Certificado
        {
            get
            {
                CarregarCertificado();
                return _certificado;
            }
        }

        public AssinadorAFD(string pastaDados)
        {
            _pastaDados = pastaDados;
        }

        /// <summary>Loads (or first makes) the key on first use, so a start without signing skips the RSA key generation.</summary>
        private void CarregarCertificado()
        {
            lock (_trava)
            {
                if (_certificadoComChave != null)
                    return;
                string pfx = Path.Combine(_pastaDados, ARQUIVO_PFX);
                if (!File.Exists(pfx))
                    CriarCertificado(pfx, Path.Combine(_pastaDados, ARQUIVO_CER));
                _certificadoComChave = new X509Certificate2(File.ReadAllBytes(pfx), "", X509KeyStorageFlags.Exportable);
                _certificado = new X509Certificate2(_certificadoComChave.RawData);
            }
        }

        /// <summary>
        /// A 2048-bit key whose private values start with a non-zero byte: Mono's PKCS#12 round trip drops such a
        /// leading zero, and the key read back then fails to sign ("Incomplete private key - missing CRT", about one key in 100).
        /// </summary>
        private static RSACryptoServiceProvider NovaChave()
        {
            while (true)
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
                RSAParameters p = rsa.ExportParameters(true);
                if (p.D[0] != 0 && p.DP[0] != 0 && p.DQ[0] != 0 && p.InverseQ[0] != 0)
                    return rsa;
                rsa.Dispose();
            }
        }

        /// <summary>
        /// Builds the certificate with Mono's own X509CertificateBuilder (CertificateRequest is not
        /// supported on Mono).
        /// </summary>
        private static void CriarCertificado(string arquivoPfx, string arquivoCer)
        {
            using (RSACryptoServiceProvider rsa = NovaChave())
            {
                byte[] serie = Guid.NewGuid().ToByteArray();
                serie[0] &= 0x7F;

                X509CertificateBuilder construtor = new X509CertificateBuilder(3);
                construtor.SerialNumber = serie;
                construtor.IssuerName = "CN=Assinador AFD (substituto)";
                construtor.SubjectName = "CN=Assinador AFD (substituto)";
                construtor.NotBefore = DateTime.UtcNow.AddDays(-1);
                construtor.NotAfter = DateTime.UtcNow.AddYears(20);
                construtor.SubjectPublicKey = rsa;
                construtor.Hash = "SHA256";
                byte[] certificado = construtor.Sign(rsa);

                Mono.Security.X509.PKCS12 pkcs12 = new Mono.Security.X509.PKCS12();
                // Mono cannot read back a PKCS#12 saved with no password at all; an empty one works.
                pkcs12.Password = "";
                pkcs12.AddCertificate(new Mono.Security.X509.X509Certificate(certificado));
                pkcs12.AddPkcs8ShroudedKeyBag(rsa);
                File.WriteAllBytes(arquivoPfx, pkcs12.GetBytes());
                File.WriteAllBytes(arquivoCer, certificado);
            }
        }

        /// <summary>
        /// POST rest/assinador-afd {"exponent","modulus"}: answers {"key","uuid"}, key being the
        /// client's RSA key (PKCS#1 v1.5) over a fresh AES-128 key and IV (16 + 16 bytes).
        /// </summary>
        public Resposta TrocarChave(byte[] corpo)
        {
            ChavePublicaDTO chavePublica = Json.Ler<ChavePublicaDTO>(corpo);
            if (string.IsNullOrEmpty(chavePublica.modulus) || string.IsNullOrEmpty(chavePublica.exponent))
                return Resposta.Corpo(400, "BAD_REQUEST", "modulus e exponent são obrigatórios");

            RSAParameters parametros = new RSAParameters();
            parametros.Modulus = Convert.FromBase64String(chavePublica.modulus);
            parametros.Exponent = Convert.FromBase64String(chavePublica.exponent);

            byte[] chaveIv = new byte[32];
            using (RandomNumberGenerator aleatorio = RandomNumberGenerator.Create())
                aleatorio.GetBytes(chaveIv);

            byte[] cifrada;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(parametros);
                    cifrada = rsa.Encrypt(chaveIv, false);
                }
            }
            catch (CryptographicException ex)
            {
                return Resposta.Corpo(400, "BAD_REQUEST", "Chave pública inválida: " + ex.Message);
            }

            string uuid = Guid.NewGuid().ToString();
            lock (_trava)
            {
                _chavesSessao[uuid] = chaveIv;
            }
            return Resposta.DeJson(200, new AESRetDTO { uuid = uuid, key = Convert.ToBase64String(cifrada) });
        }

        /// <summary>
        /// POST rest/assinador-afd/assinar {"key","uuid","zip"}: key is AES-128-CBC over the JSON
        /// {"documento","numeroProcesso","razaoSocial","tipoDocumento"}. The reply body is the .p7s.
        /// </summary>
        public Resposta Assinar(byte[] corpo)
        {
            InfoZipDTO pedido = Json.Ler<InfoZipDTO>(corpo);
            if (pedido.uuid == null || pedido.key == null || pedido.zip == null)
                return Resposta.Corpo(400, "BAD_REQUEST", "uuid, key e zip são obrigatórios");

            byte[] chaveIv;
            lock (_trava)
            {
                if (_chavesSessao.TryGetValue(pedido.uuid, out chaveIv))
                    _chavesSessao.Remove(pedido.uuid);
            }
            if (chaveIv == null)
                return Resposta.Corpo(400, "BAD_REQUEST", "uuid desconhecido ou já usado: " + pedido.uuid);

            KeyAssinadorRepA dados;
            try
            {
                dados = Json.Ler<KeyAssinadorRepA>(Decifrar(Convert.FromBase64String(pedido.key), chaveIv));
            }
            catch (CryptographicException ex)
            {
                return Resposta.Corpo(400, "BAD_REQUEST", "Chave do assinador inválida: " + ex.Message);
            }

            byte[] zip = Convert.FromBase64String(pedido.zip);
            byte[] assinatura = AssinarZip(zip);

            string resumo;
            using (SHA256 sha = SHA256.Create())
                resumo = BitConverter.ToString(sha.ComputeHash(zip)).Replace("-", "");
            lock (_trava)
            {
                File.AppendAllText(Path.Combine(_pastaDados, ARQUIVO_ASSINATURAS),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss};{1};{2};{3};{4};{5};{6}\n", DateTime.Now, dados.tipoDocumento,
                        dados.documento, dados.razaoSocial, dados.numeroProcesso, zip.Length, resumo),
                    new UTF8Encoding(false));
            }
            return new Resposta(200, assinatura, "application/pkcs7-signature");
        }

        private static byte[] Decifrar(byte[] cifrado, byte[] chaveIv)
        {
            byte[] chave = new byte[16];
            byte[] iv = new byte[16];
            Array.Copy(chaveIv, 0, chave, 0, 16);
            Array.Copy(chaveIv, 16, iv, 0, 16);
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decifrador = aes.CreateDecryptor(chave, iv))
                    return decifrador.TransformFinalBlock(cifrado, 0, cifrado.Length);
            }
        }

        /// <summary>Detached CMS SignedData, SHA-256, with the signer's certificate inside.</summary>
        private byte[] AssinarZip(byte[] zip)
        {
            CarregarCertificado();
            SignedCms cms = new SignedCms(new ContentInfo(zip), true);
            CmsSigner assinante = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, _certificadoComChave);
            assinante.DigestAlgorithm = new Oid("2.16.840.1.101.3.4.2.1");
            assinante.IncludeOption = X509IncludeOption.EndCertOnly;
            lock (_trava)
            {
                cms.ComputeSignature(assinante);
            }
            return cms.Encode();
        }
    }
}
