// Stand-in for Microsoft's report viewer (not served here, and it does not run under Mono):
// a control that shows its LocalReport's plain text rendering, read-only.
using System;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly LocalReport m_LocalReport = new LocalReport();
        private readonly TextBox m_ReportText = new TextBox();

        public ReportViewer()
        {
            m_ReportText.Multiline = true;
            m_ReportText.ReadOnly = true;
            m_ReportText.WordWrap = false;
            m_ReportText.ScrollBars = ScrollBars.Both;
            m_ReportText.Dock = DockStyle.Fill;
            Controls.Add(m_ReportText);
        }

        public LocalReport LocalReport
        {
            get { return m_LocalReport; }
        }

        /// <summary>
        /// Renders the report again and shows it; like the real viewer, an error is shown in place
        /// of the report.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                m_ReportText.Text = m_LocalReport.RenderText();
            }
            catch (Exception ex)
            {
                m_ReportText.Text = ex.Message;
            }
            m_ReportText.Select(0, 0);
        }
    }
}
