/*
 * Holds the look of one kind of table row: its height, font, default text alignment, per-field
 * alignment overrides, cell padding and border style. Only the per-field alignment list can change
 * after construction. ReportSettings makes one instance each for the header, details and footer
 * rows, and ReportGenerator adds their heights to size the table.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport.Engine
{
    /// <summary>
    /// 报表表格行（标题行、明细行、表尾行）的设置
    /// </summary>
    internal class ReportRowSettings
    {
        //行高（单位pt）
        private double m_RowHeight = 0;
        //行的文字格式
        private Font m_RowFont = null;
        //行的文本位置
        private ContentAlignment m_RowTextAlign = ContentAlignment.MiddleLeft;
        //各字段的文本位置（按字段名称），优先于行的文本位置
        private SortedList<string, ContentAlignment> m_CellTextAlign = new SortedList<string, ContentAlignment>();
        //单元格内边距
        private Padding m_Padding = new Padding(2);
        //单元格的边线样式
        private CellBorderStyle m_RowBorderStyle = null;

        /// <summary>
        /// Rows start with solid cell borders and 2-point padding.
        /// </summary>
        internal ReportRowSettings(double RowHeight, Font RowFont, ContentAlignment RowTextAlign)
        {
            this.m_RowHeight = RowHeight;
            this.m_RowFont = RowFont;
            this.m_RowTextAlign = RowTextAlign;
            this.m_RowBorderStyle = new CellBorderStyle(ReportBorderStyle.Solid);
        }

        internal double RowHeight
        {
            get { return this.m_RowHeight; }
        }

        internal Font RowFont
        {
            get { return this.m_RowFont; }
        }

        internal ContentAlignment RowTextAlign
        {
            get { return this.m_RowTextAlign; }
        }

        internal SortedList<string, ContentAlignment> CellTextAlign
        {
            get { return this.m_CellTextAlign; }
            // The only member with a setter, so the per-field table can be replaced as a whole;
            // its keys are field names, kept sorted by the SortedList.
            set { this.m_CellTextAlign = value; }
        }

        internal Padding Padding
        {
            // Padding is a struct, so callers get a copy and cannot change this row's padding
            // through the property.
            get { return this.m_Padding; }
        }

        internal CellBorderStyle RowBorderStyle
        {
            get { return this.m_RowBorderStyle; }
        }
    }
}
