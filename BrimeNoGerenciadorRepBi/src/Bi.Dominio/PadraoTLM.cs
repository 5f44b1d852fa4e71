using System;
using System.IO;
using System.Text;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Arquivo CFG do padrão TLM: o conteúdo é guardado em hexadecimal e o nome da empresa é a
    /// primeira linha de texto do arquivo.
    /// </summary>
    public static class PadraoTLM
    {
        /// <summary>O conteúdo do arquivo em hexadecimal maiúsculo (vazio quando o arquivo é vazio).</summary>
        public static string GetCFGHex(string caminhoArquivo)
        {
            byte[] bytes = File.ReadAllBytes(caminhoArquivo);
            StringBuilder hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                hex.Append(b.ToString("X2"));
            return hex.ToString();
        }

        /// <summary>A primeira linha do arquivo (até CR, LF ou NUL), sem espaços nas pontas.</summary>
        public static string GetNomeEmpresa(string cfgHex)
        {
            StringBuilder nome = new StringBuilder();
            for (int i = 0; i + 1 < cfgHex.Length; i += 2)
            {
                byte b = Convert.ToByte(cfgHex.Substring(i, 2), 16);
                if (b == 0 || b == '\r' || b == '\n')
                    break;
                nome.Append((char)b);
            }
            return nome.ToString().Trim();
        }
    }
}
