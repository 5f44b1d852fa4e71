namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// O que uma notificação de tarefa pede à tela ou ao serviço: Aviso traz a falha de comunicação
    /// (quem recebe libera o REP e anota a mensagem), RemoveAviso acompanha o fim bem-sucedido,
    /// Processamento é andamento e OcultaInformacoes avisa que a conexão foi encerrada.
    /// Nenhum quando a notificação só traz o resultado.
    /// </summary>
    public enum EnumEstadoNotificacaoParaUsuario
    {
        Nenhum,
        Aviso,
        RemoveAviso,
        Processamento,
        OcultaInformacoes
    }
}
