using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Início de uma coleta no REP. Intervalo é o intervalo da coleta automática em segundos (0
    /// numa coleta manual).
    /// </summary>
    public class NotificarInicioColetaEventArgs : EventArgs
    {
        public NotificarInicioColetaEventArgs(int repId, int intervalo)
        {
            RepId = repId;
            Intervalo = intervalo;
        }

        public int RepId { get; set; }
        public int Intervalo { get; set; }
    }
}
