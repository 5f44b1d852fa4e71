namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Configurações gerais do sistema (linha única).
    /// </summary>
    public class ConfiguracoesGerais
    {
        /// <summary>Intervalo da verificação automática do papel, em minutos.</summary>
        public int TempoStatusPapel { get; set; }
        public bool UnificaColetaAFD { get; set; }
        public bool DuasDigitais { get; set; }
        public bool FormatoWiegandDec { get; set; }
        public bool GrupoEmpregados { get; set; }
        public bool RedeRemota { get; set; }
        public bool ValidaPis { get; set; }
    }
}
