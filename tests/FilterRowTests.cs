/*
 * Drives the frmFilterRow dialog through its controls and checks the row filter it leaves on the
 * grid. SetLine opens one line of the dialog's list by focusing it and raising a double click,
 * fills the operator and value boxes, then returns focus to the list. Each test's delegate returns
 * false for any other form, presses 确定 or 取消, and the test then inspects Grid.DataSource.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXVOTEC.MSRP.CommonUI;
using Xunit;

namespace CommonUI.Tests
{
    public class FilterRowTests
    {
        //Double-clicks the dialog's line for a column, picks an operator, moves on to pick a value, and goes back to the list.
        private static object[] SetLine(Form Dialog, int Line, string Operator, string Value)
        {
            ListView Lines = Ui.Find<ListView>(Dialog, l => true);
            Lines.FocusedItem = Lines.Items[Line];
            Ui.Raise(Lines, "OnDoubleClick");
            // The operator box is told apart from the value box by its <> item, so the value box
            // must not offer that string.
            ComboBox OperatorBox = Ui.Find<ComboBox>(Dialog, c => c.Items.Contains("<>"));
            ComboBox ValueBox = Ui.Find<ComboBox>(Dialog, c => !c.Items.Contains("<>"));
            // The items are copied before a value is typed, so the array holds what the line
            // offered when it was opened.
            object[] Values = ValueBox.Items.Cast<object>().ToArray();
            OperatorBox.Text = Operator;
            // Focus moves into the value box before typing and back to the list afterwards, as a
            // user's edit would.
            ValueBox.Focus();
            ValueBox.Text = Value;
            Lines.Focus();
            return Values;
        }

        [Fact]
        public void OkFiltersTheGridByTheCheckedLines()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            // An unbound first column puts the list's lines out of step with the table's columns.
            Grid.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = "Pick" });
            Ui.Answering(delegate(Form Dialog)
            {
                if (!(Dialog is frmFilterRow))
                    return false;
                Assert.Equal(new object[] { "Berlin", "O'Fallon" }, SetLine(Dialog, 2, "=", "O'Fallon"));
                SetLine(Dialog, 3, "<", "30");
                SetLine(Dialog, 1, "=", "Eva");
                ListView Lines = Ui.Find<ListView>(Dialog, l => true);
                // Unchecking the Name line drops its condition, so only the City and Age lines
                // reach the filter.
                Lines.Items[1].Checked = false;
                // Opening a line again keeps its value.
                Lines.FocusedItem = Lines.Items[2];
                Ui.Raise(Lines, "OnDoubleClick");
                Ui.Find<Button>(Dialog, b => b.Text == "确定").PerformClick();
                return true;
            }, () => frmFilterRow.FilterRow(Owner, Grid));

            DataView View = Assert.IsType<DataView>(Grid.DataSource);
            // The apostrophe in O'Fallon is doubled inside the DataView expression, and Age is
            // compared as a quoted string. Only one data row meets both conditions.
            Assert.Equal("City='O''Fallon' AND Age<'30'", View.RowFilter);
            Assert.Equal(new[] { "Dan" }, Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Name"].Value));
            Owner.Close();
        }

        [Fact]
        public void ALineOpenedWithoutAValueFiltersByTheValueItShows()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            Ui.Answering(delegate(Form Dialog)
            {
                if (!(Dialog is frmFilterRow))
                    return false;
                ListView Lines = Ui.Find<ListView>(Dialog, l => true);
                Lines.FocusedItem = Lines.Items[1];
                Ui.Raise(Lines, "OnDoubleClick");
                // Only the operator is set. The line keeps the value it showed when opened, which
                // the expected filter shows to be Berlin.
                Ui.Find<ComboBox>(Dialog, c => c.Items.Contains("<>")).Text = "<>";
                Ui.Find<Button>(Dialog, b => b.Text == "确定").PerformClick();
                return true;
            }, () => frmFilterRow.FilterRow(Owner, Grid));

            Assert.Equal("City<>'Berlin'", ((DataView)Grid.DataSource).RowFilter);
            Owner.Close();
        }

        [Fact]
        public void AnEmptyValueDropsItsLineAnInvalidFilterIsWarnedOfAndCancelLeavesTheGrid()
        {
            DataGridView Grid;
            ListView List;
            Form Owner = Ui.ShowPeople(out Grid, out List);
            // Note is an unbound grid column with no table column behind it, which makes a filter
            // on it invalid.
            Grid.Columns.Add("Note", "Note");
            object Source = Grid.DataSource;
            bool Answered = false;
            Ui.Answering(delegate(Form Dialog)
            {
                // Answered stops the delegate from handling the dialog a second time.
                if (!(Dialog is frmFilterRow) || Answered)
                    return false;
                Answered = true;
                SetLine(Dialog, 1, "=", "");
                // An empty value blanks the value shown on the line, and that line is left out of
                // the filter.
                Assert.Equal("", Ui.Find<ListView>(Dialog, l => true).Items[1].SubItems[1].Text);
                // The unbound column's line has no values to offer, and a filter on it is invalid.
                Assert.Empty(SetLine(Dialog, 3, "=", "x"));
                Ui.Find<Button>(Dialog, b => b.Text == "确定").PerformClick();
                // The invalid Note filter keeps the dialog open after 确定 instead of applying it.
                Assert.True(Dialog.Visible);
                Ui.Find<Button>(Dialog, b => b.Text == "取消").PerformClick();
                return true;
            }, () => frmFilterRow.FilterRow(Owner, Grid), "系统提示");
            // Cancelling leaves the very same data source object on the grid.
            Assert.Same(Source, Grid.DataSource);
            Owner.Close();
        }
    }
}
