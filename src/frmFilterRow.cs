/*
 * Lets the user filter the rows of a DataGridView by picking, for each column, a comparison and a
 * value. FilterRow lists each grid column as a checkable line whose Tag holds the column's data
 * property name. Double-clicking a line lays the operator and value combo boxes over that line's
 * cells, and nRowIdx records which line they edit, so their change and leave handlers write back
 * to it. On OK the checked lines that have both parts set are joined into a DataView row filter
 * and the grid is rebound to a new view over its table; Cancel leaves the grid as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.CommonUI
{
    /// <summary>
    /// 数据行过滤窗体
    /// </summary>
    public class frmFilterRow : System.Windows.Forms.Form
    {
        /// <summary>
        /// 需要过滤的数据网格
        /// </summary>
        private DataGridView m_dg;
        /// <summary>
        /// 设置过滤值或过滤操作符所在的行号
        /// </summary>
        int nRowIdx = 0;

        private System.Windows.Forms.ListView LvFilter;
        private System.Windows.Forms.ColumnHeader colCaption;
        private System.Windows.Forms.ColumnHeader colOperator;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.ComboBox cboValue;
        private System.Windows.Forms.ComboBox cboOperator;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public frmFilterRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 过滤
        /// </summary>
        public static void FilterRow(IWin32Window owner, DataGridView dg)
        {
            frmFilterRow f = new frmFilterRow();

            //放入数据源
            f.m_dg = dg; 
            // Each line's Tag holds the column's DataPropertyName, which GrowFilter and
            // LoadFieldData use to reach the table column; an unbound column gives an empty name.
            foreach (DataGridViewColumn dc in dg.Columns)
            {
                ListViewItem t = f.LvFilter.Items.Add(dc.HeaderText);
                t.SubItems.Add("");
                t.SubItems.Add("");
                t.Checked = false;
                t.Tag = dc.DataPropertyName;
            }

            //启动窗体
            f.ShowDialog(owner);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            f.Dispose();
        }

        private void LvFilter_DoubleClick(object sender, EventArgs e)
        {
            int nLeft, nTop, nWidth, nHeight;

            ListViewItem li = LvFilter.FocusedItem;
            // Checking the line lets GrowFilter include it once both its operator and value are
            // set.
            li.Checked = true;
            // Lays the combos over the operator and value columns: with the list at left 2 and
            // column widths 117, 48 and 90, the operator combo starts at 2 + 117 + 2 = 121 and is
            // 48 wide, and the value combo starts at 169 and is 90 wide. Item bounds are relative
            // to the list, so the list's Top is added.
            nLeft = LvFilter.Left + LvFilter.Columns[0].Width + 2;
            nTop = LvFilter.Top + li.Bounds.Top + 1;
            nWidth = LvFilter.Columns[1].Width;
            nHeight = li.Bounds.Height;
            cboOperator.Bounds = new Rectangle(nLeft, nTop, nWidth, nHeight);
            if (li.SubItems[1].Text.Trim() != "")
                cboOperator.Text = li.SubItems[1].Text;
            else
                cboOperator.SelectedIndex = 0;
            nLeft += nWidth;
            nWidth = LvFilter.Columns[2].Width;
            cboValue.Bounds = new Rectangle(nLeft, nTop, nWidth, nHeight);
            // The value list is looked up through the line's column name (its Tag), as the filter is.
            // It is filled while the combo is hidden, so its first choice does not overwrite the
            // line's value, which is then shown; a line without a value takes that first choice.
            LoadFieldData(LvFilter.FocusedItem.Index, cboValue);
            if (li.SubItems[2].Text.Trim() != "")
                cboValue.Text = li.SubItems[2].Text;
            else
                li.SubItems[2].Text = cboValue.Text.Trim();
            cboOperator.Visible = true;
            cboValue.Visible = true;
            // Set last, so handler calls from here on write to this line.
            nRowIdx = LvFilter.FocusedItem.Index;


            cboOperator.Focus();
        }
        /// <summary>
        /// Fills the combo with the field's distinct trimmed values in first-seen order. If the
        /// grid yields no table, the combo keeps its previous items; an unbound grid column, which
        /// the table does not hold, gets none.
        /// </summary>
        private void LoadFieldData(int nFieldIdx, ComboBox cbx)
        {
            DataTable dt = CommonUIUtil.GetDataTableFromGrid(m_dg);
            if (dt == null) return;

            cbx.Items.Clear();
            if (!dt.Columns.Contains(LvFilter.Items[nFieldIdx].Tag.ToString())) return;
            for (int ki = 0; ki < dt.Rows.Count; ki++)
            {
                string s = dt.Rows[ki][LvFilter.Items[nFieldIdx].Tag.ToString()].ToString().Trim();
                if (!cbx.Items.Contains(s)) cbx.Items.Add(s);
            }
            if (cbx.Items.Count > 0)
                cbx.SelectedIndex = 0;
        }


        /// <summary>
        /// Joins each checked line that has both an operator and a value into a
        /// column-operator-quoted-value term, linking the terms with AND and doubling single quotes
        /// in the value. E.g. Name = O'Hara and Age &gt; 30 give Name='O''Hara' AND Age&gt;'30'.
        /// With no such line the result is empty, and an empty RowFilter shows every row.
        /// </summary>
        private string GrowFilter()
        {
            try
            {
                string strRequest = "";
                foreach (ListViewItem li in LvFilter.Items)
                {
                    if (li.Checked && li.SubItems[1].Text.Trim() != "" && li.SubItems[2].Text.Trim() != "")
                    {
                        string keyName = li.Tag.ToString();
                        strRequest = strRequest
                            + keyName + li.SubItems[1].Text.Trim()
                            + "'" + li.SubItems[2].Text.Trim().Replace("'", "''") + "' AND ";
                    }
                }
                if (strRequest.Trim().Length != 0)
                    strRequest = strRequest.Substring(0, strRequest.Length - 5);
                return strRequest;
            }
            catch(System.Exception)
            {
                return string.Empty;
            }
        }


        #region 窗体控件的事件响应

        private void LvFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works on the line last opened for editing, not the newly selected one: if that
            // line's box has been unchecked, its operator and value are cleared.
            ListViewItem li = LvFilter.Items[nRowIdx];
            if (!li.Checked)
            {
                li.SubItems[1].Text = "";
                li.SubItems[2].Text = "";
            }
        }

        private void cboOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Visible check stops changes made while the combo is hidden from being written to
            // the line.
            if (cboOperator.Visible)
            {
                ListViewItem li = LvFilter.Items[nRowIdx];
                li.SubItems[1].Text = cboOperator.Text.Trim();
            }
        }

        private void cboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboValue.Visible)
            {
                ListViewItem li = LvFilter.Items[nRowIdx];
                li.SubItems[2].Text = cboValue.Text.Trim();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            DataTable dt = CommonUIUtil.GetDataTableFromGrid(m_dg);
            if (dt == null)
            {
                this.DialogResult = DialogResult.No;
                Close();
                return;
            }



            try
            {
                DataView dv ;
                dv = new DataView(dt);

                dv.RowFilter = GrowFilter();
                // The grid is rebound to the filtered view, which replaces its former data source.
                m_dg.DataSource = dv;

                this.DialogResult = DialogResult.Yes;
                Close();
            }
            // An invalid filter, such as a value that does not fit its column's type or a line
            // without a column name, is warned of too.
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is InvalidExpressionException)
            {
                MessageBox.Show("没有满足条件的行,请重新输入过滤条件", "系统提示", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LvFilter.Focus();
            }
            
        }

        private void cboOperator_Leave(object sender, EventArgs e)
        {
            // Leaving the operator combo hands focus on to the value combo and hides the operator
            // combo.
            if (cboOperator.Visible)
            {
                ListViewItem li = LvFilter.Items[nRowIdx];
                li.SubItems[1].Text = cboOperator.Text.Trim();
                cboValue.Focus();
                cboValue.SelectAll();
                cboOperator.Visible = false;
            }
        }

        private void cboValue_Leave(object sender, EventArgs e)
        {
            ListViewItem li = LvFilter.Items[nRowIdx];
            // An emptied value also clears the operator, so GrowFilter skips this line.
            if (cboValue.Text.Trim() == "")
                li.SubItems[1].Text = "";
            li.SubItems[2].Text = cboValue.Text.Trim();
            cboValue.Visible = false;
            cboOperator.Visible = false;
        }
        #endregion


        #region 释放非托管资源

        /// <summary>
        /// 释放使用的资源
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilterRow));
            this.LvFilter = new System.Windows.Forms.ListView();
            this.colCaption = new System.Windows.Forms.ColumnHeader();
            this.colOperator = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.cboValue = new System.Windows.Forms.ComboBox();
            this.cboOperator = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LvFilter
            // 
            this.LvFilter.CheckBoxes = true;
            this.LvFilter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCaption,
            this.colOperator,
            this.colValue});
            this.LvFilter.FullRowSelect = true;
            this.LvFilter.GridLines = true;
            this.LvFilter.Location = new System.Drawing.Point(2, 1);
            this.LvFilter.MultiSelect = false;
            this.LvFilter.Name = "LvFilter";
            this.LvFilter.Size = new System.Drawing.Size(278, 240);
            this.LvFilter.TabIndex = 0;
            this.LvFilter.UseCompatibleStateImageBehavior = false;
            this.LvFilter.View = System.Windows.Forms.View.Details;
            this.LvFilter.DoubleClick += new System.EventHandler(this.LvFilter_DoubleClick);
            this.LvFilter.SelectedIndexChanged += new System.EventHandler(this.LvFilter_SelectedIndexChanged);
            // 
            // colCaption
            // 
            this.colCaption.Text = "字段";
            this.colCaption.Width = 117;
            // 
            // colOperator
            // 
            this.colOperator.Text = "操作";
            this.colOperator.Width = 48;
            // 
            // colValue
            // 
            this.colValue.Text = "值";
            this.colValue.Width = 90;
            // 
            // cboValue
            // 
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(193, 53);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(59, 20);
            this.cboValue.TabIndex = 1;
            this.cboValue.Visible = false;
            this.cboValue.Leave += new System.EventHandler(this.cboValue_Leave);
            this.cboValue.SelectedIndexChanged += new System.EventHandler(this.cboValue_SelectedIndexChanged);
            // 
            // cboOperator
            // 
            this.cboOperator.FormattingEnabled = true;
            this.cboOperator.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            "<"});
            this.cboOperator.Location = new System.Drawing.Point(119, 53);
            this.cboOperator.Name = "cboOperator";
            this.cboOperator.Size = new System.Drawing.Size(59, 20);
            this.cboOperator.TabIndex = 1;
            this.cboOperator.Visible = false;
            this.cboOperator.Leave += new System.EventHandler(this.cboOperator_Leave);
            this.cboOperator.SelectedIndexChanged += new System.EventHandler(this.cboOperator_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(173, 247);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(39, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.Location = new System.Drawing.Point(230, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(39, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFilterRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 273);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboOperator);
            this.Controls.Add(this.cboValue);
            this.Controls.Add(this.LvFilter);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmFilterRow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
