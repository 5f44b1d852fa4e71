// Stands for Microsoft.Reporting.WinForms.Warning: a note that LocalReport.Render returns about the rendering.
namespace Microsoft.Reporting.WinForms
{
    public class Warning
    {
        internal Warning(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
