namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Registro do AFD de um REP: NSR, tipo (primeiro dígito após o NSR) e a linha como veio do
    /// equipamento.
    /// </summary>
    public class RegistroAFD
    {
        public int NSR { get; set; }
        public int tipoRegistro { get; set; }
        public string dadosRegistro { get; set; } = string.Empty;
        public string CPFResponsavel { get; set; } = string.Empty;
    }
}
