using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Modelo de equipamento (tabela TipoTerminal); também leva o RepId e o estado de
    /// sincronização quando marca um REP. As listas o mostram e ordenam pela descrição.
    /// </summary>
    public class TipoTerminal : IComparable<TipoTerminal>
    {
        public int TerminalId { get; set; }
        public string Descricao { get; set; } = string.Empty;
        public int RepId { get; set; }
        public bool Sincronizado { get; set; }

        public int CompareTo(TipoTerminal outro)
        {
            if (outro == null)
                return 1;
            return string.Compare(Descricao, outro.Descricao, StringComparison.CurrentCulture);
        }

        public override string ToString()
        {
            return Descricao;
        }
    }
}
