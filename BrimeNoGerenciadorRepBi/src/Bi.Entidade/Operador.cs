namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Operador do sistema com o seu grupo e os privilégios (máscaras de bits) por área.
    /// </summary>
    public class Operador
    {
        public int OperadorId { get; set; }
        public string Nome { get; set; } = string.Empty;
        public string Usuario { get; set; } = string.Empty;
        public string Senha { get; set; } = string.Empty;
        public string Cpf { get; set; } = string.Empty;
        public GrupoOperador GrupoOperador { get; set; } = new GrupoOperador();
        public string NomeGrupo { get; set; } = string.Empty;
        public long PrivilegioCadastro { get; set; }
        public long PrivilegioConfiguracao { get; set; }
        public long PrivilegioComunicacao { get; set; }
        public long PrivilegiosRelatorio { get; set; }
    }
}
