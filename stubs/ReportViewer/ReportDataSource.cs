// Stands for Microsoft.Reporting.WinForms.ReportDataSource: a named data source of a local report.
namespace Microsoft.Reporting.WinForms
{
    /// <summary>Value é uma lista de objetos (IList, BindingSource, DataTable...) ou um objeto só.</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
