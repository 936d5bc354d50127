/*
 * Previews a report. The constructor only stores the RDL stream, the data set and the title. The
 * Load handler then loads the stream into the ReportViewer, binds the data and renders.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表打印预览窗体
    /// </summary>
    public class frmReportViewer : Form
    {
        //RDL格式的报表定义
        private MemoryStream m_RdlStream = null;
        //报表数据，Tables[0]以SimpleRDLTable的名称绑定到报表
        private DataSet m_SourceDataSet = null;

        private ReportViewer rvReport;
        private System.ComponentModel.IContainer components = null;

        public frmReportViewer(MemoryStream RdlStream, DataSet SourceDataSet, string ReportTitle)
        {
            this.InitializeComponent();
            this.m_RdlStream = RdlStream;
            this.m_SourceDataSet = SourceDataSet;
            this.Text = ReportTitle;
        }

        #region 窗体载入时
        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            // Lets the report load images from file paths, such as the temp files written for the
            // edge images of a ListView report.
            this.rvReport.LocalReport.EnableExternalImages = true;
            // The definition is read only when the form loads, not in the constructor. The stream
            // must therefore still be open and positioned at the start of the RDL when the form is
            // shown.
            this.rvReport.LocalReport.LoadReportDefinition(this.m_RdlStream);
            // Only Tables[0] is bound. Its name must equal the data set name written in the RDL,
            // or rendering finds no data source. An empty DataSet makes Tables[0] throw.
            this.rvReport.LocalReport.DataSources.Add(new ReportDataSource("SimpleRDLTable", this.m_SourceDataSet.Tables[0]));
            this.rvReport.RefreshReport();
        }
        #endregion

        #region 释放非托管资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rvReport = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rvReport
            // 
            this.rvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rvReport.Name = "rvReport";
            // 
            // frmReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.rvReport);
            this.Icon = CommonUIRes.打印预览1;
            this.Name = "frmReportViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmReportViewer_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
