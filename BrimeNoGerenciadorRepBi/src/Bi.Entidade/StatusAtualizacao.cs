namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Alteração de empregado pendente de envio a um REP (TipoAtualizacao "I" inclusão,
    /// "A" alteração, "E" exclusão). Descricao é a descrição do REP.
    /// </summary>
    public class StatusAtualizacao
    {
        public int RepId { get; set; }
        public string Descricao { get; set; } = string.Empty;
        public int EmpregadoId { get; set; }
        public int EmpregadorId { get; set; }
        public string Cpf { get; set; } = string.Empty;
        public string Pis { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public string TipoAtualizacao { get; set; } = string.Empty;
    }
}
