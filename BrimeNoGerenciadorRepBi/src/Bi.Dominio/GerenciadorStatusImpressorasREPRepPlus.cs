/*
 * Overrides only the notification. Notificar raises the new Rep Plus event, which hides the base
 * event, so handlers attached to the base OnNotificarStatusImpressora receive nothing from this
 * class.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>O estado do papel do Rep Plus (uma impressora; a segunda fica indefinida).</summary>
    public class GerenciadorStatusImpressorasREPRepPlus : GerenciadorStatusImpressorasREP
    {
        public GerenciadorStatusImpressorasREPRepPlus(RepBase rep) : base(rep)
        {
        }

        public new event EventHandler<NotificarStatusImpressoraRepPlusEventArgs> OnNotificarStatusImpressora;

        public new static GerenciadorStatusImpressorasREPRepPlus getInstance(RepBase rep)
        {
            return Instancia(rep, () => new GerenciadorStatusImpressorasREPRepPlus(rep));
        }

        protected override void Notificar(Entidade.RepBase cadastro, Constantes.STATUS_IMPRESSORA_REP_PLUS lido, string mensagem)
        {
            // The state read goes unchanged into the first printer slot. The second slot is
            // IPM_INDEFINIDA and the second message is empty.
            Disparar(OnNotificarStatusImpressora, new NotificarStatusImpressoraRepPlusEventArgs(RepId, cadastro.Desc, cadastro.grupoId, mensagem, string.Empty,
                DateTime.Now.ToShortTimeString(), Constantes.STATUS_COMUNICACAO.SEM_COMUNICACAO, lido, Constantes.STATUS_IMPRESSORA_REP_PLUS.IPM_INDEFINIDA,
                Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA.EXECUTANDO_VERIFICACAO_PAPEL));
        }
    }
}
