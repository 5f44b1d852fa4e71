namespace BrimeNo.Framework.Comunicacao
{
    /// <summary>
    /// Motivo de um erro de socket na comunicação com um item (equipamento ou driver).
    /// </summary>
    public enum EnumMsgErro
    {
        ItemFechouConexao,
        OutroErro
    }
}
