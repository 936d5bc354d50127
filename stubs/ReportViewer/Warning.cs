// Stand-in for Microsoft's report viewer (not served here, and it does not run under Mono):
// a rendering warning. The plain text rendering gives none.
namespace Microsoft.Reporting.WinForms
{
    public class Warning
    {
    }
}
