using System.Globalization;
using System.Text;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Validações e limpeza de texto dos cadastros de empregador e empregado.</summary>
    public static class Ferramentas
    {
        private static readonly int[] PesosPis = { 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

        /// <summary>
        /// O PIS (11 dígitos) tem o dígito verificador certo: soma dos 10 primeiros dígitos pelos
        /// pesos 3,2,9,8,7,6,5,4,3,2; o dígito é 11 menos o resto da soma por 11 (10 e 11 viram 0).
        /// </summary>
        public static bool ValidaPIS(string pis)
        {
            if (pis == null || pis.Length != 11)
                return false;
            int soma = 0;
            for (int i = 0; i < 11; i++)
            {
                if (pis[i] < '0' || pis[i] > '9')
                    return false;
                if (i < 10)
                    soma += (pis[i] - '0') * PesosPis[i];
            }
            int digito = 11 - soma % 11;
            if (digito >= 10)
                digito = 0;
            return digito == pis[10] - '0';
        }

        /// <summary>
        /// Tira acentos e cedilhas e qualquer caractere fora do ASCII (o REP só mostra ASCII);
        /// falso quando não há texto.
        /// </summary>
        public static bool RemoveCaracteresEspeciais(string texto, out string retorno)
        {
            retorno = texto;
            if (texto == null)
                return false;

            StringBuilder limpo = new StringBuilder(texto.Length);
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                if (c < 128)
                    limpo.Append(c);
            }
            retorno = limpo.ToString();
            return true;
        }
    }
}
