/*
 * Turns the rows of a DataGridView or ListView into a formatted report, which is either shown in a
 * preview window or saved as an Excel, PDF or JPEG file. Each full entry point wraps the control
 * in a ReportSourceAdapter and copies its column alignments into a fresh ReportSettings, with a
 * footer naming the maker and date. GenerateRdlDefine then writes the RDL definition into a memory
 * stream. The preview path hands that stream and the adapter's DataSet to frmReportViewer; the
 * export path asks for a file name, loads the stream and the DataSet's first table into a
 * LocalReport and renders it to that file. Shorter overloads pass an empty maker, the current time
 * and, for ListView, no images, and an exception anywhere in the build ends in a warning message
 * box instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表功能类,将一个列表（DataGridView或ListView）的数据定制后，使之能形成格式化的
    /// 打印预览效果或XLS、PDF、JPG等格式的电子文件
    /// </summary>
    public class SimpleReport
    {
        #region 公共函数:对数据表格控件(DataGridView)的报表 打印预览

        /// <summary>
        /// 将Windows数据表格控件(DataGridView)中的数据转换为报表后，用打印预览方式来呈现
        /// </summary>
        /// <param name="SourceDataGridView">需要生成报表的数据表格控件(DataGridView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="ReportMaker">报表制作人</param>
        /// <param name="MakeDateTime">报表制作日期</param>
        public static void PreviewReport(DataGridView SourceDataGridView, string ReportTitle, string ReportMaker, DateTime MakeDateTime)
        {
            // The whole build runs inside this try, so a failure in the adapter, the settings or
            // the definition shows a message and returns rather than throwing to the caller.
            try
            {
                //将需要导出的数据表格控件(DataGridView)与报表控件绑定
                ReportSourceAdapter CurSrcAdp = new ReportSourceAdapter(SourceDataGridView);

                //需要生成的报表文件的相关设置
                ReportSettings CurReportSettings = new ReportSettings();
                // Takes the alignment lists the adapter gathered from the source, one for the
                // fixed rows and one for the detail rows, so the report's cells line up the way
                // the source's columns do.
                CurReportSettings.FixedRowSettings.CellTextAlign = CurSrcAdp.FixedRowAlignList;
                CurReportSettings.DetailsRowSettings.CellTextAlign = CurSrcAdp.DetailsRowAlignList;
                // A new footer settings object replaces the default one, so its date format and
                // date can only be set after this line; setting them earlier would be lost.
                CurReportSettings.ReportFooterSettings = new HeaderFooterSettings(true, ReportMaker, true);
                // The footer shows the make date in Chinese year-month-day form.
                CurReportSettings.ReportFooterSettings.DateFormat = "yyyy年MM月dd日";
                CurReportSettings.ReportFooterSettings.MakeDate = MakeDateTime;

                //生成报表文件内存流(RDL格式文件),RDL文件是Microsoft Reporting Service的内部报表
                //格式文件,全称为Report Definition language,是报表设计器中记录(RDL)格式文件
                MemoryStream RdlStream = GenerateRdlDefine(CurSrcAdp, CurReportSettings, ReportTitle);

                //打印预览
                frmReportViewer frm = new frmReportViewer(RdlStream, CurSrcAdp.SourceDataSet, ReportTitle);
                // Show is modeless, so this method returns at once while the window stays open,
                // and errors raised later inside that window are not caught by this try. The
                // window is owned by the form that holds the grid, so it stays in front of that
                // form and closes with it.
                frm.Show(SourceDataGridView.FindForm());
            }
            catch(System.Exception ex)
            {
                // The application's product name is the caption of the warning.
                MessageBox.Show("在打印预览报表过程中发生错误:" + ex.Message + ",请重试",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 将Windows数据表格控件(DataGridView)中的数据转换为报表后，用打印预览方式来呈现
        /// </summary>
        /// <param name="SourceDataGridView">需要生成报表的数据表格控件(DataGridView)</param>
        /// <param name="ReportTitle">报表标题</param>
        public static void PreviewReport(DataGridView SourceDataGridView, string ReportTitle)
        {
            // Forwards with an empty maker and the current time, so the footer shows the moment of
            // the call.
            PreviewReport(SourceDataGridView, ReportTitle, "", DateTime.Now);
        }

        #endregion

        #region 公共函数:对数据表格控件(DataGridView)的报表 导出文件

        /// <summary>
        /// 将Windows数据表格控件(DataGridView)中的数据转换为报表后，根据选择方式保存为格式化报表文件
        /// </summary>
        /// <param name="SourceDataGridView">需要生成报表的数据表格控件(DataGridView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="ReportMaker">报表制作人</param>
        /// <param name="MakeDateTime">报表制作日期</param>
        public static void ExportReport(DataGridView SourceDataGridView, string ReportTitle, 
            string ReportMaker, DateTime MakeDateTime)
        {
            // Unlike the preview, the file name is asked for first, so a cancelled dialog costs no
            // report build at all.
            try
            {
                //确定需要导出的格式
                EnumReportExportType ExportType;
                string ExportFileFullName = string.Empty;

                // The dialog starts in the application's folder, proposes the report title as the
                // file name, offers Excel first and asks before replacing an existing file.
                SaveFileDialog sfd = new SaveFileDialog();
				sfd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                sfd.AddExtension = true;
                sfd.DefaultExt = "xls";
                sfd.OverwritePrompt = true;
                sfd.FileName = ReportTitle;
                sfd.Filter = "Microsoft Office Excel工作簿(*.xls)|*.xls|Adobe PDF文件(*.pdf)|*.pdf|JPG(*.jpg)|*.jpg";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = false;
                sfd.Title = "导出报表文件";
                // Closing or cancelling the dialog returns quietly, with no message and no file.
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                // FilterIndex counts from 1 in the order of the Filter string: 1 is .xls, 2 is
                // .pdf, and any other value is treated as .jpg.
                if (sfd.FilterIndex == 1)
                    ExportType = EnumReportExportType.Xls;
                else if (sfd.FilterIndex == 2)
                    ExportType = EnumReportExportType.Pdf;
                else
                    ExportType = EnumReportExportType.Jpeg;
                // Because AddExtension is set, the dialog appends an extension when the typed name
                // has none, so this is the full path that gets written.
                ExportFileFullName = sfd.FileName;
                
                //将需要导出的数据表格控件(DataGridView)与报表控件绑定
                ReportSourceAdapter CurSrcAdp = new ReportSourceAdapter(SourceDataGridView);

                //需要生成的报表文件的相关设置
                ReportSettings CurReportSettings = new ReportSettings();
                // Same settings as the preview builds, so a saved file and the preview agree in
                // alignment and footer.
                CurReportSettings.FixedRowSettings.CellTextAlign = CurSrcAdp.FixedRowAlignList;
                CurReportSettings.DetailsRowSettings.CellTextAlign = CurSrcAdp.DetailsRowAlignList;
                CurReportSettings.ReportFooterSettings = new HeaderFooterSettings(true, ReportMaker, true);
                CurReportSettings.ReportFooterSettings.DateFormat = "yyyy年MM月dd日";
                CurReportSettings.ReportFooterSettings.MakeDate = MakeDateTime;

                //生成报表文件内存流(RDL格式文件),RDL文件是Microsoft Reporting Service的内部报表
                //格式文件,全称为Report Definition language,是报表设计器中记录(RDL)格式文件
                MemoryStream RdlStream = GenerateRdlDefine(CurSrcAdp, CurReportSettings, ReportTitle);

                //建立报表数据源
                Microsoft.Reporting.WinForms.ReportDataSource RdsReport =
                    new Microsoft.Reporting.WinForms.ReportDataSource(
                    "SimpleRDLTable", CurSrcAdp.SourceDataSet.Tables[0]);
                //建立本地报表呈现组件
                Microsoft.Reporting.WinForms.LocalReport LocalReport = 
                    new Microsoft.Reporting.WinForms.LocalReport();

                //加载RDL格式的报表定义并绑定数据
                LocalReport.LoadReportDefinition(RdlStream);
                // LocalReport matches a data source to the report's data set by name, so
                // SimpleRDLTable has to be the name the generated definition uses; only the
                // DataSet's first table is bound.
                LocalReport.DataSources.Add(RdsReport);
                LocalReport.Refresh();

                //导出数据
                if (ExportType == EnumReportExportType.Xls)
                    ExportToExcel(LocalReport, ExportFileFullName);
                else
                    ExportToJpegOrPdf(LocalReport, ExportFileFullName, ExportType);
            }
            catch (System.Exception ex)
            {
                // A failure while rendering or writing the file also ends here, after the dialog
                // has closed.
                MessageBox.Show("在导出报表过程中发生错误:" + ex.Message + ",请重试",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 将Windows数据表格控件(DataGridView)中的数据转换为报表后，根据选择方式保存为格式化报表文件
        /// </summary>
        /// <param name="SourceDataGridView">需要生成报表的数据表格控件(DataGridView)</param>
        /// <param name="ReportTitle">报表标题</param>
        public static void ExportReport(DataGridView SourceDataGridView, string ReportTitle)
        {
            // Forwards with an empty maker and the current time.
            ExportReport(SourceDataGridView, ReportTitle, "", DateTime.Now);
        }

        #endregion

        #region 公共函数:对列表控件(ListView)的报表 打印预览

        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，用打印预览方式来呈现
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="RoundImage">附在报表边缘的图片数组</param>
        /// <param name="ReportMaker">报表制作人</param>
        /// <param name="MakeDateTime">报表制作日期</param>
        public static void PreviewReport(ListView SourceListView, string ReportTitle,
            Image[] RoundImage, string ReportMaker, DateTime MakeDateTime)
        {
            // Same steps as the grid preview, except that the adapter also receives the images
            // meant for the report's edges; the overloads without images pass null here.
            try
            {
                //将需要导出的列表控件(ListView)与报表控件绑定
                ReportSourceAdapter CurSrcAdp = new ReportSourceAdapter(SourceListView, RoundImage);

                //需要生成的报表文件的相关设置
                ReportSettings CurReportSettings = new ReportSettings();
                CurReportSettings.FixedRowSettings.CellTextAlign = CurSrcAdp.FixedRowAlignList;
                CurReportSettings.DetailsRowSettings.CellTextAlign = CurSrcAdp.DetailsRowAlignList;
                CurReportSettings.ReportFooterSettings = new HeaderFooterSettings(true, ReportMaker, true);
                CurReportSettings.ReportFooterSettings.DateFormat = "yyyy年MM月dd日";
                CurReportSettings.ReportFooterSettings.MakeDate = MakeDateTime;

                //生成报表文件内存流(RDL格式文件),RDL文件是Microsoft Reporting Service的内部报表
                //格式文件,全称为Report Definition language,是报表设计器中记录(RDL)格式文件
                MemoryStream RdlStream = GenerateRdlDefine(CurSrcAdp, CurReportSettings, ReportTitle);

                //打印预览
                frmReportViewer frm = new frmReportViewer(RdlStream, CurSrcAdp.SourceDataSet, ReportTitle);
                // Owned by the form that holds the list, like the grid preview window.
                frm.Show(SourceListView.FindForm());
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("在打印预览报表过程中发生错误:" + ex.Message + ",请重试",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，用打印预览方式来呈现
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="RoundImage">附在报表边缘的图片数组</param>
        public static void PreviewReport(ListView SourceListView, string ReportTitle, Image[] RoundImage)
        {
            // Forwards with an empty maker and the current time, keeping the images.
            PreviewReport(SourceListView, ReportTitle, RoundImage, "", DateTime.Now);
        }
        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，用打印预览方式来呈现
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="ReportMaker">报表制作人</param>
        /// <param name="MakeDateTime">报表制作日期</param>
        public static void PreviewReport(ListView SourceListView, string ReportTitle, string ReportMaker, DateTime MakeDateTime)
        {
            // Passes null for the images, so this path and the two-argument overload build a
            // report from the list alone.
            PreviewReport(SourceListView, ReportTitle, null, ReportMaker, MakeDateTime);
        }
        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，用打印预览方式来呈现
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        public static void PreviewReport(ListView SourceListView, string ReportTitle)
        {
            // Goes through the maker-and-date overload, which supplies null images, and ends at
            // the five-argument method.
            PreviewReport(SourceListView, ReportTitle, "", DateTime.Now);
        }

        #endregion

        #region 公共函数:对列表控件(ListView)的报表 导出文件

        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，根据选择方式保存为格式化报表文件
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="RoundImage">附在报表边缘的图片数组</param>
        /// <param name="ReportMaker">报表制作人</param>
        /// <param name="MakeDateTime">报表制作日期</param>
        public static void ExportReport(ListView SourceListView, string ReportTitle, Image[] RoundImage,
            string ReportMaker, DateTime MakeDateTime)
        {
            // Same flow as the grid export, with the images handed to the adapter and external
            // images enabled before rendering.
            try
            {
                //确定需要导出的格式
                EnumReportExportType ExportType;
                string ExportFileFullName = string.Empty;

                SaveFileDialog sfd = new SaveFileDialog();
				sfd.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                sfd.AddExtension = true;
                sfd.DefaultExt = "xls";
                sfd.OverwritePrompt = true;
                sfd.FileName = ReportTitle;
                sfd.Filter = "Microsoft Office Excel工作簿(*.xls)|*.xls|Adobe PDF文件(*.pdf)|*.pdf|JPG(*.jpg)|*.jpg";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = false;
                sfd.Title = "导出报表文件";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return;
                if (sfd.FilterIndex == 1)
                    ExportType = EnumReportExportType.Xls;
                else if (sfd.FilterIndex == 2)
                    ExportType = EnumReportExportType.Pdf;
                else
                    ExportType = EnumReportExportType.Jpeg;
                ExportFileFullName = sfd.FileName;

                //将需要导出的列表控件(ListView)与报表控件绑定
                ReportSourceAdapter CurSrcAdp = new ReportSourceAdapter(SourceListView, RoundImage);

                //需要生成的报表文件的相关设置
                ReportSettings CurReportSettings = new ReportSettings();
                CurReportSettings.FixedRowSettings.CellTextAlign = CurSrcAdp.FixedRowAlignList;
                CurReportSettings.DetailsRowSettings.CellTextAlign = CurSrcAdp.DetailsRowAlignList;
                CurReportSettings.ReportFooterSettings = new HeaderFooterSettings(true, ReportMaker, true);
                CurReportSettings.ReportFooterSettings.DateFormat = "yyyy年MM月dd日";
                CurReportSettings.ReportFooterSettings.MakeDate = MakeDateTime;

                //生成报表文件内存流(RDL格式文件),RDL文件是Microsoft Reporting Service的内部报表
                //格式文件,全称为Report Definition language,是报表设计器中记录(RDL)格式文件
                MemoryStream RdlStream = GenerateRdlDefine(CurSrcAdp, CurReportSettings, ReportTitle);

                //建立报表数据源
                Microsoft.Reporting.WinForms.ReportDataSource RdsReport =
                    new Microsoft.Reporting.WinForms.ReportDataSource(
                    "SimpleRDLTable", CurSrcAdp.SourceDataSet.Tables[0]);
                //建立本地报表呈现组件
                Microsoft.Reporting.WinForms.LocalReport LocalReport = 
                    new Microsoft.Reporting.WinForms.LocalReport();

                // LocalReport does not load images that the definition refers to outside itself,
                // such as files on disk, unless this is set; of the two export paths, only this
                // ListView one, whose adapter takes images, sets it.
                LocalReport.EnableExternalImages = true;

                //加载RDL格式的报表定义并绑定数据
                LocalReport.LoadReportDefinition(RdlStream);
                LocalReport.DataSources.Add(RdsReport);
                LocalReport.Refresh();

                //导出数据
                if (ExportType == EnumReportExportType.Xls)
                    ExportToExcel(LocalReport, ExportFileFullName);
                else
                    ExportToJpegOrPdf(LocalReport, ExportFileFullName, ExportType);
            }
            catch (System.Exception ex)
            {
                // Any failure after the dialog, including a render or write error, is reported
                // here.
                MessageBox.Show("在导出报表过程中发生错误:" + ex.Message + ",请重试",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，根据选择方式保存为格式化报表文件
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="ReportMaker">报表制作人</param>
        /// <param name="MakeDateTime">报表制作日期</param>
        public static void ExportReport(ListView SourceListView, string ReportTitle,
            string ReportMaker, DateTime MakeDateTime)
        {
            // Passes null for the images and keeps the given maker and date.
            ExportReport(SourceListView, ReportTitle, null, ReportMaker, MakeDateTime);
        }
        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，根据选择方式保存为格式化报表文件
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="RoundImage">附在报表边缘的图片数组</param>
        public static void ExportReport(ListView SourceListView, string ReportTitle, Image[] RoundImage)
        {
            // Forwards with an empty maker and the current time, keeping the images.
            ExportReport(SourceListView, ReportTitle, RoundImage, "", DateTime.Now);
        }
        /// <summary>
        /// 将Windows列表控件(ListView)中的数据转换为报表后，根据选择方式保存为格式化报表文件
        /// </summary>
        /// <param name="SourceListView">需要生成报表的列表控件(ListView)</param>
        /// <param name="ReportTitle">报表标题</param>
        public static void ExportReport(ListView SourceListView, string ReportTitle)
        {
            // Goes through the maker-and-date overload, which supplies null images.
            ExportReport(SourceListView, ReportTitle, "", DateTime.Now);
        }

        #endregion

        #region 私有函数:生成要素

        //获取固定行的对齐方式
        private SortedList<string, ContentAlignment> GetFixedRowTextAlign(List<ReportFieldInfo> DisplayFieldList)
        {
            SortedList<string, ContentAlignment> Ret = new SortedList<string, ContentAlignment>();
            return Ret;
        }

        //生成RDL格式的报表定义文件
        private static MemoryStream GenerateRdlDefine(ReportSourceAdapter CurReportSourceAdp,
            ReportSettings CurReportSettings, string ReportTitle)
        {
            // Builds the report definition from the adapter, the settings and the title and
            // returns it as an in-memory stream.
            MemoryStream Ret = new MemoryStream();
            ReportGenerator Rg = new ReportGenerator(CurReportSourceAdp, CurReportSettings, ReportTitle, "");
            Rg.WriteXml(Ret);
            // WriteXml leaves the position at the end, so without rewinding, a reader such as
            // LoadReportDefinition or the viewer would start at the end and find nothing.
            Ret.Position = 0;

            return Ret;
        }

        //将定制好格式的报表导出为Excel文件
        private static bool ExportToExcel(Microsoft.Reporting.WinForms.LocalReport CurReport, string FullFileName)
        {
            // Renders the report to Excel bytes in one call and writes them to the file. The
            // warnings, MIME type, encoding and extension the renderer reports are not used, and
            // any render or write error is thrown to the caller's catch.
            Microsoft.Reporting.WinForms.Warning[] Warnings;  
            string[] StreamIDs;
            // With SimplePageHeaders set, the page header goes into the worksheet cells rather
            // than Excel's own page header area.
            string DeviceInfo = "<DeviceInfo>" +
                        " <OutputFormat>Excel</OutputFormat>" +
                        " <SimplePageHeaders>True</SimplePageHeaders>" +
                        "</DeviceInfo>";
            string MimeType, Encoding, Extension;

            byte[] PortableData = CurReport.Render("Excel", DeviceInfo, out MimeType, out Encoding, 
                out Extension, out StreamIDs, out Warnings);

            //将这个数据流写到磁盘上
            using (FileStream FileStream = new FileStream(FullFileName, FileMode.Create))
            {
                // FileMode.Create truncates an existing file, which the dialog's overwrite prompt
                // has already had the user confirm.
                FileStream.Write(PortableData, 0, PortableData.Length);
            }
            // True is returned on every path that does not throw; the callers do not look at it.
            return true;
        }
        //将定制好格式的报表导出为Jpeg或Pdf文件
        private static bool ExportToJpegOrPdf(Microsoft.Reporting.WinForms.LocalReport CurReport, string FullFileName,
            EnumReportExportType ExportType)
        {
            Microsoft.Reporting.WinForms.Warning[] Warnings;
            string[] StreamIDs;
            // Device settings: a 32-bit colour page at 300 dpi, 8.5in wide and 100in tall, with
            // 0.25in margins; an image is a JPEG.
            string DeviceInfo =
                "<DeviceInfo>" +
                "   <OutputFormat>JPEG</OutputFormat>" +
                "   <ColorDepth>32</ColorDepth>" +
                "   <DpiX>300</DpiX>" +
                "   <DpiY>300</DpiY>" +
                "   <PageWidth>8.5in</PageWidth>" +
                "   <PageHeight>100in</PageHeight>" +
                "   <MarginTop>0.25in</MarginTop>" +
                "   <MarginLeft>0.25in</MarginLeft>" +
                "   <MarginRight>0.25in</MarginRight>" +
                "   <MarginBottom>0.25in</MarginBottom>" +
                "   <StartPage>0</StartPage>" +
                "</DeviceInfo>";
            string MimeType, Encoding, Extension;

            // The same device settings go to both renderers: PDF is chosen only for Pdf, and any
            // other type renders as Image, whose output format the settings fix to JPEG.
            byte[] PortableData = CurReport.Render(ExportType == EnumReportExportType.Pdf ? "PDF" : "Image", DeviceInfo, out MimeType, out Encoding,
                out Extension, out StreamIDs, out Warnings);

            //将这个图片流写到磁盘上
            using (FileStream FileStream = new FileStream(FullFileName, FileMode.Create))
            {
                FileStream.Write(PortableData, 0, PortableData.Length);
            }
            // As with Excel, only a thrown exception signals failure.
            return true;
        }
        #endregion
    }
}
