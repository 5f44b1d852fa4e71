namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Arquivo CFG (padrão TLM) de um REP: o conteúdo em hexadecimal e o nome da empresa lido
    /// dele. ID 0 = ainda não gravado.
    /// </summary>
    public class ArquivoCFGEntity
    {
        public int ID { get; set; }
        public int RepId { get; set; }
        public string NomeEmpresa { get; set; } = string.Empty;
        public string CFG { get; set; } = string.Empty;
        public bool Tlm10Digitos { get; set; }
    }
}
