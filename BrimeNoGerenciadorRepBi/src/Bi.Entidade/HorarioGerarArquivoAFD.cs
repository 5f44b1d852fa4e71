namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Até quatro horários ("HH:mm") em que o arquivo AFD é gerado; ":" é um horário não usado.
    /// </summary>
    public class HorarioGerarArquivoAFD
    {
        public string Horario1 { get; set; } = ":";
        public string Horario2 { get; set; } = ":";
        public string Horario3 { get; set; } = ":";
        public string Horario4 { get; set; } = ":";
    }
}
