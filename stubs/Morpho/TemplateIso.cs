// Stands for the Morpho coder: turns a finger image into an ISO/IEC 19794-2:2005 minutiae record.
using System;
using System.IO;
using System.Security.Cryptography;

namespace Morpho.MorphoAcquisition
{
    /// <summary>
    /// Minutiae are drawn deterministically from the SHA-256 digest of the image bytes, so one image always gives
    /// one template and different images give different ones.
    /// </summary>
    internal static class TemplateIso
    {
        private const int Largura = 416;
        private const int Altura = 416;
        private const int PixelsPorCm = 197; // 500 dpi

        public static byte[] Criar(byte[] imagem)
        {
            byte[] digest;
            using (SHA256 sha = SHA256.Create())
                digest = sha.ComputeHash(imagem);

            int minucias = 20 + digest[0] % 21;
            byte[] dados = Fluxo(digest, minucias * 6);
            int tamanho = 24 + 4 + minucias * 6 + 2;

            using (MemoryStream saida = new MemoryStream(tamanho))
            {
                // Record header
                saida.Write(new byte[] { (byte)'F', (byte)'M', (byte)'R', 0, (byte)' ', (byte)'2', (byte)'0', 0 }, 0, 8);
                Escrever(saida, tamanho, 4);
                Escrever(saida, 0, 2);               // capture equipment certification / id
                Escrever(saida, Largura, 2);
                Escrever(saida, Altura, 2);
                Escrever(saida, PixelsPorCm, 2);
                Escrever(saida, PixelsPorCm, 2);
                saida.WriteByte(1);                  // finger views
                saida.WriteByte(0);                  // reserved

                // Finger view header: position unknown, view 0, live-scan plain impression
                int somaQualidade = 0;
                for (int i = 0; i < minucias; i++)
                    somaQualidade += Qualidade(dados[i * 6 + 5]);
                saida.WriteByte(0);
                saida.WriteByte(0);
                saida.WriteByte((byte)(somaQualidade / minucias));
                saida.WriteByte((byte)minucias);

                for (int i = 0; i < minucias; i++)
                {
                    int b = i * 6;
                    int tipo = (dados[b] & 1) == 0 ? 1 : 2; // ridge ending or bifurcation
                    int x = ((dados[b] << 8) | dados[b + 1]) % Largura;
                    int y = ((dados[b + 2] << 8) | dados[b + 3]) % Altura;
                    Escrever(saida, (tipo << 14) | x, 2);
                    Escrever(saida, y, 2);
                    saida.WriteByte(dados[b + 4]);   // angle in units of 360/256 degrees
                    saida.WriteByte((byte)Qualidade(dados[b + 5]));
                }

                Escrever(saida, 0, 2);               // no extended data
                return saida.ToArray();
            }
        }

        private static int Qualidade(byte valor)
        {
            return 40 + valor % 61;
        }

        /// <summary>Bytes of SHA-256(digest, counter) for counter 0, 1, ... until enough.</summary>
        private static byte[] Fluxo(byte[] digest, int quantidade)
        {
            byte[] saida = new byte[quantidade];
            byte[] entrada = new byte[digest.Length + 4];
            Buffer.BlockCopy(digest, 0, entrada, 0, digest.Length);
            using (SHA256 sha = SHA256.Create())
            {
                for (int bloco = 0, pos = 0; pos < quantidade; bloco++)
                {
                    BitConverter.GetBytes(bloco).CopyTo(entrada, digest.Length);
                    byte[] parte = sha.ComputeHash(entrada);
                    int n = Math.Min(parte.Length, quantidade - pos);
                    Buffer.BlockCopy(parte, 0, saida, pos, n);
                    pos += n;
                }
            }
            return saida;
        }

        private static void Escrever(Stream saida, int valor, int bytes)
        {
            for (int i = bytes - 1; i >= 0; i--)
                saida.WriteByte((byte)(valor >> (8 * i)));
        }
    }
}
