namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Níveis e tempos da biometria enviados ao REP: leitor padrão (Bio*), leitor Cama
    /// (*Cama), leitor Sagem (*Sagem), LFD e FFD.
    /// </summary>
    public class AjusteBiometrico
    {
        public int AjusteBiometricoId { get; set; }
        public string BioDescricao { get; set; } = string.Empty;
        public int BioCaptura { get; set; }
        public int BioDedoDuplicado { get; set; }
        public int BioFiltro { get; set; }
        public int BioIdent { get; set; }
        public int BioIdentCama { get; set; }
        public int BioLeitor { get; set; }
        public int BioLFD { get; set; }
        public int BioTimeOut { get; set; }
        public int BioTimeOutCama { get; set; }
        public int BioVerif { get; set; }
        public int IdentSagem { get; set; }
        public int VerifSagem { get; set; }
        public int TimeoutSagem { get; set; }
        public int DedoDuplicadoSagem { get; set; }
        public int AdvancedMadchine { get; set; }
        public int FFD { get; set; }
    }
}
