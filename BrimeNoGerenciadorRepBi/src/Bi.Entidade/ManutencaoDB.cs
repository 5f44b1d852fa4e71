namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Configuração de manutenção do banco (linha única da tabela ManutencaoDB).
    /// </summary>
    public class ManutencaoDB
    {
        public bool ManutencaoHabilitada { get; set; }
    }
}
