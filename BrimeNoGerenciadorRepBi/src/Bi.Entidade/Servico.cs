using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Último sinal de vida do serviço, no relógio do banco.
    /// </summary>
    public class Servico
    {
        public DateTime DtHrUtilizacao { get; set; }
    }
}
