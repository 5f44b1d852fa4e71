namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Resultado final de uma tarefa: Sucesso ou Erro encerram a tarefa; EmProgresso é a
    /// recuperação de digitais concluída dentro de outra tarefa de digitais. Nenhum enquanto a
    /// tarefa não terminou.
    /// </summary>
    public enum EnumEstadoResultadoFinalProcesso
    {
        Nenhum,
        Sucesso,
        Erro,
        EmProgresso
    }
}
