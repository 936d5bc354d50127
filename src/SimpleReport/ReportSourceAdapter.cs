/*
 * Copies a grid or list control's columns and rows into report fields, a one-table DataSet, and
 * per-field alignments for the header and details rows; the list-control constructor also takes
 * edge images. Both constructors add fields through AddField, which keeps the field list and the
 * table's columns in the same order, then fill each row by position in that order. The control is
 * read once, at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表数据源适配器：从数据表格控件(DataGridView)或列表控件(ListView)中取出报表的字段、数据、
    /// 各字段的对齐方式和附在报表边缘的图片
    /// </summary>
    internal class ReportSourceAdapter
    {
        //报表字段（按显示顺序）
        private List<ReportFieldInfo> m_ReportFieldList = new List<ReportFieldInfo>();
        //报表数据，Tables[0]中每个字段一列
        private DataSet m_SourceDataSet = new DataSet();
        //固定行（字段标题行）各字段的对齐方式
        private SortedList<string, ContentAlignment> m_FixedRowAlignList = new SortedList<string, ContentAlignment>();
        //明细行各字段的对齐方式
        private SortedList<string, ContentAlignment> m_DetailsRowAlignList = new SortedList<string, ContentAlignment>();
        //附在报表边缘的图片
        private List<ReportImageItemInfo> m_ImageItemList = new List<ReportImageItemInfo>();

        /// <summary>
        /// 从数据表格控件取出可见列和所显示的行（新行除外）
        /// </summary>
        internal ReportSourceAdapter(DataGridView SourceDataGridView)
        {
            // The table has to exist before AddField, which adds columns to Tables[0].
            m_SourceDataSet.Tables.Add("SimpleRDLTable");
            List<DataGridViewColumn> Columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn dc in SourceDataGridView.Columns)
            {
                if (dc.Visible)
                    Columns.Add(dc);
            }
            // Columns are ordered by DisplayIndex, the order the user sees, not by their place in
            // the Columns collection.
            Columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });

            foreach (DataGridViewColumn dc in Columns)
            {
                ReportFieldInfo CurField = AddField(new ReportFieldInfo(dc));
                // DataGridViewContentAlignment has the same values as ContentAlignment, but for NotSet.
                DataGridViewContentAlignment HeaderAlign = dc.HeaderCell.InheritedStyle.Alignment;
                // A NotSet alignment adds no entry, so the field gets no override for that kind of
                // row.
                if (HeaderAlign != DataGridViewContentAlignment.NotSet)
                    m_FixedRowAlignList[CurField.FieldName] = (ContentAlignment)HeaderAlign;
                DataGridViewContentAlignment CellAlign = dc.InheritedStyle.Alignment;
                if (CellAlign != DataGridViewContentAlignment.NotSet)
                    m_DetailsRowAlignList[CurField.FieldName] = (ContentAlignment)CellAlign;
            }

            foreach (DataGridViewRow dr in SourceDataGridView.Rows)
            {
                if (dr.IsNewRow || !dr.Visible)
                    continue;
                object[] Values = new object[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                    Values[i] = dr.Cells[Columns[i].Index].Value ?? DBNull.Value;
                m_SourceDataSet.Tables[0].Rows.Add(Values);
            }
        }

        /// <summary>
        /// 从列表控件取出各列和各行，图片依次附在报表的左、上、右、下边
        /// </summary>
        /// <param name="RoundImage">附在报表边缘的图片数组，可为null</param>
        internal ReportSourceAdapter(ListView SourceListView, Image[] RoundImage)
        {
            m_SourceDataSet.Tables.Add("SimpleRDLTable");
            List<ColumnHeader> Columns = new List<ColumnHeader>();
            // Unlike the grid constructor, this one takes every list column.
            foreach (ColumnHeader ch in SourceListView.Columns)
                Columns.Add(ch);
            Columns.Sort(delegate(ColumnHeader a, ColumnHeader b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });

            foreach (ColumnHeader ch in Columns)
            {
                ReportFieldInfo CurField = AddField(new ReportFieldInfo(ch));
                ContentAlignment Align = ContentAlignment.MiddleLeft;
                // The column's horizontal alignment is placed in the vertical middle, and any
                // value besides Center and Right gives MiddleLeft. The same value is used for the
                // header and details rows.
                if (ch.TextAlign == HorizontalAlignment.Center)
                    Align = ContentAlignment.MiddleCenter;
                else if (ch.TextAlign == HorizontalAlignment.Right)
                    Align = ContentAlignment.MiddleRight;
                m_FixedRowAlignList[CurField.FieldName] = Align;
                m_DetailsRowAlignList[CurField.FieldName] = Align;
            }

            foreach (ListViewItem li in SourceListView.Items)
            {
                object[] Values = new object[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                    Values[i] = Columns[i].Index < li.SubItems.Count ? li.SubItems[Columns[i].Index].Text : string.Empty;
                m_SourceDataSet.Tables[0].Rows.Add(Values);
            }

            // Images go to the edges in the order left, top, right, bottom. With three images the
            // bottom edge stays empty, and a fifth image or later is dropped.
            if (RoundImage != null)
            {
                EnumImageAlign[] Edges = { EnumImageAlign.Left, EnumImageAlign.Top, EnumImageAlign.Right, EnumImageAlign.Bottom };
                for (int i = 0; i < RoundImage.Length && i < Edges.Length; i++)
                    m_ImageItemList.Add(new ReportImageItemInfo(RoundImage[i], Edges[i]));
            }
        }

        //加入一个报表字段，并在数据表中加入同名的列
        private ReportFieldInfo AddField(ReportFieldInfo CurField)
        {
            // A field without a value type becomes a string column. A Nullable type such as int?
            // is stored as int, because a DataColumn cannot hold System.Nullable types.
            Type ValueType = CurField.ValueType ?? typeof(string);
            // A duplicate field name makes Columns.Add throw DuplicateNameException before the
            // field is listed, so the list and the columns stay in step.
            m_SourceDataSet.Tables[0].Columns.Add(CurField.FieldName, Nullable.GetUnderlyingType(ValueType) ?? ValueType);
            m_ReportFieldList.Add(CurField);
            return CurField;
        }

        internal List<ReportFieldInfo> ReportFieldList
        {
            get { return m_ReportFieldList; }
        }

        internal DataSet SourceDataSet
        {
            get { return m_SourceDataSet; }
        }

        internal SortedList<string, ContentAlignment> FixedRowAlignList
        {
            get { return m_FixedRowAlignList; }
        }

        internal SortedList<string, ContentAlignment> DetailsRowAlignList
        {
            get { return m_DetailsRowAlignList; }
        }

        internal List<ReportImageItemInfo> ImageItemList
        {
            get { return m_ImageItemList; }
        }
    }
}
