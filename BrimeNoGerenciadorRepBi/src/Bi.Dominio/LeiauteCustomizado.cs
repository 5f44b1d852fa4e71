using System;
using System.Globalization;
using System.Text;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Linha de marcação num leiaute customizado: partes separadas por ";", campos entre chaves e
    /// textos fixos entre colchetes. Campos: {DD} dia, {MM} mês, {AA} ano com 2 dígitos, {AAAA} ano
    /// com 4, {hh}/{HH} hora, {mm}/{UU} minuto, {S...} NSR, {P...}/{#...} PIS e {I...} número do REP,
    /// estes três com zeros à esquerda no tamanho do campo.
    /// </summary>
    internal static class LeiauteCustomizado
    {
        public static string Linha(string leiaute, DateTime dataHora, int nsr, string pis, int numeroRep)
        {
            StringBuilder linha = new StringBuilder();
            foreach (string parte in (leiaute ?? string.Empty).Split(';'))
            {
                if (parte.Length < 2)
                    continue;
                string conteudo = parte.Substring(1, parte.Length - 2);
                if (parte[0] == '[')
                {
                    linha.Append(conteudo);
                    continue;
                }
                switch (conteudo)
                {
                    case "DD": linha.Append(dataHora.ToString("dd", CultureInfo.InvariantCulture)); break;
                    case "MM": linha.Append(dataHora.ToString("MM", CultureInfo.InvariantCulture)); break;
                    case "AA": linha.Append(dataHora.ToString("yy", CultureInfo.InvariantCulture)); break;
                    case "AAAA": linha.Append(dataHora.ToString("yyyy", CultureInfo.InvariantCulture)); break;
                    case "hh":
                    case "HH": linha.Append(dataHora.ToString("HH", CultureInfo.InvariantCulture)); break;
                    case "mm":
                    case "UU": linha.Append(dataHora.ToString("mm", CultureInfo.InvariantCulture)); break;
                    default:
                        if (Repetido(conteudo, 'S'))
                            linha.Append(Numero(nsr.ToString(CultureInfo.InvariantCulture), conteudo.Length));
                        else if (Repetido(conteudo, 'P') || Repetido(conteudo, '#'))
                            linha.Append(Numero(pis, conteudo.Length));
                        else if (Repetido(conteudo, 'I'))
                            linha.Append(Numero(numeroRep.ToString(CultureInfo.InvariantCulture), conteudo.Length));
                        break;
                }
            }
            return linha.ToString();
        }

        private static bool Repetido(string campo, char letra)
        {
            return campo.Length > 0 && campo.Trim(letra).Length == 0;
        }

        /// <summary>Só os dígitos, com zeros à esquerda, nos últimos n dígitos.</summary>
        private static string Numero(string texto, int tamanho)
        {
            string digitos = DadosDoRep.Digitos(texto).PadLeft(tamanho, '0');
            return digitos.Substring(digitos.Length - tamanho);
        }
    }
}
