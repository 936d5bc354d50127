/*
 * These tests open a shown form holding a three-person grid and list, and call the report's
 * preview and export overloads on them. Preview text is read back from the viewer the report
 * opens. Exports are read back from the file written after the save dialog is answered. Expected
 * output is a title, a header, the rows, a summary row, optional image-path lines, a maker line
 * and a date footer.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXVOTEC.MSRP.CommonUI.SimpleReport;
using Xunit;
using Report = IXVOTEC.MSRP.CommonUI.SimpleReport.SimpleReport;

namespace CommonUI.Tests
{
    public class SimpleReportTests
    {
        /// <summary>
        /// Built once when the class loads, from today's date, so it matches the last line of every
        /// report made in the same run.
        /// </summary>
        private static readonly string Footer = "制表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");

        //The lines that the viewer titled Title, owned by Owner, shows; the viewer is closed.
        private static string[] ViewerLines(Form Owner, string Title)
        {
            // Single throws unless exactly one visible form has this title, so each preview in a
            // test needs its own title.
            Form Viewer = Ui.OpenForms().Single(f => f.Text == Title);
            Assert.IsType<frmReportViewer>(Viewer);
            Assert.Same(Owner, Viewer.Owner);
            string Text = Ui.Find<TextBox>(Viewer, t => true).Text;
            Viewer.Close();
            // Blank lines are dropped, so the line counts and indexes asserted below exclude them.
            return Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Export runs twice: it is cancelled first, which must leave no file, and then saved; the
        /// file is deleted after its lines are read.
        /// </summary>
        private static string[] ExportLines(string Extension, int TypeIndex, Action Export)
        {
            // A Guid name keeps runs from reading or overwriting each other's files.
            string FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + Extension);
            Ui.Answering(Ui.SaveAs(FileName, TypeIndex, "Cancel"), Export);
            Assert.False(File.Exists(FileName));
            Ui.Answering(Ui.SaveAs(FileName, TypeIndex, "Save"), Export);
            string[] Lines = File.ReadAllLines(FileName);
            File.Delete(FileName);
            return Lines;
        }

        [Fact]
        public void PreviewOfAGridShowsTheRowsItShows()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            // Rebinding to a filtered view leaves only Anna and Eva visible, so the preview must
            // follow the grid's view rather than its underlying table.
            Grid.DataSource = new DataView((DataTable)Grid.DataSource, "City='Berlin'", "", DataViewRowState.CurrentRows);

            Report.PreviewReport(Grid, "Berliners", "Maker", DateTime.Now);
            Assert.Equal(new[] { "Berliners", "Name\tCity\tAge", "Anna\tBerlin\t31", "Eva\tBerlin\t27",
                "=\"合计\" & CountRows()\t\t", "制表人：Maker", Footer }, ViewerLines(Owner, "Berliners"));
            // Without a maker the maker line is still written, with nothing after its label.
            Report.PreviewReport(Grid, "No maker");
            Assert.Contains("制表人：", ViewerLines(Owner, "No maker"));
            Owner.Close();
        }

        [Fact]
        public void ExportOfAGridWritesTheChosenFile()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            string[] Lines = ExportLines(".pdf", 1, () => Report.ExportReport(Grid, "People", "Maker", DateTime.Now));
            // O'Fallon checks that an apostrophe in a cell survives the export unchanged.
            Assert.Equal(new[] { "People", "Name\tCity\tAge", "Anna\tBerlin\t31", "Dan\tO'Fallon\t27", "Eva\tBerlin\t27",
                "=\"合计\" & CountRows()\t\t", "制表人：Maker", Footer }, Lines);
            Assert.Contains("Dan\tO'Fallon\t27", ExportLines(".xls", 0, () => Report.ExportReport(Grid, "People")));
            Owner.Close();
        }

        [Fact]
        public void PreviewOfAListShowsItsEdgeImages()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            Report.PreviewReport(List, "List", new Image[] { new Bitmap(20, 10), new Bitmap(10, 20) }, "Maker", DateTime.Now);
            // With two images the lines are title, header, three rows, summary, left image path,
            // top image path, maker and footer, so index 6 is the left image and index 7 the top.
            string[] Lines = ViewerLines(Owner, "List");
            Assert.Equal(new[] { "List", "Name\tCity\tAge", "Anna\tBerlin\t31" }, Lines.Take(3));
            Assert.EndsWith("Image_Left.Jpeg", Lines[6]);
            Assert.EndsWith("Image_Top.Jpeg", Lines[7]);
            Assert.True(File.Exists(Lines[6]));
            Assert.Equal(new[] { "制表人：Maker", Footer }, Lines.Skip(8));

            Report.PreviewReport(List, "Images", new Image[] { new Bitmap(20, 10) });
            Report.PreviewReport(List, "Maker", "Maker", DateTime.Now);
            Report.PreviewReport(List, "Plain");
            // One image adds one path line to the eight plain lines, giving 9.
            Assert.Equal(9, ViewerLines(Owner, "Images").Length);
            Assert.Contains("制表人：Maker", ViewerLines(Owner, "Maker"));
            Assert.Equal(8, ViewerLines(Owner, "Plain").Length);
            Owner.Close();
        }

        [Fact]
        public void ExportOfAListWritesItsImagesToTheChosenFile()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            string[] Lines = ExportLines(".jpg", 2, () => Report.ExportReport(List, "List", new Image[] { new Bitmap(20, 10) }, "Maker", DateTime.Now));
            Assert.Equal("Dan\tO'Fallon\t27", Lines[3]);
            Assert.EndsWith("Image_Left.Jpeg", Lines[6]);
            Assert.Equal(9, ExportLines(".xls", 0, () => Report.ExportReport(List, "List", new Image[] { new Bitmap(20, 10) })).Length);
            Assert.Contains("制表人：Maker", ExportLines(".xls", 0, () => Report.ExportReport(List, "List", "Maker", DateTime.Now)));
            Assert.Equal(8, ExportLines(".xls", 0, () => Report.ExportReport(List, "List")).Length);
            Owner.Close();
        }
    }
}
