/*
 * Gives the report viewer's toolbar its Portuguese tooltips and labels by answering each
 * IReportViewerMessages property with a fixed text. An instance must be assigned to
 * ReportViewer.Messages to take effect.
 */
using Microsoft.Reporting.WinForms;

namespace BrimeNo.GerenciadorRep.Bi.Entidade
{
    /// <summary>
    /// Textos em português da barra de ferramentas do visualizador de relatórios
    /// (ReportViewer.Messages).
    /// </summary>
    public class TextoRelatorio : IReportViewerMessages
    {
        public string FirstPageButtonToolTip { get { return "Primeira página"; } }
        public string PreviousPageButtonToolTip { get { return "Página anterior"; } }
        public string NextPageButtonToolTip { get { return "Próxima página"; } }
        public string LastPageButtonToolTip { get { return "Última página"; } }
        /// <summary>
        /// This is the word between the current page and the page count, so the viewer shows for
        /// example "1 de 5".
        /// </summary>
        public string PageOf { get { return "de"; } }
        public string ZoomControlToolTip { get { return "Zoom"; } }
        public string ZoomToWholePage { get { return "Página inteira"; } }
        public string ExportButtonToolTip { get { return "Exportar para PDF"; } }
        public string RefreshButtonToolTip { get { return "Atualizar"; } }
    }
}
