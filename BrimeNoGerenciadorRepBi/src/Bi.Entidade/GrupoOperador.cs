namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Grupo de operadores (1 = administradores).
    /// </summary>
    public class GrupoOperador
    {
        public int GrupoOperadorId { get; set; }
        public string Nome { get; set; } = string.Empty;
    }
}
