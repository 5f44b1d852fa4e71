namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Formato de cartão (barras ou proximidade) e quantos dígitos fixos ele usa.
    /// </summary>
    public class FormatoCartao
    {
        public int formatoCartaoID { get; set; }
        public string formatoCartao { get; set; } = string.Empty;
        public int numDigitosFixos { get; set; }

        public override string ToString()
        {
            return formatoCartao;
        }
    }
}
