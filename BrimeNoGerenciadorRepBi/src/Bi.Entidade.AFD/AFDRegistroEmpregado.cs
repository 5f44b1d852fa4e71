using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 5 (inclusão, alteração ou exclusão de empregado). 1510: NSR, 5, data e hora,
    /// operação (I, A, E), PIS (12), nome (52). 671: NSR, 5, data e hora com fuso, operação, CPF do
    /// empregado (12), nome (52), demais dados (4 brancos), CPF do responsável (11) e CRC-16.
    /// </summary>
    public class AFDRegistroEmpregado : AFDAbstract
    {
        public DateTime dataHora;
        public string operacao = string.Empty;
        public string pis = string.Empty;
        public string nome = string.Empty;

        protected override int Tipo
        {
            get { return 5; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 86; }
        }

        public override void tratar(string dados)
        {
            base.tratar(dados);
            string op = Campo(dados, 22, 1);
            if (erro.Length == 0 && op != "I" && op != "A" && op != "E")
                erro = "NSR " + Campo(dados, 0, 9) + ": operação de empregado inválida (" + op + ")";
        }

        public override void formarObjeto(string dados)
        {
            nsr = Campo(dados, 0, 9);
            dataHora = extrairDataHora(Campo(dados, 10, 12));
            operacao = Campo(dados, 22, 1);
            pis = Campo(dados, 23, 12);
            nome = Campo(dados, 35, 52).TrimEnd();
        }

        public override string formarAFD671()
        {
            return ComCrc(Numero(nsr, 9) + "5" + DataHora671(dataHora) + Texto(operacao, 1) + CpfDoEmpregado(pis) + Texto(nome, 52)
                          + new string(' ', 4) + Numero(cpfResponsavel, 11));
        }
    }
}
