using System;
using BrimeNo.Rep;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>O acerto do relógio do Rep Plus, que relê a hora do REP e recusa diferença acima de um minuto.</summary>
    public class GerenciadorRelogioRepPlus : GerenciadorRelogio
    {
        public GerenciadorRelogioRepPlus(RepBase rep) : base(rep)
        {
        }

        public new static GerenciadorRelogioRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorRelogioRepPlus(rep));
        }

        protected override void Conferir(ClienteRep cliente, DateTime enviada)
        {
            DateTime lida = cliente.LerRelogio();
            if (Math.Abs((lida - DateTime.Now).TotalSeconds) > 60)
                throw new InvalidOperationException("O relógio do REP não foi acertado (hora lida " + lida.ToString("dd/MM/yyyy HH:mm:ss") + ").");
        }
    }
}
