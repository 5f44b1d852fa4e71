namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Tabela de AFD de um REP ("AFD_" + RepId com 4 dígitos, ou "ColetaAFD") e o último NSR
    /// guardado nela (menor que 1 = vazia).
    /// </summary>
    public class RepAFD
    {
        public int repID { get; set; }
        public int ultimoNSR { get; set; }
        public string nomeTabela { get; set; } = string.Empty;
    }
}
