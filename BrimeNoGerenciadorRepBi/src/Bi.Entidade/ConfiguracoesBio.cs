namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Registro de biometria de uma configuração de REP; ConfiguracaoBioId 0 = não existe.
    /// </summary>
    public class ConfiguracoesBio
    {
        public int ConfiguracaoBioId { get; set; }
    }
}
