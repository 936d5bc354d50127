using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CommonUI.Tests
{
    /// <summary>
    /// Drives the forms a call opens the way a user would, on the calling thread's message loop.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs Call; while it runs (in a modal dialog's loop), each open form is handed to Answer
        /// until Answer says it dealt with one. A message box is closed, and fails the test unless
        /// its caption is the expected one.
        /// </summary>
        public static void Answering(Func<Form, bool> Answer, Action Call, string ExpectedMessage = null)
        {
            string Message = null;
            Exception Failure = null;
            // Message boxes have a timer of their own, as a box shown by Answer's action opens
            // while Ticker is still in its tick.
            Timer Closer = new Timer { Interval = 50 };
            Closer.Tick += delegate
            {
                foreach (Form f in OpenForms().Where(f => f.GetType().Name.Contains("MessageBox")))
                {
                    Message = f.Text;
                    f.Close();
                }
            };
            Timer Ticker = new Timer { Interval = 50 };
            Ticker.Tick += delegate
            {
                foreach (Form f in OpenForms())
                {
                    try
                    {
                        if (Answer(f))
                        {
                            Ticker.Stop();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Failure = ex;
                        Ticker.Stop();
                        f.Close();
                        return;
                    }
                }
            };
            Closer.Start();
            Ticker.Start();
            try { Call(); }
            finally { Ticker.Dispose(); Closer.Dispose(); }
            if (Failure != null)
                throw new InvalidOperationException("Answering a dialog failed", Failure);
            Assert.Equal(ExpectedMessage, Message);
        }

        public static List<Form> OpenForms()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
        }

        public static IEnumerable<Control> All(Control Parent)
        {
            foreach (Control c in Parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        public static T Find<T>(Control Parent, Func<T, bool> Test) where T : Control
        {
            return All(Parent).OfType<T>().First(Test);
        }

        /// <summary>Raises a control's event as the user's action would, e.g. "OnDoubleClick".</summary>
        public static void Raise(Control Target, string OnEvent)
        {
            typeof(Control).GetMethod(OnEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Target, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Answers the export's save dialog with a file, a file type (0 xls, 1 pdf, 2 jpg) and a
        /// button (Save or Cancel).
        /// </summary>
        public static Func<Form, bool> SaveAs(string FileName, int TypeIndex, string ButtonText)
        {
            return delegate(Form f)
            {
                if (f.Text != "导出报表文件")
                    return false;
                Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = TypeIndex;
                Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                Find<Button>(f, b => b.Text == ButtonText).PerformClick();
                return true;
            };
        }

        /// <summary>A shown form holding a grid bound to Name, City, Age rows, and a list of them.</summary>
        public static Form ShowPeople(out DataGridView Grid, out ListView List)
        {
            DataTable People = new DataTable("People");
            People.Columns.Add("Name");
            People.Columns.Add("City");
            People.Columns.Add("Age", typeof(int));
            People.Rows.Add("Anna", "Berlin", 31);
            People.Rows.Add("Dan", "O'Fallon", 27);
            People.Rows.Add("Eva", "Berlin", 27);
            Form Owner = new Form { Text = "People" };
            Grid = new DataGridView { Dock = DockStyle.Left };
            List = new ListView { View = View.Details, Dock = DockStyle.Fill };
            foreach (DataColumn dc in People.Columns)
                List.Columns.Add(dc.ColumnName, 80);
            foreach (DataRow dr in People.Rows)
                List.Items.Add(new ListViewItem(Array.ConvertAll(dr.ItemArray, v => v.ToString())));
            Owner.Controls.Add(List);
            Owner.Controls.Add(Grid);
            Owner.Show();
            Grid.DataSource = People;
            return Owner;
        }
    }
}
