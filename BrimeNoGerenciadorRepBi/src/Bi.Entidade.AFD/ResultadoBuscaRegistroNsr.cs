namespace BrimeNo.GerenciadorRep.Bi.Entidade.AFD
{
    /// <summary>Resultado da busca de um NSR na memória do REP.</summary>
    public enum ResultadoBuscaRegistroNsr
    {
        RegistroEncontrado,
        RegistroNaoEncontrado,
        FalhaComunicacao
    }
}
