/*
 * Holds the layout of one report column: the data field it reads, its caption, visibility, width
 * and value type. An instance is built either from explicit values, where the shorter constructors
 * chain to the full one with visibility true and type string, or copied from a DataGridViewColumn
 * or a ListView ColumnHeader. The field name, column name and value type are fixed after
 * construction, while caption, visibility and width can be changed later.
 */
using System;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表字段信息
    /// </summary>
    internal class ReportFieldInfo
    {
        /// <summary>
        /// Set only by the two control-based constructors; it stays empty for the value-based ones.
        /// </summary>
        private string m_ColumnName = string.Empty;
        private string m_FieldName = string.Empty;
        private string m_FieldCaption = string.Empty;
        private bool m_FieldVisible = true;
        /// <summary>
        /// Kept as double; pixel widths taken from grid columns and list headers are widened from
        /// int.
        /// </summary>
        private double m_DisplayWidth = 0;
        private Type m_ValueType;

        /// <summary>
        /// 根据指定信息构造一个实例
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        /// <param name="FieldCaption">字段标题</param>
        /// <param name="FieldVisible">字段可见性</param>
        /// <param name="DisplayWidth">显示宽度</param>
        /// <param name="FieldType">字段类型</param>
        public ReportFieldInfo(string FieldName, string FieldCaption, bool FieldVisible, double DisplayWidth, Type FieldType)
        {
            // The shorter constructors reach this one through this(...) chaining: new
            // ReportFieldInfo("Qty", 80) becomes ("Qty", "Qty", true, 80, typeof(string)).
            this.m_FieldName = FieldName;
            this.m_FieldCaption = FieldCaption;
            this.m_FieldVisible = FieldVisible;
            this.m_DisplayWidth = DisplayWidth;
            this.m_ValueType = FieldType;
        }

        /// <summary>
        /// 根据指定信息构造一个实例(字段类型默认为System.String)
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        /// <param name="FieldCaption">字段标题</param>
        /// <param name="DisplayWidth">显示宽度</param>
        public ReportFieldInfo(string FieldName, string FieldCaption, double DisplayWidth)
            : this(FieldName, FieldCaption, true, DisplayWidth, typeof(string))
        {
        }

        /// <summary>
        /// 根据指定信息构造一个实例(字段标题和字段名称相同，字段类型默认为System.String)
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        /// <param name="DisplayWidth">显示宽度</param>
        public ReportFieldInfo(string FieldName, double DisplayWidth)
            : this(FieldName, FieldName, DisplayWidth)
        {
        }

        /// <summary>
        /// 根据DataGridViewColumn，构造一个实例
        /// </summary>
        public ReportFieldInfo(DataGridViewColumn CurGridViewColumn)
        {
            m_ColumnName = CurGridViewColumn.Name;
            // A bound column names its data field in DataPropertyName; when that is null or empty
            // the column's Name serves as the field name.
            if (string.IsNullOrEmpty(CurGridViewColumn.DataPropertyName))
                m_FieldName = CurGridViewColumn.Name;
            else
                m_FieldName = CurGridViewColumn.DataPropertyName;

            m_FieldCaption = CurGridViewColumn.HeaderText;
            // A hidden grid column gives a field with FieldVisible false, and its ValueType is
            // copied as the grid reports it.
            m_FieldVisible = CurGridViewColumn.Visible;
            m_ValueType = CurGridViewColumn.ValueType;
            m_DisplayWidth = CurGridViewColumn.Width;
        }

        public ReportFieldInfo(ColumnHeader CurColumnHeader)
        {
            // A ListView header carries no data field or type, so its text serves as both field
            // name and caption, the type is string and every such field starts visible.
            m_ColumnName = CurColumnHeader.Name;
            m_FieldName = CurColumnHeader.Text;
            m_FieldCaption = CurColumnHeader.Text;
            m_FieldVisible = true;
            m_ValueType = typeof(string);
            m_DisplayWidth = CurColumnHeader.Width;
        }

        /// <summary>
        /// Empty unless the instance was built from a grid column or a list header.
        /// </summary>
        public string ColumnName
        {
            get
            {
                return m_ColumnName;
            }
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName
        {
            get
            {
                return m_FieldName;
            }
        }

        /// <summary>
        /// 字段的标题
        /// </summary>
        public string FieldCaption
        {
            get
            {
                return m_FieldCaption;
            }
            set
            {
                m_FieldCaption = value;
            }
        }

        /// <summary>
        /// 字段是否可见
        /// </summary>
        public bool FieldVisible
        {
            get
            {
                return m_FieldVisible;
            }
            set
            {
                m_FieldVisible = value;
            }
        }

        /// <summary>
        /// 字段显示宽度
        /// </summary>
        public double DisplayWidth
        {
            get
            {
                return m_DisplayWidth;
            }
            set
            {
                m_DisplayWidth = value;
            }
        }

        /// <summary>
        /// 字段类型
        /// </summary>
        public Type ValueType
        {
            get
            {
                return m_ValueType;
            }
        }
    }
}
