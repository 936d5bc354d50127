/*
 * Builds the table element of an RDL report definition as a tree of Rdl objects: one column per
 * display field, a caption row that repeats on each page, one detail row bound to dataset fields,
 * and a footer row whose first cell shows a row count. CreateTable is the only entry point. It
 * walks the stored field list once per section, so column i, header cell i, detail cell i and
 * footer cell i all come from the same field. Row styles come from the ReportSettings held by the
 * instance, and header and detail cells can also take per-field alignment overrides. Every Rdl
 * object pairs its Items array with its ItemsElementName array index by index, so the two arrays
 * must keep the same length and order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    using Engine;

    /// <summary>
    /// 生成报表中RDL的表格
    /// </summary>
    internal class RdlTableGenerator
    {
        //显示的字段信息
        private List<ReportFieldInfo> m_DisplayFieldInfoList;
        //报表设置
        private ReportSettings m_ReportSettings = null;

        /// <summary>
        /// 生成MSRP报表中RDL的表格
        /// </summary>
        /// <param name="DisplayFieldInfoList">报表字段列表</param>
        public RdlTableGenerator(List<ReportFieldInfo> DisplayFieldInfoList)
        {
            // The list is kept by reference, so fields added to or removed from it before
            // CreateTable is called still change the generated table.
            this.m_DisplayFieldInfoList = DisplayFieldInfoList;
            // Without explicit settings, the header, detail and footer rows use whatever a new
            // ReportSettings holds.
            this.m_ReportSettings = new ReportSettings();
        }

        /// <summary>
        /// 生成MSRP报表中RDL的表格
        /// </summary>
        /// <param name="DisplayFieldInfoList">报表字段列表</param>
        /// <param name="CurReportSettings">报表设置</param>
        public RdlTableGenerator(List<ReportFieldInfo> DisplayFieldInfoList, ReportSettings CurReportSettings)
        {
            this.m_DisplayFieldInfoList = DisplayFieldInfoList;
            // CurReportSettings must not be null: CreateTable reads its FixedRowSettings,
            // DetailsRowSettings and TableFooterRowSettings and would throw otherwise.
            this.m_ReportSettings = CurReportSettings;
        }

        /// <summary>
        /// 创建一个表格
        /// </summary>
        /// <param name="TableLocation">表格的顶部左侧点</param>
        public Rdl.TableType CreateTable(Point TableLocation)
        {
            // Each element name tags the object at the same index of Items, so TableColumns goes
            // with the column list and Left, Top and Width go with the three size strings.
            // Example: TableLocation (10, 20) gives Left "10pt" and Top "20pt". The name stays
            // "Table1" and the width stays "21cm" whatever widths the fields add up to.
            Rdl.TableType item = new Rdl.TableType
            {
                Name = "Table1",
                ItemsElementName = new Rdl.ItemsChoiceType21[] 
                { 
                    Rdl.ItemsChoiceType21.TableColumns, 
                    Rdl.ItemsChoiceType21.Header, 
                    Rdl.ItemsChoiceType21.Details, 
                    Rdl.ItemsChoiceType21.Footer, 
                    Rdl.ItemsChoiceType21.Left, 
                    Rdl.ItemsChoiceType21.Top, 
                    Rdl.ItemsChoiceType21.Width 
                },
                Items = new object[]
                {
                    this.CreateTableColumns(), 
                    this.CreateHeader(this.m_ReportSettings.FixedRowSettings), 
                    this.CreateDetails(this.m_ReportSettings.DetailsRowSettings), 
                    this.CreateTableFooter(this.m_ReportSettings.TableFooterRowSettings), 
                    TableLocation.X.ToString() + "pt", 
                    TableLocation.Y.ToString() + "pt", 
                    "21cm"                               
                }
            };

            return item;
        }

        #region 生成表格表头

        /// <summary>
        /// 生成表头
        /// </summary>
        /// <param name="FixedRowSettings">固定表格行设置</param>
        private Rdl.HeaderType CreateHeader(ReportRowSettings FixedRowSettings)
        {
            // RepeatOnNewPage is set to true, so the caption row is printed again at the top of
            // every page the table spans.
            Rdl.HeaderType item = new Rdl.HeaderType
            {
                ItemsElementName = new Rdl.ItemsChoiceType20[] { Rdl.ItemsChoiceType20.TableRows, Rdl.ItemsChoiceType20.RepeatOnNewPage },
                Items = new object[] { this.CreateFixedRows(FixedRowSettings), true }
            };

            return item;
        }

        /// <summary>
        /// 创建多个固定表格行
        /// </summary>
        private Rdl.TableRowsType CreateFixedRows(ReportRowSettings FixedRowSettings)
        {
            // The header holds exactly one row.
            Rdl.TableRowsType item = new Rdl.TableRowsType { TableRow = new Rdl.TableRowType[] { this.CreateFixedRow(FixedRowSettings) } };
            return item;
        }

        /// <summary>
        /// 创建一个固定表格行
        /// </summary>
        private Rdl.TableRowType CreateFixedRow(ReportRowSettings FixedRowSettings)
        {
            // A row's Items are the cell list followed by its height in points; for example, a row
            // height of 20 gives "20pt".
            Rdl.TableRowType item = new Rdl.TableRowType
            {
                Items = new object[] { this.CreateFixedRowCells(FixedRowSettings), FixedRowSettings.RowHeight.ToString() + "pt" }
            };

            return item;
        }

        /// <summary>
        /// 创建固定表格中的单元格列表
        /// </summary>
        private Rdl.TableCellsType CreateFixedRowCells(ReportRowSettings FixedRowSettings)
        {
            // The loop makes one cell per display field, in list order, matching the column array
            // built by CreateTableColumns. An empty field list gives a row with no cells.
            Rdl.TableCellsType item = new Rdl.TableCellsType();
            item.TableCell = new Rdl.TableCellType[this.m_DisplayFieldInfoList.Count];
            for (int i = 0; i < this.m_DisplayFieldInfoList.Count; i++)
            {
                ReportFieldInfo fieldInfo = this.m_DisplayFieldInfoList[i];
                item.TableCell[i] = CreateFixedRowCell(FixedRowSettings, fieldInfo.FieldName, fieldInfo.FieldCaption);
            }

            return item;
        }

        /// <summary>
        /// 创建固定表格中的单元格
        /// </summary>
        private Rdl.TableCellType CreateFixedRowCell(ReportRowSettings FixedRowSettings, string fieldName, string fieldCaption)
        {
            Rdl.TableCellType item = new Rdl.TableCellType
            {
                Items = new object[] { this.CreateFixedRowCellReportItems(FixedRowSettings, fieldName, fieldCaption) }
            };

            return item;
        }

        /// <summary>
        /// 创建固定表格中的文本框集
        /// </summary>
        private Rdl.ReportItemsType CreateFixedRowCellReportItems(ReportRowSettings FixedRowSettings, string fieldName, string fieldCaption)
        {
            Rdl.ReportItemsType item = new Rdl.ReportItemsType();
            item.Items = new object[] { this.CreateFixedRowCellTextbox(FixedRowSettings, fieldName, fieldCaption) };

            return item;
        }

        /// <summary>
        /// 创建固定表格中的文本框
        /// </summary>
        private Rdl.TextboxType CreateFixedRowCellTextbox(ReportRowSettings FixedRowSettings, string fieldName, string fieldCaption)
        {
            // The "TableFixed_" prefix keeps this header textbox's name apart from the detail
            // textbox, which uses the bare field name, and from the footer textbox. The value is
            // the field caption as plain text, and CanGrow set to true lets the cell grow taller
            // when the caption wraps.
            Rdl.TextboxType item = new Rdl.TextboxType
            {
                Name = "TableFixed_" + fieldName,
                ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow },
                Items = new object[] { fieldCaption, this.CreateFixedRowCellTextboxStyle(FixedRowSettings, fieldName), true }
            };

            return item;
        }

        /// <summary>
        /// 创建字段单元格文本框的样式
        /// </summary>
        private Rdl.StyleType CreateFixedRowCellTextboxStyle(ReportRowSettings FixedRowSettings, string fieldName)
        {
            // Font weight, decoration and style all come from the single row font, so bold,
            // underline and italic apply to the whole header row.
            string fontWeight = SimpleReportUtil.GetFontWeightByFont(FixedRowSettings.RowFont);
            string textDecoration = SimpleReportUtil.GetTextDecorationByFont(FixedRowSettings.RowFont);
            string fontStyle = SimpleReportUtil.GetFontStyleByFont(FixedRowSettings.RowFont);

            ContentAlignment textAlign;
            // A per-field entry in CellTextAlign wins over the row-wide RowTextAlign. Example: if
            // CellTextAlign holds MiddleRight for field "Amount", that header cell is
            // right-aligned while the other header cells use RowTextAlign.
            if (FixedRowSettings.CellTextAlign.ContainsKey(fieldName))
                textAlign = FixedRowSettings.CellTextAlign[fieldName];
            else
                textAlign = FixedRowSettings.RowTextAlign;

            // One ContentAlignment value carries both axes, so it is split into a horizontal RDL
            // string and a vertical one.
            string textHorizontalAlign = SimpleReportUtil.GetTextHorizontalAlignString(textAlign);
            string textVerticalAlign = SimpleReportUtil.GetTextVerticalAlignString(textAlign);

            // Twelve element names pair index by index with twelve values. Padding sides are
            // written in points. The font size uses the invariant culture, so 10.5 always becomes
            // "10.5pt" with a decimal point.
            Rdl.StyleType item = new Rdl.StyleType
            {
                ItemsElementName = new Rdl.ItemsChoiceType5[] 
                {
                    Rdl.ItemsChoiceType5.TextAlign, Rdl.ItemsChoiceType5.VerticalAlign, Rdl.ItemsChoiceType5.TextDecoration, 
                    Rdl.ItemsChoiceType5.PaddingLeft, Rdl.ItemsChoiceType5.PaddingTop,Rdl.ItemsChoiceType5.PaddingRight,Rdl.ItemsChoiceType5.PaddingBottom, 
                    Rdl.ItemsChoiceType5.FontFamily, Rdl.ItemsChoiceType5.FontSize, Rdl.ItemsChoiceType5.FontStyle,
                    Rdl.ItemsChoiceType5.FontWeight,Rdl.ItemsChoiceType5.BorderStyle
                },
                Items = new object[]
                { 
                    textHorizontalAlign, textVerticalAlign, textDecoration, 
                    FixedRowSettings.Padding.Left.ToString() + "pt", FixedRowSettings.Padding.Top.ToString() + "pt", FixedRowSettings.Padding.Right.ToString() + "pt", FixedRowSettings.Padding.Bottom.ToString() + "pt", 
                    FixedRowSettings.RowFont.Name, FixedRowSettings.RowFont.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt", fontStyle,
                    fontWeight,this.CreateCellBorderStyle(FixedRowSettings.RowBorderStyle)
                }
            };
            return item;
        }

        #endregion

        #region 生成表格明细

        /// <summary>
        /// 生成表格明细
        /// </summary>
        /// <param name="DetailsRowsSettings">明细行设置</param>
        private Rdl.DetailsType CreateDetails(ReportRowSettings DetailsRowsSettings)
        {
            // The details section holds exactly one row, which the report repeats once per dataset
            // record.
            Rdl.DetailsType item = new Rdl.DetailsType { Items = new object[] { this.CreateDetailsRows(DetailsRowsSettings) } };

            return item;
        }

        /// <summary>
        /// 创建多个明细行
        /// </summary>
        /// <param name="DetailRowSettings">明细行设置</param>
        private Rdl.TableRowsType CreateDetailsRows(ReportRowSettings DetailRowSettings)
        {
            Rdl.TableRowsType item = new Rdl.TableRowsType { TableRow = new Rdl.TableRowType[] { this.CreateDetailsRow(DetailRowSettings) } };

            return item;
        }

        /// <summary>
        /// 创建一个明细行
        /// </summary>
        /// <param name="DetailRowSettings">明细行设置</param>
        private Rdl.TableRowType CreateDetailsRow(ReportRowSettings DetailRowSettings)
        {
            // The layout matches the header row: the cell list first, then the height in points.
            Rdl.TableRowType item = new Rdl.TableRowType
            {
                Items = new object[] { this.CreateDetailsRowCells(DetailRowSettings), DetailRowSettings.RowHeight.ToString() + "pt" }
            };

            return item;
        }

        /// <summary>
        /// 创建单个明细行内的多个单元格
        /// </summary>
        /// <param name="DetailRowSettings">明细行设置</param>
        private Rdl.TableCellsType CreateDetailsRowCells(ReportRowSettings DetailRowSettings)
        {
            Rdl.TableCellsType item = new Rdl.TableCellsType();
            // Cells follow the field list order, so each detail cell lines up under its header
            // caption and its column width.
            item.TableCell = new Rdl.TableCellType[this.m_DisplayFieldInfoList.Count];
            for (int i = 0; i < this.m_DisplayFieldInfoList.Count; i++)
            {
                item.TableCell[i] = this.CreateDetailsRowCell(DetailRowSettings,m_DisplayFieldInfoList[i].FieldName);
            }

            return item;
        }

        /// <summary>
        /// 创建一个字段单元格
        /// </summary>
        /// <param name="DetailRowSettings">明细行设置</param>
        private Rdl.TableCellType CreateDetailsRowCell(ReportRowSettings DetailRowSettings, string fieldName)
        {
            Rdl.TableCellType item = new Rdl.TableCellType
            {
                Items = new object[] { this.CreateDetailsRowCellReportItems(DetailRowSettings, fieldName) }
            };

            return item;
        }

        /// <summary>
        /// 创建一个报表条目集
        /// </summary>
        /// <param name="DetailRowSettings">明细行设置</param>
        private Rdl.ReportItemsType CreateDetailsRowCellReportItems(ReportRowSettings DetailRowSettings, string fieldName)
        {
            Rdl.ReportItemsType item = new Rdl.ReportItemsType();
            item.Items = new object[] { this.CreateDetailsRowCellTextbox(DetailRowSettings, fieldName) };

            return item;
        }

        /// <summary>
        /// 创建一个字段单元格文本框
        /// </summary>
        private Rdl.TextboxType CreateDetailsRowCellTextbox(ReportRowSettings DetailRowSettings, string fieldName)
        {
            // The value is an RDL field expression built from the field name. Example: field
            // "Price" gives "=Fields!Price.Value", so the name must match a dataset field. The
            // textbox itself is named after the field.
            Rdl.TextboxType item = new Rdl.TextboxType
            {
                Name = fieldName,
                Items = new object[] { "=Fields!" + fieldName + ".Value", this.CreateDetailsRowCellTextboxStyle(DetailRowSettings, fieldName), true },
                ItemsElementName = new Rdl.ItemsChoiceType14[] { Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow }
            };

            return item;
        }

        /// <summary>
        /// 创建单元格文本框的样式
        /// </summary>
        private Rdl.StyleType CreateDetailsRowCellTextboxStyle(ReportRowSettings DetailRowSettings, string fieldName)
        {
            string fontWeight = SimpleReportUtil.GetFontWeightByFont(DetailRowSettings.RowFont);

            string textDecoration = SimpleReportUtil.GetTextDecorationByFont(DetailRowSettings.RowFont);
            string fontStyle = SimpleReportUtil.GetFontStyleByFont(DetailRowSettings.RowFont);

            ContentAlignment textAlign;
            // As in the header, a CellTextAlign entry for this field overrides RowTextAlign. The
            // detail settings keep their own dictionary, separate from the header's.
            if (DetailRowSettings.CellTextAlign.ContainsKey(fieldName))
                textAlign = DetailRowSettings.CellTextAlign[fieldName];
            else
                textAlign = DetailRowSettings.RowTextAlign;

            string textHorizontalAlign = SimpleReportUtil.GetTextHorizontalAlignString(textAlign);
            string textVerticalAlign = SimpleReportUtil.GetTextVerticalAlignString(textAlign);

            // This style is built exactly like the header style; only the settings object differs,
            // so the two lists mirror each other entry for entry.
            Rdl.StyleType item = new Rdl.StyleType
            {
                ItemsElementName = new Rdl.ItemsChoiceType5[] 
                {
                    Rdl.ItemsChoiceType5.TextAlign, Rdl.ItemsChoiceType5.VerticalAlign, Rdl.ItemsChoiceType5.TextDecoration, 
                    Rdl.ItemsChoiceType5.PaddingLeft, Rdl.ItemsChoiceType5.PaddingTop,Rdl.ItemsChoiceType5.PaddingRight,Rdl.ItemsChoiceType5.PaddingBottom, 
                    Rdl.ItemsChoiceType5.FontFamily, Rdl.ItemsChoiceType5.FontSize, Rdl.ItemsChoiceType5.FontStyle,
                    Rdl.ItemsChoiceType5.FontWeight,Rdl.ItemsChoiceType5.BorderStyle
                },
                Items = new object[]
                { 
                    textHorizontalAlign, textVerticalAlign, textDecoration, 
                    DetailRowSettings.Padding.Left.ToString() + "pt", DetailRowSettings.Padding.Top.ToString() + "pt", DetailRowSettings.Padding.Right.ToString() + "pt", DetailRowSettings.Padding.Bottom.ToString() + "pt", 
                    DetailRowSettings.RowFont.Name, DetailRowSettings.RowFont.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt",fontStyle,
                    fontWeight,
                    this.CreateCellBorderStyle(DetailRowSettings.RowBorderStyle)
                }
            };
            return item;
        }

        /// <summary>
        /// 创建单元格边线设置
        /// </summary>
        private Rdl.BorderColorStyleWidthType CreateCellBorderStyle(CellBorderStyle cellBorderStyle)
        {
            // Each side's value is turned into text with ToString, and the four strings are tagged
            // Left, Top, Right and Bottom in that order. If a side holds an enum value, its member
            // name is what gets written.
            Rdl.BorderColorStyleWidthType item = new Rdl.BorderColorStyleWidthType
            {
                ItemsElementName = new Rdl.ItemsChoiceType3[] 
                { 
                    Rdl.ItemsChoiceType3.Left, 
                    Rdl.ItemsChoiceType3.Top, 
                    Rdl.ItemsChoiceType3.Right, 
                    Rdl.ItemsChoiceType3.Bottom 
                },
                Items = new object[]
                { 
                    cellBorderStyle.Left.ToString(), 
                    cellBorderStyle.Top.ToString(), 
                    cellBorderStyle.Right.ToString(), 
                    cellBorderStyle.Bottom.ToString() 
                }
            };

            return item;
        }

        #endregion

        #region 列宽设置

        /// <summary>
        /// 创建单元格列宽定义
        /// </summary>
        private Rdl.TableColumnsType CreateTableColumns()
        {
            Rdl.TableColumnsType item = new Rdl.TableColumnsType();
            // The column count equals the field list count, the same count used for every row's
            // cells, which keeps the table grid rectangular.
            item.TableColumn = new Rdl.TableColumnType[this.m_DisplayFieldInfoList.Count];
            for (int i = 0; i < this.m_DisplayFieldInfoList.Count; i++)
            {
                // DisplayWidth is passed straight through and treated as a width in points.
                item.TableColumn[i] = this.CreateTableColumn(this.m_DisplayFieldInfoList[i].DisplayWidth);
            }

            return item;
        }

        /// <summary>
        /// 创建单息单元格列宽
        /// </summary>
        private Rdl.TableColumnType CreateTableColumn(double FieldWidthPoint)
        {
            // DisplayWidth is taken as points. Example: 72.5 gives "72.5pt", with a point in any
            // culture, as RDL sizes need.
            Rdl.TableColumnType item = new Rdl.TableColumnType { Items = new object[] { FieldWidthPoint.ToString(CultureInfo.InvariantCulture) + "pt" } };

            return item;
        }

        #endregion

        #region 创建表格页脚

        /// <summary>
        /// 创建表格页脚
        /// </summary>
        private Rdl.FooterType CreateTableFooter(ReportRowSettings TableFooterSettings)
        {
            // The footer holds exactly one row, styled by TableFooterRowSettings.
            Rdl.FooterType item = new Rdl.FooterType { Items = new object[] { this.CreateTableFooterRows(TableFooterSettings) } };

            return item;
        }

        /// <summary>
        /// 创建表格页脚中的记录行
        /// </summary>
        private Rdl.TableRowsType CreateTableFooterRows(ReportRowSettings TableFooterSettings)
        {
            Rdl.TableRowsType item = new Rdl.TableRowsType { TableRow = new Rdl.TableRowType[] { this.CreateTableFooterRow(TableFooterSettings) } };

            return item;
        }

        /// <summary>
        /// 创建表格页脚中的记录行
        /// </summary>
        private Rdl.TableRowType CreateTableFooterRow(ReportRowSettings TableFooterSettings)
        {
            // Items holds the row height in points and the list of footer cells.
            Rdl.TableRowType item = new Rdl.TableRowType
            {
                Items = new object[] { TableFooterSettings.RowHeight.ToString() + "pt", this.CreateTableFooterRowCells(TableFooterSettings) }
            };

            return item;
        }

        /// <summary>
        /// 创建表格页脚记录行中的每一个单元格
        /// </summary>
        private Rdl.TableCellsType CreateTableFooterRowCells(ReportRowSettings TableFooterSettings)
        {
            Rdl.TableCellsType item = new Rdl.TableCellsType();
            // The loop makes one footer cell per field. With an empty field list the loop body
            // never runs, so the first-field lookup in the textbox builder is never reached.
            item.TableCell = new Rdl.TableCellType[this.m_DisplayFieldInfoList.Count];
            for (int i = 0; i < this.m_DisplayFieldInfoList.Count; i++)
            {
                item.TableCell[i] = this.CreateTableFooterRowCell(TableFooterSettings, this.m_DisplayFieldInfoList[i].FieldName);
            }

            return item;
        }

        /// <summary>
        /// 创建表格页脚记录行中的每一个单元格
        /// </summary>
        private Rdl.TableCellType CreateTableFooterRowCell(ReportRowSettings TableFooterSettings, string fieldName)
        {
            Rdl.TableCellType item = new Rdl.TableCellType
            {
                Items = new object[] { this.CreateTableFooterRowCellReportItems(TableFooterSettings, fieldName) }
            };

            return item;
        }

        /// <summary>
        /// 创建表格页脚记录行单元格中的报表文本框集合
        /// </summary>
        private Rdl.ReportItemsType CreateTableFooterRowCellReportItems(ReportRowSettings TableFooterSettings, string fieldName)
        {
            Rdl.ReportItemsType item = new Rdl.ReportItemsType();
            item.Items = new object[] { this.CreateTableFooterRowCellTextbox(TableFooterSettings, fieldName) };

            return item;
        }

        /// <summary>
        /// 创建表格页脚记录行单元格中的报表文本框集合
        /// </summary>
        private Rdl.TextboxType CreateTableFooterRowCellTextbox(ReportRowSettings TableFooterSettings, string fieldName)
        {
            Rdl.TextboxType item = new Rdl.TextboxType();
            // The "TableFooter_" prefix keeps this name distinct from the header and detail
            // textboxes of the same field.
            item.Name = "TableFooter_" + fieldName;
            // Only a cell whose field name equals the first display field's name gets the count
            // expression; all other cells stay empty. If a later field has that same name, it gets
            // the count as well.
            if (fieldName == this.m_DisplayFieldInfoList[0].FieldName)
            {
                // The value joins a fixed caption with CountRows(), the number of detail rows.
                // This textbox also gets an explicit "1cm" Height, which is why a fourth element
                // name is listed below.
                item.Items = new object[] { "=\"合计\" & CountRows()", this.CreateFooterRowCellTextboxStyle(TableFooterSettings), true, "1cm" };
                item.ItemsElementName = new Rdl.ItemsChoiceType14[]
                {
                    Rdl.ItemsChoiceType14.Value,  Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow, Rdl.ItemsChoiceType14.Height
                };
            }
            else
            {
                // The other cells carry an empty value but the same style, so borders and padding
                // stay uniform across the footer.
                item.Items = new object[] { string.Empty, this.CreateFooterRowCellTextboxStyle(TableFooterSettings), true };
                item.ItemsElementName = new Rdl.ItemsChoiceType14[]
                {
                    Rdl.ItemsChoiceType14.Value,  Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow
                };
            }

            return item;
        }

        /// <summary>
        /// 创建表格页脚记录行字段单元格文本框的样式
        /// </summary>
        private Rdl.StyleType CreateFooterRowCellTextboxStyle(ReportRowSettings RowSettings)
        {
            // Footer cells use only RowTextAlign and never consult CellTextAlign, so per-field
            // alignment does not reach the footer.
            string textHorizontalAlign = SimpleReportUtil.GetTextHorizontalAlignString(RowSettings.RowTextAlign);
            string textVerticalAlign = SimpleReportUtil.GetTextVerticalAlignString(RowSettings.RowTextAlign);
            string fontWeight = SimpleReportUtil.GetFontWeightByFont(RowSettings.RowFont);
            string textDecoration = SimpleReportUtil.GetTextDecorationByFont(RowSettings.RowFont);
            string fontStyle = SimpleReportUtil.GetFontStyleByFont(RowSettings.RowFont);

            // Here FontWeight comes before FontSize in both arrays. Order matters only in that
            // each element name must sit at the same index as its value.
            Rdl.StyleType item = new Rdl.StyleType
            {
                ItemsElementName = new Rdl.ItemsChoiceType5[] 
                {
                    Rdl.ItemsChoiceType5.TextAlign, Rdl.ItemsChoiceType5.VerticalAlign, Rdl.ItemsChoiceType5.TextDecoration, 
                    Rdl.ItemsChoiceType5.PaddingLeft, Rdl.ItemsChoiceType5.PaddingTop,Rdl.ItemsChoiceType5.PaddingRight,Rdl.ItemsChoiceType5.PaddingBottom, 
                    Rdl.ItemsChoiceType5.FontFamily, Rdl.ItemsChoiceType5.FontWeight,Rdl.ItemsChoiceType5.FontSize, Rdl.ItemsChoiceType5.FontStyle,
                    Rdl.ItemsChoiceType5.BorderStyle
                },
                Items = new object[]
                { 
                    textHorizontalAlign, textVerticalAlign, textDecoration, 
                    RowSettings.Padding.Left.ToString() + "pt", RowSettings.Padding.Top.ToString() + "pt", RowSettings.Padding.Right.ToString() + "pt", RowSettings.Padding.Bottom.ToString() + "pt", 
                    RowSettings.RowFont.Name,fontWeight, RowSettings.RowFont.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt",fontStyle,
                    this.CreateCellBorderStyle(RowSettings.RowBorderStyle)
                }
            };
            return item;
        }

        #endregion
    }
}
