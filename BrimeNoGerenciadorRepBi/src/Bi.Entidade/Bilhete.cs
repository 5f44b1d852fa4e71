using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Filtro da exportação de marcações: um REP (RepId) ou vários (RepIds, lista SQL "(1,2)"),
    /// cartão e período opcionais.
    /// </summary>
    public class Bilhete
    {
        public int RepId { get; set; }
        public string RepIds { get; set; } = string.Empty;
        public bool MultiRep { get; set; }
        public bool TodosRepPorEmpregador { get; set; }
        public bool TemFiltroCartao { get; set; }
        public ulong Cartao { get; set; }
        public bool TemIntervaloData { get; set; }
        public DateTime DataDe { get; set; }
        public DateTime DataAte { get; set; }
    }
}
