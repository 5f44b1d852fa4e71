namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Parâmetros de uma exportação de AFD: período ("yyMMddHHmm"; vazio = sem período), o
    /// que exportar e o último NSR lido, para a leitura em lotes.
    /// </summary>
    public class ParametrosExportacaoAFD
    {
        public string DataDe { get; set; } = string.Empty;
        public string DataAte { get; set; } = string.Empty;
        public Constantes.ARQUIVO_AFD TipoArquivo { get; set; }
        public Constantes.TIPO_ARQUIVO TipoExportacao { get; set; }
        public int ultNsrPesquisado { get; set; }
    }
}
