using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 4 (ajuste do relógio). 1510: NSR, 4, data e hora antes, data e hora ajustada.
    /// 671: NSR, 4, as duas datas e horas com fuso, CPF do responsável (11) e CRC-16.
    /// </summary>
    public class AFDReajusteRelogio : AFDAbstract
    {
        public DateTime dataHoraAntes;
        public DateTime dataHoraAjustada;

        protected override int Tipo
        {
            get { return 4; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 34; }
        }

        public override void formarObjeto(string dados)
        {
            nsr = Campo(dados, 0, 9);
            dataHoraAntes = extrairDataHora(Campo(dados, 10, 12));
            dataHoraAjustada = extrairDataHora(Campo(dados, 22, 12));
        }

        public override string formarAFD671()
        {
            return ComCrc(Numero(nsr, 9) + "4" + DataHora671(dataHoraAntes) + DataHora671(dataHoraAjustada) + Numero(cpfResponsavel, 11));
        }
    }
}
