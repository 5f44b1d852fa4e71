namespace BrimeNo.SeniorEntity
{
    /// <summary>
    /// Estado de um envelope recebido do driver Senior depois da análise do buffer.
    /// </summary>
    public enum EnumEstadoEnvelopeSenior
    {
        Erro,
        envelopeCompleto,
        faltamBytes,
        erroNoEnvelope
    }
}
