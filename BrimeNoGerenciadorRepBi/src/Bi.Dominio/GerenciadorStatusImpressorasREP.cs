/*
 * Processar loads the REP record from the database and connects. It reads the paper status and
 * turns it, through StatusImpressoras, into a Rep Plus state and a message. It passes all three to
 * the virtual Notificar before Concluir. The base Notificar maps the state to its classic
 * equivalent and raises OnNotificarStatusImpressora, with that state in both printer slots and the
 * message in both message fields. Subclasses override Notificar to raise their own event.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Lê o estado do papel do REP e o entrega por OnNotificarStatusImpressora (as duas impressoras
    /// do REP clássico com o estado lido) antes de terminar.
    /// </summary>
    public class GerenciadorStatusImpressorasREP : TarefaAbstrata
    {
        public GerenciadorStatusImpressorasREP(RepBase rep) : base(rep)
        {
        }

        public event EventHandler<NotificarStatusImpressoraEventArgs> OnNotificarStatusImpressora;

        public static GerenciadorStatusImpressorasREP getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorStatusImpressorasREP(rep));
        }

        protected override void Processar()
        {
            // The record is read before connecting because Notificar needs its Desc and grupoId.
            Entidade.RepBase cadastro = DadosDoRep.Cadastro(RepId);
            BrimeNo.Rep.ClienteRep cliente = Conectar();
            NotificarProgresso("Verificando papel...");
            Constantes.STATUS_IMPRESSORA_REP_PLUS lido = StatusImpressoras.EstadoRepPlus(cliente.LerStatusPapel());
            string mensagem = StatusImpressoras.Mensagem(lido);
            Notificar(cadastro, lido, mensagem);
            Concluir(mensagem);
        }

        protected virtual void Notificar(Entidade.RepBase cadastro, Constantes.STATUS_IMPRESSORA_REP_PLUS lido, string mensagem)
        {
            Constantes.STATUS_IMPRESSORA estado = StatusImpressoras.EquivalenteRep(lido);
            Disparar(OnNotificarStatusImpressora, new NotificarStatusImpressoraEventArgs(RepId, cadastro.Desc, cadastro.grupoId, mensagem, mensagem,
                DateTime.Now.ToShortTimeString(), Constantes.STATUS_COMUNICACAO.SEM_COMUNICACAO, estado, estado,
                Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.EXECUTANDO_VERIFICACAO_PAPEL));
        }
    }
}
