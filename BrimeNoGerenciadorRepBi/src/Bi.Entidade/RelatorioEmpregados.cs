namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Linha do relatório de empregados (fonte de dados
    /// "BrimeNo_GerenciadorRep_Bi_Entidade_RelatorioEmpregados"): um empregado e o seu empregador.
    /// </summary>
    public class RelatorioEmpregados
    {
        public string RazaoSocial { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Pis { get; set; } = string.Empty;
        public string Cpf { get; set; } = string.Empty;
        public string Matricula { get; set; } = string.Empty;
        public ulong Cartao { get; set; }
    }
}
