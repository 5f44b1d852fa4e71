using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Modelo do módulo biométrico informado pelo REP (1: 100 usuários, 2: 4.000, 4: 1.000,
    /// 5: 5.000; outro valor: 10.000).
    /// </summary>
    public class NotificarModeloBIOEventArgs : EventArgs
    {
        public NotificarModeloBIOEventArgs(int repId, int modeloBIO)
        {
            RepId = repId;
            ModeloBIO = modeloBIO;
        }

        public int RepId { get; set; }
        public int ModeloBIO { get; set; }
    }
}
