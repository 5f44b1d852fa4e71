namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Resultado da verificação do papel de um REP, como as grades de status mostram: mensagens e
    /// estados das duas impressoras (REP e Rep Plus), hora e andamento da verificação.
    /// </summary>
    public class ResultadoStatusImpressora
    {
        public ResultadoStatusImpressora(int repId, string repDesc, string msgImpressora1, string msgImpressora2,
            string horarioVerificacao, int grupoRepId, Constantes.STATUS_COMUNICACAO statusComunicacao,
            Constantes.STATUS_IMPRESSORA statusImpressora1, Constantes.STATUS_IMPRESSORA statusImpressora2,
            Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA statusProcesso)
        {
            RepID = repId;
            Rep_desc = repDesc;
            MsgImpressora1 = msgImpressora1;
            MsgImpressora2 = msgImpressora2;
            HorarioVerificacao = horarioVerificacao;
            this.grupoRepId = grupoRepId;
            StatusComunicacao = statusComunicacao;
            StatusImpressora1 = statusImpressora1;
            StatusImpressora2 = statusImpressora2;
            StatusProcesso = statusProcesso;
        }

        public int RepID { get; set; }
        public string Rep_desc { get; set; }
        public string MsgImpressora1 { get; set; }
        public string MsgImpressora2 { get; set; }
        /// <summary>Hora da verificação, em texto curto.</summary>
        public string HorarioVerificacao { get; set; }
        public int grupoRepId { get; set; }
        public Constantes.STATUS_COMUNICACAO StatusComunicacao { get; set; }
        public Constantes.STATUS_IMPRESSORA StatusImpressora1 { get; set; }
        public Constantes.STATUS_IMPRESSORA StatusImpressora2 { get; set; }
        public Constantes.STATUS_IMPRESSORA_REP_PLUS StatusImpressoraRepPlus1 { get; set; }
        public Constantes.STATUS_IMPRESSORA_REP_PLUS StatusImpressoraRepPlus2 { get; set; }
        public Constantes.STATUS_PROCESSO_VERIFICA_IMPRESSORA StatusProcesso { get; set; }
    }
}
