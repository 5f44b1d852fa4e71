using System;
using System.Text;

namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Leitura do payload das respostas do driver Senior: cada leitura consome do início do buffer.
    /// Inteiros chegam big-endian; textos chegam com um byte de tamanho antes (Encoding.Default).
    /// </summary>
    public static class Ferramentas
    {
        /// <summary>
        /// Descarta os primeiros qtdBytes do buffer, que passa a começar no campo seguinte.
        /// </summary>
        public static void DeslocaBufferResposta(ref byte[] buffer, int qtdBytes)
        {
            byte[] resto = new byte[buffer.Length - qtdBytes];
            Array.Copy(buffer, qtdBytes, resto, 0, resto.Length);
            buffer = resto;
        }

        internal static int LerInt32(ref byte[] buffer)
        {
            int valor = (buffer[0] << 24) | (buffer[1] << 16) | (buffer[2] << 8) | buffer[3];
            DeslocaBufferResposta(ref buffer, 4);
            return valor;
        }

        internal static int LerUInt16(ref byte[] buffer)
        {
            int valor = (buffer[0] << 8) | buffer[1];
            DeslocaBufferResposta(ref buffer, 2);
            return valor;
        }

        internal static byte LerByte(ref byte[] buffer)
        {
            byte valor = buffer[0];
            DeslocaBufferResposta(ref buffer, 1);
            return valor;
        }

        internal static ulong LerUInt64(ref byte[] buffer)
        {
            ulong valor = 0;
            for (int i = 0; i < 8; i++)
            {
                valor = (valor << 8) | buffer[i];
            }
            DeslocaBufferResposta(ref buffer, 8);
            return valor;
        }

        /// <summary>
        /// Texto de tamanho fixo, completado com espaços.
        /// </summary>
        internal static string LerTextoFixo(ref byte[] buffer, int tamanho)
        {
            string texto = Encoding.Default.GetString(buffer, 0, tamanho).Trim();
            DeslocaBufferResposta(ref buffer, tamanho);
            return texto;
        }

        /// <summary>
        /// Texto precedido de um byte com o seu tamanho em bytes (0 a 255).
        /// </summary>
        internal static string LerTexto(ref byte[] buffer)
        {
            int tamanho = LerByte(ref buffer);
            string texto = Encoding.Default.GetString(buffer, 0, tamanho).Trim();
            DeslocaBufferResposta(ref buffer, tamanho);
            return texto;
        }
    }
}
