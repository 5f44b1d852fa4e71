namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// REP de código de barras com o código da empresa gravado no equipamento (-1 = sem código).
    /// </summary>
    public class RepBarras : RepBase
    {
        public int CodEmpresa { get; set; }
    }
}
