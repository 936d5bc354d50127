/*
 * Loads a tab-separated file named by the first argument into a DataTable bound to a grid and into
 * a detail-view list, then places both in a split container under a strip of buttons. Each button
 * hands the grid or list to a CommonUI routine that filters rows, floats the control out, or
 * previews or exports a report. The remaining arguments are loaded as images, and only the list's
 * report calls receive them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IXVOTEC.MSRP.CommonUI;
using Report = IXVOTEC.MSRP.CommonUI.SimpleReport.SimpleReport;

namespace CommonUIExample
{
    /// <summary>
    /// The library's example: a tab-separated text file (captions on the first line, then one row a
    /// line) shown in a grid and in a list, with a button for each job. Further arguments are image
    /// files for the edges of the list's report.
    /// </summary>
    public class Program : Form
    {
        private readonly DataGridView m_Grid = new DataGridView();
        private readonly ListView m_List = new ListView();
        private readonly Image[] m_Images;

        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new Program(args));
        }

        public Program(string[] Args)
        {
            // At least one argument is required. With none, Args[0] throws before any image is
            // read.
            string DataFile = Args[0];
            string[] Lines = File.ReadAllLines(DataFile);
            DataTable Table = new DataTable();
            m_List.View = View.Details;
            m_List.FullRowSelect = true;
            // Lines[0] is the caption row, so an empty file throws here. Each caption becomes both
            // a table column and a 100-pixel list column.
            foreach (string Caption in Lines[0].Split('\t'))
            {
                Table.Columns.Add(Caption);
                m_List.Columns.Add(Caption, 100);
            }
            for (int i = 1; i < Lines.Length; i++)
            {
                string[] Values = Lines[i].Split('\t');
                // A row with more tab fields than captions makes Rows.Add throw, while fewer
                // fields leave the later columns empty. The list item shows Values[0] as its text
                // and the rest as subitems.
                Table.Rows.Add(Values);
                m_List.Items.Add(new ListViewItem(Values));
            }
            // For example, the arguments "data.txt a.png b.png" give two images: m_Images[0] from
            // a.png and m_Images[1] from b.png.
            m_Images = new Image[Args.Length - 1];
            for (int i = 1; i < Args.Length; i++)
                m_Images[i - 1] = Image.FromFile(Args[i]);

            m_Grid.DataSource = Table;
            m_Grid.Text = Path.GetFileName(DataFile);
            m_Grid.Dock = DockStyle.Fill;
            m_List.Dock = DockStyle.Fill;
            SplitContainer Split = new SplitContainer { Dock = DockStyle.Fill };
            Split.Panel1.Controls.Add(m_Grid);
            Split.Panel2.Controls.Add(m_List);

            FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            AddButton(Buttons, "Filter grid", delegate { frmFilterRow.FilterRow(this, m_Grid); });
            AddButton(Buttons, "Float grid", delegate { CommonUIUtil.FloatOutControl(m_Grid); });
            AddButton(Buttons, "Preview grid", delegate { Report.PreviewReport(m_Grid, "Grid report", "Example", DateTime.Now); });
            AddButton(Buttons, "Export grid", delegate { Report.ExportReport(m_Grid, "Grid report", "Example", DateTime.Now); });
            AddButton(Buttons, "Preview list", delegate { Report.PreviewReport(m_List, "List report", m_Images, "Example", DateTime.Now); });
            AddButton(Buttons, "Export list", delegate { Report.ExportReport(m_List, "List report", m_Images, "Example", DateTime.Now); });

            Text = "CommonUI example";
            ClientSize = new Size(800, 450);
            Controls.Add(Split);
            // Buttons is added after Split so docking lays it out first. It takes the top 32
            // pixels and leaves the rest to the filled split.
            Controls.Add(Buttons);
            Split.SplitterDistance = 420;
        }

        private static void AddButton(Control Parent, string Text, EventHandler Click)
        {
            Button CurButton = new Button { Text = Text, AutoSize = true };
            CurButton.Click += Click;
            Parent.Controls.Add(CurButton);
        }
    }
}
