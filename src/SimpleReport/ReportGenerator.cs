/*
 * Turns a report data source and its settings into an RDL report definition and serializes it as
 * XML. WriteXml is the entry point: it calls CreateReport, which sums field widths and row heights
 * into a table size, places the title, table and edge images in points, and adds the body, page
 * footer, data source and data set from the helper methods. Each RDL object is filled as two
 * parallel arrays, with ItemsElementName naming the element for the Items entry at the same index,
 * so both must keep the same length and order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表生成器：由报表数据源和报表设置生成RDL格式的报表定义
    /// </summary>
    internal class ReportGenerator
    {
        //报表数据源
        private ReportSourceAdapter m_SourceAdapter = null;
        //报表设置
        private ReportSettings m_ReportSettings = null;
        //报表标题
        private string m_ReportTitle = string.Empty;
        //报表数据源的连接字符串（数据在呈现时才绑定，故一般为空）
        private string m_ConnectString = string.Empty;

        /// <summary>
        /// 生成报表
        /// </summary>
        /// <param name="SourceAdapter">报表数据源</param>
        /// <param name="CurReportSettings">报表设置</param>
        /// <param name="ReportTitle">报表标题</param>
        /// <param name="ConnectString">报表数据源的连接字符串</param>
        internal ReportGenerator(ReportSourceAdapter SourceAdapter, ReportSettings CurReportSettings, string ReportTitle, string ConnectString)
        {
            this.m_SourceAdapter = SourceAdapter;
            this.m_ReportSettings = CurReportSettings;
            this.m_ReportTitle = ReportTitle;
            this.m_ConnectString = ConnectString;
        }

        /// <summary>
        /// 将RDL格式的报表定义写入流
        /// </summary>
        internal void WriteXml(Stream OutStream)
        {
            // The whole report is built in memory before anything is written, and XmlSerializer
            // leaves the stream open for the caller to close.
            XmlSerializer Serializer = new XmlSerializer(typeof(Rdl.Report));
            Serializer.Serialize(OutStream, this.CreateReport());
        }

        /// <summary>
        /// Lays the body out in points: the top image above the title, the title above the table,
        /// the left and right images beside the table and the bottom image under it; then the
        /// data source, the data set SimpleRDLTable and the page footer.
        /// </summary>
        private Rdl.Report CreateReport()
        {
            ReportTitleSettings Title = this.m_ReportSettings.TitleSettings;
            int TableWidth = 0;
            // The table width is the sum of each field's display width, in field order; two fields
            // of width 100 and 80 give 180.
            foreach (ReportFieldInfo CurField in this.m_SourceAdapter.ReportFieldList)
                TableWidth += Convert.ToInt32(CurField.DisplayWidth);
            // One header, one details and one footer row: with the default heights 20, 18 and 18
            // the table is 56 high. Convert.ToInt32 rounds a fractional sum to the nearest
            // integer, with halves going to even.
            int TableHeight = Convert.ToInt32(this.m_ReportSettings.FixedRowSettings.RowHeight
                + this.m_ReportSettings.DetailsRowSettings.RowHeight + this.m_ReportSettings.TableFooterRowSettings.RowHeight);

            // The title sits under the top image and the table to the right of the left image; an
            // edge with no image has size 0. Example: a top image 40 high, a left image 60 wide
            // and a title height of 30 give TitleTop 40, TableLeft 60 and TableTop 70.
            int TitleTop = this.GetImageSize(EnumImageAlign.Top).Height;
            int TableLeft = this.GetImageSize(EnumImageAlign.Left).Width;
            int TableTop = TitleTop + Convert.ToInt32(Title.Height);
            // The title is as wide as the table. Continuing the example with a 180 by 56 table:
            // the title is (60, 40, 180, 30), the table is (60, 70, 180, 56), and their union (60,
            // 40, 180, 86) has Bottom 126 and Right 240.
            Rectangle TitleBounds = new Rectangle(TableLeft, TitleTop, TableWidth, TableTop - TitleTop);
            Rectangle BodyBounds = Rectangle.Union(TitleBounds, new Rectangle(TableLeft, TableTop, TableWidth, TableHeight));

            List<object> BodyItems = new List<object>();
            BodyItems.Add(this.CreateTextbox("ReportTitle", this.m_ReportTitle, TitleBounds, Title.Font, Title.TextAlign, Title.Padding, Title.BorderStyle));
            BodyItems.Add(new RdlTableGenerator(this.m_SourceAdapter.ReportFieldList, this.m_ReportSettings).CreateTable(new Point(TableLeft, TableTop)));
            foreach (ReportImageItemInfo CurImage in this.m_SourceAdapter.ImageItemList)
            {
                // Each image's position is written back into its item, because CreateImage reads
                // ImageLocation. In the example a right image goes to (240, 70) and a bottom image
                // to (60, 126). An image whose edge matches none of these keeps its old location,
                // and two images on one edge get the same spot.
                if (CurImage.ImageAlign == EnumImageAlign.Top)
                    CurImage.ImageLocation = new Point(TableLeft, 0);
                else if (CurImage.ImageAlign == EnumImageAlign.Left)
                    CurImage.ImageLocation = new Point(0, TableTop);
                else if (CurImage.ImageAlign == EnumImageAlign.Right)
                    CurImage.ImageLocation = new Point(TableLeft + TableWidth, TableTop);
                else if (CurImage.ImageAlign == EnumImageAlign.Bottom)
                    CurImage.ImageLocation = new Point(TableLeft, TableTop + TableHeight);
                BodyItems.Add(this.CreateImage(CurImage));
                // The body grows to cover every image, so BodyBounds.Bottom becomes the body
                // height and BodyBounds.Right the report width.
                BodyBounds = Rectangle.Union(BodyBounds, new Rectangle(CurImage.ImageLocation, CurImage.ImageSize));
            }

            List<object> FooterItems = new List<object>();
            int FooterHeight = 0;
            // Footer textboxes use their item's bounds, left alignment, 2-point padding and no
            // borders. The footer is as tall as the lowest item's bottom edge, or 0 when the
            // settings produce no items.
            foreach (HeaderFooterItemInfo CurItem in this.m_ReportSettings.ReportFooterSettings.GetItemList())
            {
                FooterItems.Add(this.CreateTextbox(CurItem.ItemName, CurItem.ItemValue,
                    new Rectangle(CurItem.ItemLeft, CurItem.ItemTop, CurItem.ItemWidth, CurItem.ItemHeight),
                    CurItem.ItemFont, ContentAlignment.MiddleLeft, new Padding(2), new CellBorderStyle(ReportBorderStyle.None)));
                FooterHeight = Math.Max(FooterHeight, CurItem.ItemTop + CurItem.ItemHeight);
            }

            // An A4 page, 21 by 29.7 cm, with 1 cm margins. The footer also prints on the first
            // and last pages.
            return new Rdl.Report
            {
                ItemsElementName = new Rdl.ItemsChoiceType37[]
                {
                    Rdl.ItemsChoiceType37.DataSources, Rdl.ItemsChoiceType37.DataSets, Rdl.ItemsChoiceType37.Body,
                    Rdl.ItemsChoiceType37.PageFooter, Rdl.ItemsChoiceType37.Width, Rdl.ItemsChoiceType37.PageWidth,
                    Rdl.ItemsChoiceType37.PageHeight, Rdl.ItemsChoiceType37.LeftMargin, Rdl.ItemsChoiceType37.RightMargin,
                    Rdl.ItemsChoiceType37.TopMargin, Rdl.ItemsChoiceType37.BottomMargin
                },
                Items = new object[]
                {
                    this.CreateDataSources(), this.CreateDataSets(),
                    new Rdl.BodyType { Items = new object[] { new Rdl.ReportItemsType { Items = BodyItems.ToArray() }, Pt(BodyBounds.Bottom) } },
                    new Rdl.PageFooterType
                    {
                        ItemsElementName = new Rdl.ItemsChoiceType34[]
                        {
                            Rdl.ItemsChoiceType34.Height, Rdl.ItemsChoiceType34.PrintOnFirstPage,
                            Rdl.ItemsChoiceType34.PrintOnLastPage, Rdl.ItemsChoiceType34.ReportItems
                        },
                        Items = new object[] { Pt(FooterHeight), true, true, new Rdl.ReportItemsType { Items = FooterItems.ToArray() } }
                    },
                    Pt(BodyBounds.Right), "21cm", "29.7cm", "1cm", "1cm", "1cm", "1cm"
                }
            };
        }

        //报表边缘某一边的图片大小（单位pt），该边没有图片时为0
        private Size GetImageSize(EnumImageAlign ImageAlign)
        {
            // Only the first image on the requested edge counts toward the layout.
            foreach (ReportImageItemInfo CurImage in this.m_SourceAdapter.ImageItemList)
            {
                if (CurImage.ImageAlign == ImageAlign)
                    return CurImage.ImageSize;
            }
            return Size.Empty;
        }

        //报表数据源：数据在呈现时以数据集方式绑定
        private Rdl.DataSourcesType CreateDataSources()
        {
            Rdl.ConnectionPropertiesType Connection = new Rdl.ConnectionPropertiesType
            {
                ItemsElementName = new Rdl.ItemsChoiceType[] { Rdl.ItemsChoiceType.DataProvider, Rdl.ItemsChoiceType.ConnectString },
                Items = new object[] { "System.Data.DataSet", this.m_ConnectString }
            };
            // The source is named SimpleRDLDataSource, and the query in CreateDataSets refers to
            // it by that exact string, so the two names must change together.
            return new Rdl.DataSourcesType
            {
                DataSource = new Rdl.DataSourceType[] { new Rdl.DataSourceType { Name = "SimpleRDLDataSource", Items = new object[] { Connection } } }
            };
        }

        //报表数据集SimpleRDLTable，每个报表字段一个字段
        private Rdl.DataSetsType CreateDataSets()
        {
            List<ReportFieldInfo> FieldList = this.m_SourceAdapter.ReportFieldList;
            // One RDL field per report field, in the same order. Each field's name and its single
            // item are the field name, which is also the column name ReportSourceAdapter gives its
            // data table.
            Rdl.FieldType[] Fields = new Rdl.FieldType[FieldList.Count];
            for (int i = 0; i < FieldList.Count; i++)
                Fields[i] = new Rdl.FieldType { Name = FieldList[i].FieldName, Items = new object[] { FieldList[i].FieldName } };

            // The command text is empty; the query only ties the data set to SimpleRDLDataSource.
            Rdl.QueryType Query = new Rdl.QueryType
            {
                ItemsElementName = new Rdl.ItemsChoiceType1[] { Rdl.ItemsChoiceType1.DataSourceName, Rdl.ItemsChoiceType1.CommandText },
                Items = new object[] { "SimpleRDLDataSource", string.Empty }
            };
            return new Rdl.DataSetsType
            {
                DataSet = new Rdl.DataSetType[]
                {
                    new Rdl.DataSetType { Name = "SimpleRDLTable", Items = new object[] { new Rdl.FieldsType { Field = Fields }, Query } }
                }
            };
        }

        //报表中独立放置的文本框（标题、页脚项目）
        private Rdl.TextboxType CreateTextbox(string Name, string Value, Rectangle Bounds, Font TextFont,
            ContentAlignment TextAlign, Padding TextPadding, CellBorderStyle BorderStyle)
        {
            // Each side of the border is written as the string form of that side's value, in the
            // order left, top, right, bottom.
            Rdl.BorderColorStyleWidthType Border = new Rdl.BorderColorStyleWidthType
            {
                ItemsElementName = new Rdl.ItemsChoiceType3[]
                {
                    Rdl.ItemsChoiceType3.Left, Rdl.ItemsChoiceType3.Top, Rdl.ItemsChoiceType3.Right, Rdl.ItemsChoiceType3.Bottom
                },
                Items = new object[]
                {
                    BorderStyle.Left.ToString(), BorderStyle.Top.ToString(), BorderStyle.Right.ToString(), BorderStyle.Bottom.ToString()
                }
            };
            // Horizontal and vertical alignment both come from the one ContentAlignment. Padding
            // and font size are written in points, and decoration, style and weight are taken from
            // the font.
            Rdl.StyleType Style = new Rdl.StyleType
            {
                ItemsElementName = new Rdl.ItemsChoiceType5[]
                {
                    Rdl.ItemsChoiceType5.TextAlign, Rdl.ItemsChoiceType5.VerticalAlign, Rdl.ItemsChoiceType5.TextDecoration,
                    Rdl.ItemsChoiceType5.PaddingLeft, Rdl.ItemsChoiceType5.PaddingTop, Rdl.ItemsChoiceType5.PaddingRight, Rdl.ItemsChoiceType5.PaddingBottom,
                    Rdl.ItemsChoiceType5.FontFamily, Rdl.ItemsChoiceType5.FontSize, Rdl.ItemsChoiceType5.FontStyle,
                    Rdl.ItemsChoiceType5.FontWeight, Rdl.ItemsChoiceType5.BorderStyle
                },
                Items = new object[]
                {
                    SimpleReportUtil.GetTextHorizontalAlignString(TextAlign), SimpleReportUtil.GetTextVerticalAlignString(TextAlign),
                    SimpleReportUtil.GetTextDecorationByFont(TextFont),
                    Pt(TextPadding.Left), Pt(TextPadding.Top), Pt(TextPadding.Right), Pt(TextPadding.Bottom),
                    TextFont.Name, Pt(TextFont.SizeInPoints), SimpleReportUtil.GetFontStyleByFont(TextFont),
                    SimpleReportUtil.GetFontWeightByFont(TextFont), Border
                }
            };
            // CanGrow is true, so the box may grow taller than Bounds to fit its text.
            return new Rdl.TextboxType
            {
                Name = Name,
                ItemsElementName = new Rdl.ItemsChoiceType14[]
                {
                    Rdl.ItemsChoiceType14.Value, Rdl.ItemsChoiceType14.Style, Rdl.ItemsChoiceType14.CanGrow,
                    Rdl.ItemsChoiceType14.Left, Rdl.ItemsChoiceType14.Top, Rdl.ItemsChoiceType14.Width, Rdl.ItemsChoiceType14.Height
                },
                Items = new object[] { Value, Style, true, Pt(Bounds.Left), Pt(Bounds.Top), Pt(Bounds.Width), Pt(Bounds.Height) }
            };
        }

        //报表边缘的图片：外部图片，即图片的临时文件
        private Rdl.ImageType CreateImage(ReportImageItemInfo CurImage)
        {
            // An External image whose value is the temp file name, so that file has to exist when
            // the report is rendered.
            return new Rdl.ImageType
            {
                Name = CurImage.ImageItemName,
                ItemsElementName = new Rdl.ItemsChoiceType15[]
                {
                    Rdl.ItemsChoiceType15.Source, Rdl.ItemsChoiceType15.Value, Rdl.ItemsChoiceType15.Sizing,
                    Rdl.ItemsChoiceType15.Left, Rdl.ItemsChoiceType15.Top, Rdl.ItemsChoiceType15.Width, Rdl.ItemsChoiceType15.Height
                },
                Items = new object[]
                {
                    Rdl.ImageTypeSource.External, CurImage.TempFileName, CurImage.ImageSizeType,
                    Pt(CurImage.ImageLocation.X), Pt(CurImage.ImageLocation.Y), Pt(CurImage.ImageSize.Width), Pt(CurImage.ImageSize.Height)
                }
            };
        }

        //以pt为单位的RDL尺寸
        private static string Pt(double Value)
        {
            // InvariantCulture keeps a dot as the decimal mark under any thread culture, so 10.5
            // becomes "10.5pt"; integer arguments widen to double, so 40 becomes "40pt".
            return Value.ToString(CultureInfo.InvariantCulture) + "pt";
        }
    }
}
