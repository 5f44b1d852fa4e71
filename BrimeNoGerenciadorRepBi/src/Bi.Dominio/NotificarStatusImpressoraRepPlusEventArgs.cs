/*
 * Carries a Rep Plus paper check result in the same ResultadoStatusImpressora that the classic REP
 * uses, so one handler can show both kinds. Each Rep Plus printer state is mapped to its classic
 * equivalent for the classic fields, and the original values are also kept.
 */
using System;
using BrimeNo.GerenciadorRep.Bi.Entidade;

namespace BrimeNo.GerenciadorRep.Bi.Dominio
{
    /// <summary>
    /// Estado do papel de um Rep Plus lido na verificação; StatusImpressora1/2 do resultado ficam
    /// com o estado equivalente do REP clássico.
    /// </summary>
    public class NotificarStatusImpressoraRepPlusEventArgs : EventArgs
    {
        public NotificarStatusImpressoraRepPlusEventArgs(int repId, string repDesc, int grupoRepId, string msgImpressora1, string msgImpressora2,
            string horarioVerificacao, Constantes.STATUS_COMUNICACAO statusComunicacao, Constantes.STATUS_IMPRESSORA_REP_PLUS statusImpressora1,
            Constantes.STATUS_IMPRESSORA_REP_PLUS statusImpressora2, Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA statusProcesso)
        {
            Resultado = new ResultadoStatusImpressora(repId, repDesc, msgImpressora1, msgImpressora2, horarioVerificacao, grupoRepId,
                statusComunicacao, StatusImpressoras.EquivalenteRep(statusImpressora1), StatusImpressoras.EquivalenteRep(statusImpressora2), statusProcesso);
            // These are set after construction because the constructor, as called here, takes only
            // classic states; without these two lines handlers would see only the mapped values.
            Resultado.StatusImpressoraRepPlus1 = statusImpressora1;
            Resultado.StatusImpressoraRepPlus2 = statusImpressora2;
        }

        public ResultadoStatusImpressora Resultado { get; set; }
    }
}
