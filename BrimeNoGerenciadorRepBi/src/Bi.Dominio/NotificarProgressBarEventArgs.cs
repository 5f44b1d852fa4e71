using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>Andamento de um processo longo: Incremento é a contagem até aqui.</summary>
    public class NotificarProgressBarEventArgs : EventArgs
    {
        public NotificarProgressBarEventArgs(int incremento)
        {
            Incremento = incremento;
        }

        public int Incremento { get; private set; }
    }
}
