using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Notificação de uma tarefa de REP: a mensagem, o que ela pede (EstadoNotificacao), o
    /// resultado final quando a tarefa terminou (EstadoResultadoProcesso) e o REP.
    /// </summary>
    public class NotificarParaUsuarioEventArgs : EventArgs
    {
        public NotificarParaUsuarioEventArgs(string msg, EnumEstadoNotificacaoParaUsuario estadoNotificacao, int repId, string repDesc)
        {
            Msg = msg ?? string.Empty;
            EstadoNotificacao = estadoNotificacao;
            EstadoResultadoProcesso = EnumEstadoResultadoFinalProcesso.Nenhum;
            RepId = repId;
            RepDesc = repDesc;
        }

        public string Msg { get; set; }
        public EnumEstadoNotificacaoParaUsuario EstadoNotificacao { get; set; }
        public EnumEstadoResultadoFinalProcesso EstadoResultadoProcesso { get; set; }
        public int RepId { get; set; }
        public string RepDesc { get; set; }
    }
}
