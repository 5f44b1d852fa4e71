using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 2 (inclusão ou alteração do empregador). 1510: NSR, 2, data e hora, tipo do
    /// identificador, CNPJ/CPF (14), CEI (12), razão social (150), local (100). 671: NSR, 2, data e
    /// hora com fuso, CPF do responsável (14), tipo do identificador, CNPJ/CPF (14), CNO/CAEPF (14),
    /// razão social (150), local (100) e CRC-16.
    /// </summary>
    public class AFDAlteracaoEmpregador : AFDAbstract
    {
        public DateTime dataHora;
        public string tipoIdentificador = string.Empty;
        public string identificador = string.Empty;
        public string cei = string.Empty;
        public string razaoSocial = string.Empty;
        public string local = string.Empty;

        protected override int Tipo
        {
            get { return 2; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 299; }
        }

        public override void formarObjeto(string dados)
        {
            nsr = Campo(dados, 0, 9);
            dataHora = extrairDataHora(Campo(dados, 10, 12));
            tipoIdentificador = Campo(dados, 22, 1);
            identificador = Campo(dados, 23, 14);
            cei = Campo(dados, 37, 12);
            razaoSocial = Campo(dados, 49, 150);
            local = Campo(dados, 199, 100);
        }

        public override string formarAFD671()
        {
            return ComCrc(Numero(nsr, 9) + "2" + DataHora671(dataHora) + Numero(cpfResponsavel, 14) + Texto(tipoIdentificador.Trim(), 1)
                          + Numero(identificador, 14) + Texto(Digitos(cei).TrimStart('0'), 14) + Texto(razaoSocial, 150) + Texto(local, 100));
        }
    }
}
