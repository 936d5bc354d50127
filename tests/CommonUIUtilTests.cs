/*
 * Tests two CommonUIUtil helpers against real WinForms controls. The first finds the DataTable
 * behind a DataGridView's data source. The second floats a control out of a SplitContainer panel
 * into its own window and back again. The owner form is shown so that layout sizes are real, and
 * sizes are checked before floating, while floating and after the window closes.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXVOTEC.MSRP.CommonUI;
using Xunit;

namespace CommonUI.Tests
{
    public class CommonUIUtilTests
    {
        [Fact]
        public void GetDataTableFromGridFindsTheTableBehindEachKindOfSource()
        {
            DataSet Set = new DataSet();
            DataTable Table = Set.Tables.Add("First");
            Set.Tables.Add("Second");
            DataGridView Grid = new DataGridView();
            // Every one of the four sources must lead back to Table. For the DataSet and the
            // DataViewManager, that is the first of the two tables added.
            foreach (object Source in new object[] { Set, new DataViewManager(Set), Table, new DataView(Table, "", "", DataViewRowState.CurrentRows) })
            {
                Grid.DataSource = Source;
                Assert.Same(Table, CommonUIUtil.GetDataTableFromGrid(Grid));
            }
            // A BindingSource is not looked through, so the helper gives null rather than the
            // table behind it.
            Grid.DataSource = new BindingSource(Table, "");
            Assert.Null(CommonUIUtil.GetDataTableFromGrid(Grid));
        }

        private class FloatingBox : Panel, IFloatingControl
        {
            public List<bool> Calls = new List<bool>();

            public void ChangeFloating(bool IsFloating)
            {
                Calls.Add(IsFloating);
            }
        }

        [Theory]
        [InlineData(Orientation.Vertical, 1)]
        [InlineData(Orientation.Vertical, 2)]
        [InlineData(Orientation.Horizontal, 1)]
        [InlineData(Orientation.Horizontal, 2)]
        public void FloatingOutCollapsesThePanelAndClosingPutsTheControlBack(Orientation SplitOrientation, int PanelNumber)
        {
            Form Owner = new Form { ClientSize = new Size(600, 300) };
            SplitContainer Split = new SplitContainer { Dock = DockStyle.Fill, Orientation = SplitOrientation, Margin = Padding.Empty };
            Owner.Controls.Add(Split);
            Split.Panel1MinSize = Split.Panel2MinSize = 0;
            SplitterPanel Panel = PanelNumber == 1 ? Split.Panel1 : Split.Panel2;
            Panel.Margin = Panel.Padding = Padding.Empty;
            // Docking ignores margins, but the restore adds them in the split's direction only.
            FloatingBox Box = new FloatingBox { Dock = DockStyle.Fill, Text = "Box", Margin = new Padding(1, 5, 1, 5) };
            Panel.Controls.Add(Box);
            Owner.Show();
            // A third of the split's length gives the panel a real, nonzero size before floating.
            // For example, a 600-wide vertical split gives a distance of 200.
            Split.SplitterDistance = (SplitOrientation == Orientation.Vertical ? Split.Width : Split.Height) / 3;
            bool Vertical = SplitOrientation == Orientation.Vertical;
            int Before = Vertical ? Box.Width : Box.Height;

            CommonUIUtil.FloatOutControl(Box);
            Form Window = Box.FindForm();
            Assert.IsType<frmUIContainer>(Window);
            Assert.Same(Owner, Window.Owner);
            Assert.Equal("Box", Window.Text);
            // Mono's SplitContainer keeps one pixel of a vertical split's Panel2.
            Assert.InRange(Vertical ? Panel.Width : Panel.Height, 0, 1);
            Assert.Equal(new[] { true }, Box.Calls);

            Window.Close();
            Assert.Same(Panel, Box.Parent);
            // The restored size is the width or height measured before floating, plus the box's
            // margins along the split: 1+1 for vertical, 5+5 for horizontal. For Panel2 the
            // splitter sits that far from the far end. For example, Before 200 in a 600-wide
            // vertical split expects 202 for Panel1 and 398 for Panel2.
            int Needed = Before + (Vertical ? 2 : 10);
            Assert.Equal(PanelNumber == 1 ? Needed : (Vertical ? Split.Width : Split.Height) - Needed, Split.SplitterDistance);
            // ChangeFloating is called with true when the control floats out and with false when
            // the window closes, in that order.
            Assert.Equal(new[] { true, false }, Box.Calls);
            Owner.Close();
        }
    }
}
