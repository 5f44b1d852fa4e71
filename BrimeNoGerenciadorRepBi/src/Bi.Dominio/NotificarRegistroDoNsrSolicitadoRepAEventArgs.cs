using System;
using BrimeNo.GerenciadorRep.Bi.Entidade.AFD;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Resposta à busca de um NSR no REP: se o registro foi achado e a posição de memória de onde
    /// a coleta pode continuar (PosMem, no formato de GerenciadorColetaAFDRepPlus.PosMem671).
    /// </summary>
    public class NotificarRegistroDoNsrSolicitadoRepAEventArgs : EventArgs
    {
        public NotificarRegistroDoNsrSolicitadoRepAEventArgs(int repId, ResultadoBuscaRegistroNsr resultado, string posMem)
        {
            RepId = repId;
            ResultadoBuscaRegistroNsr = resultado;
            PosMem = posMem;
        }

        public int RepId { get; set; }
        public ResultadoBuscaRegistroNsr ResultadoBuscaRegistroNsr { get; set; }
        public string PosMem { get; set; }
    }
}
