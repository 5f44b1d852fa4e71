namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Configuração de manutenção do banco (linha única da tabela ManutencaoDB).
    /// </summary>
    public class ManutencaoDB
    {
        public bool ManutencaoHabilitada { get; set; }
        /// <summary>Pasta onde o backup do banco é gravado (vazio = pasta "Backup" ao lado do programa).</summary>
        public string CaminhoBackup { get; set; } = string.Empty;
    }
}
