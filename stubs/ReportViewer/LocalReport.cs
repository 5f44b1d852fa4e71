// Stands for Microsoft.Reporting.WinForms.LocalReport: a report processed here from its data sources and rendered to PDF or images.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Relatório local. ReportEmbeddedResource e ReportPath só dão o nome do relatório quando não há DisplayName:
    /// o relatório lista as propriedades simples dos objetos da primeira fonte de dados com valor, em páginas de
    /// até 50 linhas. Render aceita os formatos "PDF" e "Image" (OutputFormat do DeviceInfo: PNG, BMP, JPEG, GIF,
    /// TIFF ou EMF; uma imagem por página).
    /// </summary>
    public class LocalReport
    {
        private readonly List<ReportDataSource> _dataSources = new List<ReportDataSource>();

        public IList<ReportDataSource> DataSources
        {
            get { return _dataSources; }
        }

        public string ReportEmbeddedResource { get; set; }
        public string ReportPath { get; set; }
        public string DisplayName { get; set; }

        public int GetTotalPages()
        {
            return PaginasRelatorio.Ler(this).TotalPaginas;
        }

        /// <summary>Renderiza para a memória; devolve o documento (PDF) ou a primeira página (Image).</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            List<MemoryStream> saidas = new List<MemoryStream>();
            List<string> nomes = new List<string>();
            string mime = null, extensao = null;

            Render(format, deviceInfo, delegate (string name, string extension, System.Text.Encoding enc, string mimeTypeStream, bool willSeek)
            {
                MemoryStream saida = new MemoryStream();
                saidas.Add(saida);
                nomes.Add(name);
                mime = mimeTypeStream;
                extensao = extension;
                return saida;
            }, out warnings);

            mimeType = mime;
            encoding = null;
            fileNameExtension = extensao;
            // As saídas além da primeira (as outras páginas de imagem) ficam só nomeadas.
            streams = nomes.GetRange(1, nomes.Count - 1).ToArray();
            return saidas[0].ToArray();
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            PaginasRelatorio paginas = PaginasRelatorio.Ler(this);
            ConfiguracaoPagina config = ConfiguracaoPagina.Ler(deviceInfo);

            if (string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                Stream saida = createStream(paginas.Titulo, "pdf", null, "application/pdf", false);
                RenderizadorRelatorio.EscreverPdf(saida, paginas, config);
            }
            else if (string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
            {
                string extensao, mime;
                RenderizadorRelatorio.FormatoImagem(config.FormatoSaida, out extensao, out mime);

                for (int pagina = 1; pagina <= paginas.TotalPaginas; pagina++)
                {
                    Stream saida = createStream(paginas.Titulo + "_" + pagina, extensao, null, mime, true);
                    RenderizadorRelatorio.EscreverImagem(saida, paginas, pagina, config);
                }
            }
            else
            {
                throw new NotSupportedException("Formato de renderização não suportado: " + format);
            }

            warnings = paginas.Avisos.ToArray();
        }
    }
}
