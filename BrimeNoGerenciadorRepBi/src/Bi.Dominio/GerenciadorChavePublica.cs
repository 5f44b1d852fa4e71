using System;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Lê a chave pública do Rep Plus. Todas as notificações (andamento, a chave em Msg no
    /// sucesso, a falha) vão por OnNotificarChavePublica.
    /// </summary>
    public class GerenciadorChavePublica : TarefaAbstrata
    {
        public GerenciadorChavePublica(RepBase rep) : base(rep)
        {
        }

        public event EventHandler<NotificarParaUsuarioEventArgs> OnNotificarChavePublica;

        public static GerenciadorChavePublica getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorChavePublica(rep));
        }

        protected override void Processar()
        {
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Solicitando chave pública...");
            Concluir(cliente.LerChavePublica());
        }

        protected override void Notificar(string msg, EnumEstadoNotificacaoParaUsuario estado, EnumEstadoResultadoFinalProcesso resultado)
        {
            NotificarEm(OnNotificarChavePublica, msg, estado, resultado);
        }
    }
}
