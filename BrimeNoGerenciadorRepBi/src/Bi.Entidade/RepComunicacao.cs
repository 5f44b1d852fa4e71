using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Marca de REP em uso; DateTime.MinValue quando o REP não está marcado.
    /// </summary>
    public class RepComunicacao
    {
        public DateTime DtHrUtilizacao { get; set; }
    }
}
