namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Dica mostrada no informativo da tela principal.
    /// </summary>
    public class Dica
    {
        public string Descricao { get; set; } = string.Empty;
    }
}
