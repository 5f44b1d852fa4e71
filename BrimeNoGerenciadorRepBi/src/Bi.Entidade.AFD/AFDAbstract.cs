using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Um registro do AFD como o REP o grava (leiaute da Portaria 1510: NSR com 9 dígitos, o tipo e
    /// data e hora ddMMyyyyHHmm) convertido para o leiaute da Portaria 671, em que a data e hora é
    /// yyyy-MM-ddTHH:mm:00 seguida do fuso (gmt, como -0300), o empregado é identificado pelo CPF e
    /// os registros levam CRC-16. tratar confere a linha e anota em erro o que estiver fora do
    /// leiaute; formarObjeto lê os campos; formarAFD671 monta a linha nova. Campos ausentes de uma
    /// linha curta ficam em branco, sem exceção.
    /// </summary>
    public abstract class AFDAbstract
    {
        public string erro = string.Empty;
        public string gmt = "-0300";
        public string cpfResponsavel = string.Empty;
        /// <summary>Empregados do empregador, para trocar o PIS das linhas pelo CPF.</summary>
        public List<Empregado> lstEmpregado = new List<Empregado>();
        public string nsr = string.Empty;

        /// <summary>Tipo do registro e tamanho da linha no leiaute 1510.</summary>
        protected abstract int Tipo { get; }
        protected abstract int TamanhoLinha1510 { get; }

        /// <summary>Confere o NSR, o tipo e o tamanho da linha; anota em erro o que não confere.</summary>
        public virtual void tratar(string dados)
        {
            dados = dados ?? string.Empty;
            string numero = Campo(dados, 0, 9);
            StringBuilder problemas = new StringBuilder();
            if (!SoDigitos(numero) || numero.Length < 9)
                problemas.Append("NSR inválido; ");
            if (dados.Length < 10 || dados[9] != (char)('0' + Tipo))
                problemas.Append("tipo diferente de " + Tipo + "; ");
            if (dados.Length < TamanhoLinha1510)
                problemas.Append("linha com " + dados.Length + " caracteres (esperado " + TamanhoLinha1510 + "); ");
            if (problemas.Length > 0)
                erro = "NSR " + numero + ": " + problemas.ToString().TrimEnd(' ', ';');
        }

        public abstract void formarObjeto(string dados);

        public abstract string formarAFD671();

        /// <summary>Data e hora de um campo ddMMyyyyHHmm; DateTime.MinValue quando o campo não é uma data.</summary>
        public DateTime extrairDataHora(string ddMMyyyyHHmm)
        {
            DateTime dataHora;
            if (DateTime.TryParseExact((ddMMyyyyHHmm ?? string.Empty).Trim(), "ddMMyyyyHHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataHora))
                return dataHora;
            if (erro.Length == 0)
                erro = "NSR " + nsr + ": data e hora inválida (" + ddMMyyyyHHmm + ")";
            return DateTime.MinValue;
        }

        /// <summary>Data e hora no leiaute 671: yyyy-MM-ddTHH:mm:00 e o fuso.</summary>
        protected string DataHora671(DateTime dataHora)
        {
            return dataHora.ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture) + Fuso();
        }

        protected string Fuso()
        {
            string fuso = (gmt ?? string.Empty).Trim();
            return fuso.Length == 0 ? "-0300" : fuso;
        }

        /// <summary>O CPF do empregado cujo PIS (ou CPF, nos REPs que já gravam CPF) é o dado; sem empregado, o próprio número.</summary>
        protected string CpfDoEmpregado(string pisOuCpf)
        {
            string numero = Digitos(pisOuCpf).TrimStart('0');
            if (numero.Length > 0 && lstEmpregado != null)
            {
                foreach (Empregado empregado in lstEmpregado)
                {
                    if (Digitos(empregado.Pis).TrimStart('0') == numero || Digitos(empregado.Cpf).TrimStart('0') == numero)
                    {
                        if (Digitos(empregado.Cpf).Length > 0)
                            return Numero(empregado.Cpf, 12);
                        break;
                    }
                }
                if (erro.Length == 0)
                    erro = "NSR " + nsr + ": CPF não encontrado para o PIS " + pisOuCpf;
            }
            return Numero(pisOuCpf, 12);
        }

        /// <summary>Acrescenta à linha o CRC-16 dela.</summary>
        protected static string ComCrc(string linha)
        {
            return linha + Crc16(linha);
        }

        /// <summary>CRC-16 (polinômio 0x1021 refletido, valor inicial 0) do texto em ISO-8859-1, em 4 dígitos hexadecimais.</summary>
        internal static string Crc16(string texto)
        {
            ushort crc = 0;
            foreach (byte b in Encoding.GetEncoding("iso-8859-1").GetBytes(texto ?? string.Empty))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
            }
            return crc.ToString("X4", CultureInfo.InvariantCulture);
        }

        /// <summary>Trecho da linha; o que faltar numa linha curta vem em branco.</summary>
        protected static string Campo(string dados, int inicio, int tamanho)
        {
            dados = dados ?? string.Empty;
            if (inicio >= dados.Length)
                return new string(' ', tamanho);
            return dados.Substring(inicio, Math.Min(tamanho, dados.Length - inicio)).PadRight(tamanho);
        }

        /// <summary>Só os dígitos, com zeros à esquerda, nos últimos n dígitos.</summary>
        protected static string Numero(string texto, int tamanho)
        {
            string digitos = Digitos(texto).PadLeft(tamanho, '0');
            return digitos.Substring(digitos.Length - tamanho);
        }

        /// <summary>Texto completado com espaços ou cortado em n caracteres.</summary>
        protected static string Texto(string texto, int tamanho)
        {
            return (texto ?? string.Empty).PadRight(tamanho).Substring(0, tamanho);
        }

        protected static string Digitos(string texto)
        {
            StringBuilder digitos = new StringBuilder();
            foreach (char c in texto ?? string.Empty)
            {
                if (char.IsDigit(c))
                    digitos.Append(c);
            }
            return digitos.ToString();
        }

        private static bool SoDigitos(string texto)
        {
            return Digitos(texto).Length == texto.Length;
        }
    }
}
