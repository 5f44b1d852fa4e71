using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>
    /// Registro tipo 6 (evento sensível do REP). Entrada: NSR, 6, data e hora, código do evento (2).
    /// 671: NSR, 6, data e hora com fuso e o código do evento.
    /// </summary>
    public class AFDEventosSensiveis : AFDAbstract
    {
        public DateTime dataHora;
        public string tipoEvento = string.Empty;

        protected override int Tipo
        {
            get { return 6; }
        }

        protected override int TamanhoLinha1510
        {
            get { return 24; }
        }

        public override void formarObjeto(string dados)
        {
            nsr = Campo(dados, 0, 9);
            dataHora = extrairDataHora(Campo(dados, 10, 12));
            tipoEvento = Campo(dados, 22, 2);
        }

        public override string formarAFD671()
        {
            return Numero(nsr, 9) + "6" + DataHora671(dataHora) + Numero(tipoEvento, 2);
        }
    }
}
