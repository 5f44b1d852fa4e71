// Stands for the JSON wire format of the cloud services: DataContractJsonSerializer, as part 004 uses on its side.
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Nuvem
{
    internal static class Json
    {
        /// <summary>
        /// Reads a request body. 004 sends Encoding.Default bytes: UTF-8 under Mono, the ANSI page
        /// (1252) on Windows, so a body that is not valid UTF-8 is read as 1252.
        /// </summary>
        public static T Ler<T>(byte[] corpo)
        {
            string texto;
            try
            {
                texto = new UTF8Encoding(false, true).GetString(corpo);
            }
            catch (DecoderFallbackException)
            {
                texto = Encoding.GetEncoding(1252).GetString(corpo);
            }

            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(texto)))
            {
                object obj = new DataContractJsonSerializer(typeof(T)).ReadObject(ms);
                if (obj == null)
                    throw new SerializationException("Corpo JSON vazio");
                return (T)obj;
            }
        }

        public static byte[] Escrever<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(ms, obj);
                return ms.ToArray();
            }
        }
    }

    /// <summary>One HTTP reply: status, body bytes and content type.</summary>
    internal class Resposta
    {
        public int Status { get; private set; }
        public byte[] Dados { get; private set; }
        public string TipoConteudo { get; private set; }

        public Resposta(int status, byte[] dados, string tipoConteudo)
        {
            Status = status;
            Dados = dados;
            TipoConteudo = tipoConteudo;
        }

        public static Resposta DeJson<T>(int status, T obj)
        {
            return new Resposta(status, Json.Escrever(obj), "application/json; charset=utf-8");
        }

        /// <summary>The bodyDTO that 004 reads from the upload and signer replies.</summary>
        public static Resposta Corpo(int status, string httpStatus, string mensagem)
        {
            return DeJson(status, new bodyDTO { code = status, httpStatus = httpStatus, message = mensagem });
        }
    }
}
