using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 3 (marcação de ponto). 1510: NSR, 3, data e hora, PIS (12). 671: NSR, 3, data e
    /// hora com fuso, CPF do empregado (12, achado pelo PIS em lstEmpregado) e CRC-16.
    /// </summary>
    public class AFDMarcacao : AFDAbstract
    {
        public DateTime dataHora;
        public string pis = string.Empty;

        protected override int Tipo
        {
            get { return 3; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 34; }
        }

        public override void formarObjeto(string dados)
        {
            nsr = Campo(dados, 0, 9);
            dataHora = extrairDataHora(Campo(dados, 10, 12));
            pis = Campo(dados, 22, 12);
        }

        public override string formarAFD671()
        {
            return ComCrc(Numero(nsr, 9) + "3" + DataHora671(dataHora) + CpfDoEmpregado(pis));
        }
    }
}
