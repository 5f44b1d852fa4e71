// Stands for Microsoft.Reporting.WinForms' small types: DisplayMode, ZoomMode and the stream callback of LocalReport.Render.
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Normal mostra os dados numa grade; PrintLayout mostra a página como sai impressa.</summary>
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    /// <summary>FullPage ajusta a página à janela; Percent mostra no tamanho real vezes o percentual (100 %).</summary>
    public enum ZoomMode
    {
        FullPage,
        Percent
    }

    /// <summary>Dá o stream onde LocalReport.Render escreve cada saída (o documento ou cada página de imagem).</summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);
}
