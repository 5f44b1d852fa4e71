using System;
using System.Text;

namespace BrimeNo.GerenciadorRep.Ui.GerenciadorRepWin
{
    /// <summary>
    /// Validações da interface: famílias de equipamento pelo id da tabela TipoTerminal, versão de
    /// firmware, CPF/CNPJ e caracteres aceitos nos campos de texto enviados ao REP.
    /// </summary>
    public static class UIValidacoes
    {
        /// <summary>
        /// Inner Rep Plus: 13 a 20 mais o LM (26 e 27).
        /// </summary>
        public static bool isRepPlus(int terminalId)
        {
            switch (terminalId)
            {
                case 13: case 14: case 15: case 16: case 17: case 18: case 19: case 20:
                case 26: case 27:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Modelos de demonstração do Inner Rep Plus (LFD, LC, padrão e LM).
        /// </summary>
        public static bool isRepPlusDemo(int terminalId)
        {
            return terminalId == 16 || terminalId == 18 || terminalId == 20 || terminalId == 27;
        }

        /// <summary>
        /// Inner 373: LFD (24), LC (25) e LM (32).
        /// </summary>
        public static bool isInner373(int terminalId)
        {
            return terminalId == 24 || terminalId == 25 || terminalId == 32;
        }

        /// <summary>
        /// Inner Ponto4: LFD (33), LC (34) e LM (35).
        /// </summary>
        public static bool isInnerPonto4(int terminalId)
        {
            return terminalId == 33 || terminalId == 34 || terminalId == 35;
        }

        /// <summary>
        /// Linha Task (modelos 21 e 28 a 31) equivalente ao Rep Plus: 21, 29 e o LM 28.
        /// </summary>
        public static bool isTaskInova(int terminalId)
        {
            return terminalId == 21 || terminalId == 28 || terminalId == 29;
        }

        /// <summary>
        /// Linha Task equivalente ao 373 (REP-A): 31 e o LM 30.
        /// </summary>
        public static bool isInova373(int terminalId)
        {
            return terminalId == 30 || terminalId == 31;
        }

        /// <summary>
        /// REP Plus e as linhas que se comunicam como ele (Task, 373, Inova 373, Ponto 4).
        /// </summary>
        public static bool isRepFamiliaPlus(int terminalId)
        {
            return isRepPlus(terminalId) || isTaskInova(terminalId) || isInner373(terminalId) || isInova373(terminalId) || isInnerPonto4(terminalId);
        }

        /// <summary>
        /// Firmware 5 ou posterior, pelo primeiro campo da versão ("5.02.1" → true, "4.10" →
        /// false). Versão nula ou não numérica → false.
        /// </summary>
        public static bool VerificarRepV5(string versaoCompleto)
        {
            try
            {
                string[] s = versaoCompleto.Trim().Split('.');
                return int.Parse(s[0]) >= 5;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// CPF de 11 dígitos (só números) com os dois dígitos verificadores corretos; sequências
        /// de um só dígito são recusadas.
        /// </summary>
        public static bool ValidaCPF(string cpf)
        {
            if (cpf == null)
                return false;
            cpf = cpf.Trim();
            if (cpf.Length != 11 || !SomenteDigitos(cpf) || cpf.Replace(cpf[0].ToString(), "").Length == 0)
                return false;

            return DigitoVerificador(cpf.Substring(0, 9), new int[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == cpf[9] - '0'
                && DigitoVerificador(cpf.Substring(0, 10), new int[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == cpf[10] - '0';
        }

        /// <summary>
        /// CNPJ de 14 dígitos (só números) com os dois dígitos verificadores corretos; sequências
        /// de um só dígito são recusadas.
        /// </summary>
        public static bool ValidaCNPJ(string cnpj)
        {
            if (cnpj == null)
                return false;
            cnpj = cnpj.Trim();
            if (cnpj.Length != 14 || !SomenteDigitos(cnpj) || cnpj.Replace(cnpj[0].ToString(), "").Length == 0)
                return false;

            return DigitoVerificador(cnpj.Substring(0, 12), new int[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == cnpj[12] - '0'
                && DigitoVerificador(cnpj.Substring(0, 13), new int[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == cnpj[13] - '0';
        }

        /// <summary>
        /// True quando todos os caracteres do texto são aceitos. Teclas de controle (como o
        /// backspace) sempre passam. Com somenteAlfanumerico (chave de comunicação) só letras e
        /// dígitos ASCII; sem ele também letras acentuadas, espaço e . , - / &amp; ( ) ' º ª.
        /// </summary>
        public static bool ValidaCaracteresInvalidos(string texto, bool somenteAlfanumerico)
        {
            if (texto == null)
                return true;
            foreach (char c in texto)
            {
                if (char.IsControl(c))
                    continue;
                bool asciiAlfanumerico = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9');
                if (asciiAlfanumerico)
                    continue;
                if (somenteAlfanumerico)
                    return false;
                if (char.IsLetter(c) && c <= '\u00FF')
                    continue;
                if (" .,-/&()'ºª".IndexOf(c) >= 0)
                    continue;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chave do ícone do formulário no .resx de cada tela.
        /// </summary>
        public static string CarregarIcon()
        {
            return "$this.Icon";
        }

        /// <summary>Só os dígitos do texto ("" para null).</summary>
        public static string ApenasDigitos(string texto)
        {
            StringBuilder digitos = new StringBuilder();
            foreach (char c in texto ?? string.Empty)
            {
                if (char.IsDigit(c))
                    digitos.Append(c);
            }
            return digitos.ToString();
        }

        private static bool SomenteDigitos(string texto)
        {
            foreach (char c in texto)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Módulo 11: resto &lt; 2 → 0, senão 11 - resto.
        /// </summary>
        private static int DigitoVerificador(string numeros, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < pesos.Length; i++)
                soma += (numeros[i] - '0') * pesos[i];
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
