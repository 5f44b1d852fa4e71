using System;
using System.Globalization;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 1 (cabeçalho). No leiaute 671 do REP-A: NSR 000000000, tipo 1, tipo do
    /// identificador do empregador (1 CNPJ, 2 CPF), CNPJ/CPF (14), CNO/CAEPF (14, a matrícula CEI sem
    /// zeros à esquerda), razão social (150), número do processo ou convenção coletiva (17), datas
    /// inicial e final (yyyy-MM-dd), data e hora da geração com fuso (24), versão do leiaute 003,
    /// identificação do desenvolvedor (tipo 1 e CNPJ), modelo (30 brancos) e CRC-16.
    /// </summary>
    public class AFDCabecalho : AFDAbstract
    {
        /// <summary>CNPJ do desenvolvedor gravado nos cabeçalhos gerados por este programa.</summary>
        public const string CnpjDesenvolvedor = "11222333000181";

        public string tipoIdentificador = "1";
        public string identificador = string.Empty;
        public string cei = string.Empty;
        public string razaoSocial = string.Empty;
        public string convencaoColetiva = "99999999999999999";
        public DateTime dataInicial = DateTime.MinValue;
        public DateTime dataFinal = DateTime.MinValue;
        public DateTime dataGeracao = DateTime.Now;

        protected override int Tipo
        {
            get { return 1; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 232; }
        }

        /// <summary>Lê um cabeçalho 1510: identificador, CEI, razão social, número de fabricação, datas e geração.</summary>
        public override void formarObjeto(string dados)
        {
            nsr = Campo(dados, 0, 9);
            tipoIdentificador = Campo(dados, 10, 1);
            identificador = Campo(dados, 11, 14);
            cei = Campo(dados, 25, 12);
            razaoSocial = Campo(dados, 37, 150);
            convencaoColetiva = Campo(dados, 187, 17);
            dataInicial = extrairDataHora(Campo(dados, 204, 8) + "0000");
            dataFinal = extrairDataHora(Campo(dados, 212, 8) + "0000");
            dataGeracao = extrairDataHora(Campo(dados, 220, 12));
        }

        public override string formarAFD671()
        {
            string ceiSemZeros = Digitos(cei).TrimStart('0');
            string linha = "000000000" + "1"
                           + Texto(tipoIdentificador.Trim(), 1)
                           + Numero(identificador, 14)
                           + Texto(ceiSemZeros, 14)
                           + Texto(razaoSocial, 150)
                           + Numero(convencaoColetiva, 17)
                           + Data(dataInicial)
                           + Data(dataFinal)
                           + DataHora671(dataGeracao)
                           + "003"
                           + "1" + CnpjDesenvolvedor
                           + new string(' ', 30);
            return ComCrc(linha);
        }

        private static string Data(DateTime data)
        {
            return data == DateTime.MinValue ? "0000-00-00" : data.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
