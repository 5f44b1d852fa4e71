namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Linha da grade da coleta automática de um REP: início e fim, registros coletados e
    /// situação (COLETADO enquanto coleta, depois OK ou ERRO).
    /// </summary>
    public class ResultadoColetaAuto
    {
        public ResultadoColetaAuto(int repId, string repDesc, int totRegistrosColetados, string horaInicio, string horaFim, int comArquivo)
        {
            RepID = repId;
            Rep_desc = repDesc;
            TotRegistrosColetados = totRegistrosColetados;
            HoraInicio = horaInicio;
            HoraFim = horaFim;
            ComArquivo = comArquivo;
        }

        public int RepID { get; set; }
        public string Rep_desc { get; set; }
        public string HoraInicio { get; set; }
        public string HoraFim { get; set; }
        public int TotRegistrosColetados { get; set; }
        public Constantes.RESULTADO_COLETA Status { get; set; }
        public int ComArquivo { get; set; }
    }
}
