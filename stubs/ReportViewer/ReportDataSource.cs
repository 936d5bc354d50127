// Stand-in for Microsoft's report viewer (not served here, and it does not run under Mono):
// a named data source that a LocalReport binds to the RDL data set of the same name.
namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        /// <summary>The rows of the data set: a DataTable.</summary>
        public object Value { get; set; }
    }
}
