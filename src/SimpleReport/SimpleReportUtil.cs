/*
 * Converts a System.Drawing font and a ContentAlignment into the strings that RDL style elements
 * take, and builds a font from a family name with a sans-serif fallback. The methods share no
 * state, so they can be called in any order.
 */
using System;
using System.Drawing;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表公用函数：字体、对齐方式与RDL样式值之间的转换
    /// </summary>
    internal class SimpleReportUtil
    {
        /// <summary>
        /// 按字体名称取得字体，系统中没有该字体时使用无衬线字体
        /// </summary>
        /// <param name="FamilyName">字体名称</param>
        /// <param name="FontSize">字号（单位pt）</param>
        internal static Font GetFontByFamily(string FamilyName, float FontSize)
        {
            try
            {
                // A family name that is not installed makes the FontFamily constructor throw
                // ArgumentException. The catch then retries with the generic sans-serif family at
                // the same size.
                return new Font(new FontFamily(FamilyName), FontSize);
            }
            catch (ArgumentException)
            {
                return new Font(FontFamily.GenericSansSerif, FontSize);
            }
        }

        /// <summary>
        /// 字体的粗细（RDL的FontWeight）
        /// </summary>
        internal static string GetFontWeightByFont(Font CurFont)
        {
            return CurFont.Bold ? "Bold" : "Normal";
        }

        /// <summary>
        /// 字体的修饰线（RDL的TextDecoration）
        /// </summary>
        internal static string GetTextDecorationByFont(Font CurFont)
        {
            // Underline is tested first, so a font that is both underlined and struck out comes
            // out as Underline only.
            if (CurFont.Underline)
                return "Underline";
            if (CurFont.Strikeout)
                return "LineThrough";
            return "None";
        }

        /// <summary>
        /// 字体的样式（RDL的FontStyle）
        /// </summary>
        internal static string GetFontStyleByFont(Font CurFont)
        {
            return CurFont.Italic ? "Italic" : "Normal";
        }

        /// <summary>
        /// 水平对齐方式（RDL的TextAlign）
        /// </summary>
        internal static string GetTextHorizontalAlignString(ContentAlignment TextAlign)
        {
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    return "Left";
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return "Center";
                // Every value not listed above lands here, including the three Right alignments. A
                // combined or undefined enum value also comes out as Right.
                default:
                    return "Right";
            }
        }

        /// <summary>
        /// 垂直对齐方式（RDL的VerticalAlign）
        /// </summary>
        internal static string GetTextVerticalAlignString(ContentAlignment TextAlign)
        {
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return "Top";
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    return "Middle";
                // Every value not listed above lands here, including the three Bottom alignments.
                // A combined or undefined enum value also comes out as Bottom.
                default:
                    return "Bottom";
            }
        }
    }
}
