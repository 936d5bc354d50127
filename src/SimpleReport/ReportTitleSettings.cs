/*
 * Holds the layout values for a report title: height, font, border, padding and text alignment,
 * each readable and writable through an internal property. A new instance has no border, a padding
 * of 2 on every side and centered text; only the height and font are chosen by the caller.
 */
using System.Windows.Forms;
using System.Drawing;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表标题的基本信息
    /// </summary>
    internal class ReportTitleSettings
    {
        //报表标题的高度
        private double m_Height = 0;
        //报表标题的文字格式
        private Font m_Font = null;
        //单元格的边线样式
        private CellBorderStyle m_BorderStyle = null;
        //单元格内边距
        private Padding m_Padding = new Padding(2);
        //内容的文本位置
        private ContentAlignment m_TextAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Height and font are stored as given, without checks. The border, padding and alignment
        /// are set here to the same defaults the field initializers hold.
        /// </summary>
        internal ReportTitleSettings(double TitleHeight, Font TitleFont)
        {
            this.m_Height = TitleHeight;
            this.m_Font = TitleFont;
            this.m_BorderStyle = new CellBorderStyle(ReportBorderStyle.None);
            this.m_Padding = new Padding(2);
            this.m_TextAlign = ContentAlignment.MiddleCenter;
        }

        internal double Height
        {
            get { return this.m_Height; }
            set { this.m_Height = value; }
        }

        internal Font Font
        {
            get { return this.m_Font; }
            set { this.m_Font = value; }
        }

        internal CellBorderStyle BorderStyle
        {
            get { return this.m_BorderStyle; }
            set { this.m_BorderStyle = value; }
        }

        internal Padding Padding
        {
            get { return this.m_Padding; }
            set { this.m_Padding = value; }
        }

        internal ContentAlignment TextAlign
        {
            get { return m_TextAlign; }
            set { m_TextAlign = value; }
        }
    }
}
