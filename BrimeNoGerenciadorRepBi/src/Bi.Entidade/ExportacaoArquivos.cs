namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Últimos parâmetros usados na exportação de arquivos: empregador, REP, tipo (posição na
    /// lista: 0 AFD, 1 AFD INMETRO, 2 customizado), máscara, pasta e período ("dd/MM/yyyy").
    /// </summary>
    public class ExportacaoArquivos
    {
        public int empregadorId { get; set; }
        public int repId { get; set; }
        public int tipoExportacao { get; set; }
        public string formato { get; set; } = string.Empty;
        public string localArquivo { get; set; } = string.Empty;
        public bool periodo { get; set; }
        public string dataDe { get; set; } = string.Empty;
        public string dataAte { get; set; } = string.Empty;
    }
}
