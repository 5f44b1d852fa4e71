namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// O que outra máquina alterou e esta precisa recarregar.
    /// </summary>
    public class MultiGerenciador
    {
        public bool AtualizaRep { get; set; }
        public bool AtualizaEmpregado { get; set; }
        public bool AtualizaEmpregador { get; set; }
        public bool AtualizaArquivoAFD { get; set; }
    }
}
