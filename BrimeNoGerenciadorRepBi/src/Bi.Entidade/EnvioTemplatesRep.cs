namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Digital na fila de envio de templates de um REP (Acao "A", "I", "E" ou "R").
    /// </summary>
    public class EnvioTemplatesRep
    {
        /// <summary>RepId do REP.</summary>
        public int Rep { get; set; }
        public int empregadorID { get; set; }
        public int empregadoID { get; set; }
        public int TemplatesId { get; set; }
        /// <summary>Cartão (id biométrico) do usuário no REP.</summary>
        public long Cartao { get; set; }
        public string Nome { get; set; } = string.Empty;
        public string Senha { get; set; } = string.Empty;
        public string Template1 { get; set; } = string.Empty;
        public string Template2 { get; set; } = string.Empty;
        public string Acao { get; set; } = string.Empty;
        public int Status { get; set; }
    }
}
