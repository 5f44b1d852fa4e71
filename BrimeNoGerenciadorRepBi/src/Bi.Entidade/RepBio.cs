using System;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// REP biométrico com o ajuste biométrico da sua configuração e o registro do último envio
    /// (CPF do responsável e data/hora). Os campos de ajuste são os de AjusteBiometrico.
    /// </summary>
    public class RepBio : RepBase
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

        public string CpfResponsavel { get; set; } = string.Empty;
        public DateTime DataHoraEnvio { get; set; }
    }
}
