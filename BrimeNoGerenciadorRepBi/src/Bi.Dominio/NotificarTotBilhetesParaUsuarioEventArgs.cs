using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Andamento de uma coleta: quantos registros (bilhetes) do REP já foram gravados.
    /// </summary>
    public class NotificarTotBilhetesParaUsuarioEventArgs : EventArgs
    {
        public NotificarTotBilhetesParaUsuarioEventArgs(int repId, string totBilhetes)
        {
            RepID = repId;
            TotBilhetes = totBilhetes;
        }

        public int RepID { get; set; }
        public string TotBilhetes { get; set; }
    }
}
