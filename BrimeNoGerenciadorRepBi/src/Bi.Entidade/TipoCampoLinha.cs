namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Campo de uma linha do arquivo de empregados.
    /// </summary>
    public enum TipoCampoLinha
    {
        nome,
        pis,
        cpf,
        cartao,
        nomeExibicao,
        senha,
        verificaBiometria
    }
}
