namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Operação de um gerenciador de digitais: recuperar (ler as digitais do REP), excluir (no
    /// REP), importar (ler do REP as digitais dos usuários escolhidos e gravá-las no banco),
    /// exportar (enviar ao REP), ObterModeloFIM (tipo da placa biométrica), ExcluirBD (só no
    /// banco) e SolicitarInformacoesBiometricas (modelo e ocupação do módulo).
    /// </summary>
    public enum ProcessoTemplates
    {
        nenhum = -1,
        recuperar = 0,
        excluir = 1,
        importar = 2,
        exportar = 3,
        ObterModeloFIM = 4,
        ExcluirBD = 5,
        SolicitarInformacoesBiometricas = 6
    }
}
