/*
 * Tests SimpleReport's path from a DataGridView to RDL. ReportSourceAdapter reads the grid's
 * columns, rows and alignments; ReportSettings receives the alignments; ReportGenerator writes the
 * RDL XML, which is parsed back with LINQ to XML. Further tests cover the table generator's width
 * format under a comma-decimal culture, the temp files behind image items, and which columns and
 * rows the adapter takes.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using IXVOTEC.MSRP.CommonUI.SimpleReport;
using Xunit;

namespace CommonUI.Tests
{
    public class ReportEngineTests
    {
        /// <summary>
        /// Every RDL element is looked up in this namespace. If the generator wrote a different
        /// schema namespace, every lookup would find nothing.
        /// </summary>
        private static readonly XNamespace Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";

        //The RDL that SimpleReport makes of a grid.
        private static XDocument RdlOf(DataGridView Grid)
        {
            ReportSourceAdapter Source = new ReportSourceAdapter(Grid);
            ReportSettings Settings = new ReportSettings();
            // The adapter's alignment lists reach the generator through the settings.
            Settings.FixedRowSettings.CellTextAlign = Source.FixedRowAlignList;
            Settings.DetailsRowSettings.CellTextAlign = Source.DetailsRowAlignList;
            MemoryStream Stream = new MemoryStream();
            new ReportGenerator(Source, Settings, "People", "").WriteXml(Stream);
            // The stream is rewound after writing; otherwise XDocument.Load would start at its end
            // and find no XML.
            Stream.Position = 0;
            return XDocument.Load(Stream);
        }

        private static string[] Values(XElement Rows)
        {
            // Descendants yields Value elements in document order, giving one value per cell from
            // left to right.
            return Rows.Descendants(Rdl + "Value").Select(v => v.Value).ToArray();
        }

        [Fact]
        public void AGridBecomesAnRdlTableWithCaptionsFieldsAndACountUnderTheFirstField()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            XDocument Report = RdlOf(Grid);
            Owner.Close();

            Assert.Equal(Rdl + "Report", Report.Root.Name);
            Assert.Equal("SimpleRDLTable", Report.Descendants(Rdl + "DataSet").Single().Attribute("Name").Value);
            XElement Table = Report.Descendants(Rdl + "Table").Single();
            // Only the first four children are compared, so the table may hold further elements
            // after Footer.
            Assert.Equal(new[] { "TableColumns", "Header", "Details", "Footer" }, Table.Elements().Take(4).Select(e => e.Name.LocalName));
            Assert.Equal(3, Table.Element(Rdl + "TableColumns").Elements(Rdl + "TableColumn").Count());
            Assert.Equal(new[] { "Name", "City", "Age" }, Values(Table.Element(Rdl + "Header")));
            Assert.Equal(new[] { "=Fields!Name.Value", "=Fields!City.Value", "=Fields!Age.Value" }, Values(Table.Element(Rdl + "Details")));
            // The footer puts a row count under the first column and leaves the others empty. With
            // the three data rows, the expression joins 合计 and 3.
            Assert.Equal(new[] { "=\"合计\" & CountRows()", "", "" }, Values(Table.Element(Rdl + "Footer")));
            Assert.Equal("true", Table.Element(Rdl + "Header").Element(Rdl + "RepeatOnNewPage").Value);
            Assert.Equal("true", Table.Descendants(Rdl + "CanGrow").First().Value);
        }

        [Fact]
        public void AColumnsOwnAlignmentOverridesTheRows()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            Grid.Columns["Age"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Grid.Columns["Age"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
            XDocument Report = RdlOf(Grid);
            Owner.Close();

            XElement Table = Report.Descendants(Rdl + "Table").Single();
            // Name and City keep Left, while Age's own MiddleRight overrides the row setting to
            // give Right.
            Assert.Equal(new[] { "Left", "Left", "Right" }, Table.Element(Rdl + "Details").Descendants(Rdl + "TextAlign").Select(e => e.Value));
            XElement AgeCaption = Table.Element(Rdl + "Header").Descendants(Rdl + "Style").Last();
            // The header cell's BottomRight splits into Right and Bottom, as
            // GetTextHorizontalAlignString and GetTextVerticalAlignString map it.
            Assert.Equal("Right", AgeCaption.Element(Rdl + "TextAlign").Value);
            Assert.Equal("Bottom", AgeCaption.Element(Rdl + "VerticalAlign").Value);
        }

        [Fact]
        public void AFractionalColumnWidthIsWrittenWithAPointInACommaCulture()
        {
            CultureInfo Before = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, 72.5 would print as 72,5, so the expected 72.5pt shows the width is
            // formatted independently of the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                global::Rdl.TableType Table = new RdlTableGenerator(new List<ReportFieldInfo> { new ReportFieldInfo("Name", 72.5) }).CreateTable(Point.Empty);
                Assert.Equal("72.5pt", ((global::Rdl.TableColumnsType)Table.Items[0]).TableColumn[0].Items[0]);
            }
            finally
            {
                // The culture is restored in finally so that a failed assertion cannot leave de-DE
                // on this thread for later tests.
                Thread.CurrentThread.CurrentCulture = Before;
            }
        }

        [Fact]
        public void ImagesAtTheirOwnPlacesKeepTheirOwnTempFiles()
        {
            ReportImageItemInfo First = new ReportImageItemInfo(new Bitmap(20, 10), new Point(0, 0), new Size(20, 10));
            ReportImageItemInfo Second = new ReportImageItemInfo(new Bitmap(10, 20), new Point(100, 0), new Size(10, 20));
            // Two images at different points get different item names. The first image's temp file
            // holds its own 20-pixel-wide bitmap, not the second's.
            Assert.NotEqual(First.ImageItemName, Second.ImageItemName);
            using (Image Saved = Image.FromFile(First.TempFileName))
                Assert.Equal(20, Saved.Width);
        }

        [Fact]
        public void TheSourceTakesTheVisibleAndUnboundColumnsAndNoNewRow()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            Grid.Columns["City"].Visible = false;
            Grid.Columns.Add("Note", "Note");
            Grid.Rows[1].Cells["Note"].Value = "moved";
            ReportSourceAdapter Source = new ReportSourceAdapter(Grid);
            Owner.Close();

            // The grid still allows new rows, so its new row exists, yet the data holds only three
            // rows.
            Assert.True(Grid.AllowUserToAddRows);
            Assert.Equal(new[] { "Name", "Age", "Note" }, Source.ReportFieldList.Select(f => f.FieldName));
            DataTable Data = Source.SourceDataSet.Tables[0];
            Assert.Equal(new[] { "Name", "Age", "Note" }, Data.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Hidden City is left out, while unbound Note is kept with its cell value. Rows
            // without a Note value join as an empty last field.
            Assert.Equal(new[] { "Anna|31|", "Dan|27|moved", "Eva|27|" },
                Data.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }
    }
}
