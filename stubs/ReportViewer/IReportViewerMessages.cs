// Stands for Microsoft.Reporting.WinForms.IReportViewerMessages: the texts of the viewer's tool bar.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Textos que o ReportViewer mostra na barra de ferramentas (atribuídos em ReportViewer.Messages). Um texto
    /// nulo deixa o texto padrão do visualizador.
    /// </summary>
    public interface IReportViewerMessages
    {
        string FirstPageButtonToolTip { get; }
        string PreviousPageButtonToolTip { get; }
        string NextPageButtonToolTip { get; }
        string LastPageButtonToolTip { get; }

        /// <summary>A palavra entre a página atual e o total, como em "1 de 3".</summary>
        string PageOf { get; }

        string ZoomControlToolTip { get; }
        string ZoomToWholePage { get; }
        string ExportButtonToolTip { get; }
        string RefreshButtonToolTip { get; }
    }
}
