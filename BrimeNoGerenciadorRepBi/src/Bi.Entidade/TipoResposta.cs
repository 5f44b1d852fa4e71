namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Situação do resultado da importação do arquivo de empregados.
    /// </summary>
    public enum TipoResposta
    {
        arquivoOk,
        arquivoOk_com_usuarios_fora_da_empresa,
        errArquivoVazio,
        errCampoInvalido,
        errDadoRepetido,
        errDadoRepetidoBanco,
        errExcecao
    }
}
