/*
 * Carries the paper check result of one classic REP to event handlers: the constructor packs the
 * REP and group ids, the description, both printer messages and states, the check time, and the
 * communication and process states into one ResultadoStatusImpressora, exposed as Resultado.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Estado do papel de um REP (impressoras do REP clássico) lido na verificação.
    /// </summary>
    public class NotificarStatusImpressoraEventArgs : EventArgs
    {
        public NotificarStatusImpressoraEventArgs(int repId, string repDesc, int grupoRepId, string msgImpressora1, string msgImpressora2,
            string horarioVerificacao, Constantes.STATUS_COMUNICACAO statusComunicacao, Constantes.STATUS_IMPRESSORA statusImpressora1,
            Constantes.STATUS_IMPRESSORA statusImpressora2, Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA statusProcesso)
        {
            Resultado = new ResultadoStatusImpressora(repId, repDesc, msgImpressora1, msgImpressora2, horarioVerificacao, grupoRepId,
                statusComunicacao, statusImpressora1, statusImpressora2, statusProcesso);
        }

        public ResultadoStatusImpressora Resultado { get; set; }
    }
}
