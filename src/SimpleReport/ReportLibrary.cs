/*
 * Holds the plain settings and items that a generated report is built from: header and footer
 * items placed in points, cell border styles, image items, and the side and export-format choices.
 * ReportBorderStyle keeps its two styles as shared instances, so code can compare them by
 * reference, and its text is what goes into the report definition. Each ReportImageItemInfo writes
 * its picture to a file under the application's Temp folder as soon as it is built. It keeps that
 * file's path together with the item name, size and sizing mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    /// <summary>
    /// 报表页眉或页脚的单项目
    /// </summary>
    internal class HeaderFooterItemInfo
    {
        private string m_ItemName = string.Empty;  //子项目名称
        private string m_ItemValue = string.Empty;  //子项目值
        private int m_ItemLeft = 0;  //子项目左部坐标（单位pt）
        private int m_ItemWidth = 0;  //子项目宽度（单位pt）
        /// <summary>
        /// Keeps 8 when the five-argument constructor is used, because that constructor does not
        /// set the top.
        /// </summary>
        private int m_ItemTop = 8;  //子项目顶部坐标（单位pt）
        private int m_ItemHeight = 0; //子项目高度（单位pt）
        /// <summary>
        /// Field initializers run before either constructor body, so an item built with the
        /// five-argument constructor keeps this font, while the seven-argument one replaces it.
        /// </summary>
        private Font m_ItemFont = SimpleReportUtil.GetFontByFamily("新宋体", 10);  //子项目字体

        //构造函数
        internal HeaderFooterItemInfo(string ItemName, string ItemValue, int ItemLeft, int ItemWidth, int ItemTop, int ItemHeight, Font ItemFont)
        {
            m_ItemName = ItemName;
            m_ItemValue = ItemValue;
            m_ItemLeft = ItemLeft;
            m_ItemWidth = ItemWidth;
            m_ItemTop = ItemTop;
            m_ItemHeight = ItemHeight;
            m_ItemFont = ItemFont;
        }
        //构造函数
        internal HeaderFooterItemInfo(string ItemName, string ItemValue, int ItemLeft, int ItemWidth, int ItemHeight)
        {
            m_ItemName = ItemName;
            m_ItemValue = ItemValue;
            m_ItemLeft = ItemLeft;
            m_ItemWidth = ItemWidth;
            m_ItemHeight = ItemHeight;
        }


        /// <summary>
        /// 子项目名称
        /// </summary>
        public string ItemName
        {
            get { return m_ItemName; }
            set { m_ItemName = value; }
        }
        /// <summary>
        /// 子项目值
        /// </summary>
        public string ItemValue
        {
            get { return m_ItemValue; }
            set { m_ItemValue = value; }
        }
        /// <summary>
        /// 子项目左部坐标（单位pt）
        /// </summary>
        public int ItemLeft
        {
            get { return m_ItemLeft; }
            set { m_ItemLeft = value; }
        }
        /// <summary>
        /// 子项目宽度（单位pt）
        /// </summary>
        public int ItemWidth
        {
            get { return m_ItemWidth; }
            set { m_ItemWidth = value; }
        }
        /// <summary>
        /// 子项目顶部坐标（单位pt）
        /// </summary>
        public int ItemTop
        {
            get { return m_ItemTop; }
            set { m_ItemTop = value; }
        }
        /// <summary>
        /// 子项目高度（单位pt）
        /// </summary>
        public int ItemHeight
        {
            get { return m_ItemHeight; }
            set { m_ItemHeight = value; }
        }
        /// <summary>
        /// 子项目字体
        /// </summary>
        public Font ItemFont
        {
            get { return m_ItemFont; }
            set { m_ItemFont = value; }
        }
    }
    /// <summary>
    /// 报表单元格边框样式设置
    /// </summary>
    public class CellBorderStyle
    {
        /// <summary>
        /// Stays null when the four sides differ, so a null here means each side carries its own
        /// style.
        /// </summary>
        public ReportBorderStyle Default = null;
        public ReportBorderStyle Left = null;
        public ReportBorderStyle Top = null;
        public ReportBorderStyle Right = null;
        public ReportBorderStyle Bottom = null;

        public CellBorderStyle(ReportBorderStyle DefaultBorderStyle)
        {
            Default = DefaultBorderStyle;
            Left = Top = Right = Bottom = DefaultBorderStyle;
        }
        public CellBorderStyle(ReportBorderStyle LeftStyle, ReportBorderStyle TopStyle, ReportBorderStyle RightStyle, ReportBorderStyle BottomStyle)
        {
            Left = LeftStyle;
            Top = TopStyle;
            Right = RightStyle;
            Bottom = BottomStyle;
            // ReportBorderStyle does not override ==, so these are reference checks; since None
            // and Solid are the only instances, the same instance means the same style. E.g.
            // (Solid, Solid, Solid, Solid) sets Default to Solid, while (Solid, None, Solid,
            // Solid) leaves it null.
            if ((Left == Right && Left == Top) && Right == Bottom)
                Default = Left;
        }
    }
    /// <summary>
    /// 报表单元格的边线样式，ToString得到RDL中的边线样式名
    /// </summary>
    public class ReportBorderStyle
    {
        /// <summary>
        /// The constructor is private, so these two fields are the only instances there can be,
        /// each holding its style's RDL name.
        /// </summary>
        public static readonly ReportBorderStyle None = new ReportBorderStyle("None");
        public static readonly ReportBorderStyle Solid = new ReportBorderStyle("Solid");

        private string m_StyleName;

        private ReportBorderStyle(string StyleName)
        {
            m_StyleName = StyleName;
        }

        public override string ToString()
        {
            return m_StyleName;
        }
    }
    /// <summary>
    /// 图片在报表中的位置：报表的某一边，或None（由坐标确定）
    /// </summary>
    internal enum EnumImageAlign
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }
    /// <summary>
    /// 报表导出的文件格式
    /// </summary>
    internal enum EnumReportExportType
    {
        Xls,
        Pdf,
        Jpeg
    }
    /// <summary>
    /// 报表图片项目
    /// </summary>
    internal class ReportImageItemInfo
    {
        private Image m_ImageValue = null;  //图片内容
        private string m_ImageItemName = string.Empty;  //图片项目名
        private EnumImageAlign m_ImageAlign = EnumImageAlign.None;  //图片显示方式
        private Point m_ImageLocation = Point.Empty;  //图片显示坐标（单位pt）
        private Size m_ImageSize = Size.Empty;   //图片显示大小（单位pt）
        private Rdl.ImageTypeSizing m_ImageSizeType = Rdl.ImageTypeSizing.AutoSize;   //图片显示大小类型
        private string m_TempFileName = string.Empty;  //图片临时文件的全文件名
        private ImageFormat m_ImageFormat = ImageFormat.Jpeg;  //临时文件的图片格式

        internal ReportImageItemInfo(Image SourceImage, EnumImageAlign ImageAlign)
        {
            m_ImageValue = SourceImage;
            m_ImageAlign = ImageAlign;
            // The name depends only on the side, so a second image on the same side gets the same
            // name and writes over the same temp file.
            m_ImageItemName = "Image_" + ImageAlign.ToString();
            // Converts the pixel size to points by 72/100; e.g. a 200 x 150 pixel image becomes
            // 144 x 108 pt. Convert.ToInt32 rounds to the nearest whole number, with halves going
            // to the even one.
            int ImageWidth = Convert.ToInt32(m_ImageValue.Width*0.72);
            int ImageHeight = Convert.ToInt32(m_ImageValue.Height*0.72);
            m_ImageSize = new Size(ImageWidth, ImageHeight);
            m_ImageSizeType = Rdl.ImageTypeSizing.AutoSize;
            m_TempFileName = SaveImageToTempFile();
        }
        internal ReportImageItemInfo(Image SourceImage, Point ImageLocation, Size ImageSize)
        {
            m_ImageValue = SourceImage;
            // The place is part of the name, so each image placed this way has its own item and
            // temp file, e.g. Image_None_100_0.
            m_ImageItemName = "Image_" + EnumImageAlign.None.ToString() + "_" + ImageLocation.X + "_" + ImageLocation.Y;
            m_ImageLocation = ImageLocation;
            m_ImageSize = ImageSize;
            // Fit is chosen here because the caller gives the size the image must fill.
            m_ImageSizeType = Rdl.ImageTypeSizing.Fit;
            m_TempFileName = SaveImageToTempFile();
        }
        internal Image ImageValue
        {
            get { return m_ImageValue; }
        }
        internal string ImageItemName
        {
            get { return m_ImageItemName; }
        }
        internal EnumImageAlign ImageAlign
        {
            get { return m_ImageAlign; }
            set { m_ImageAlign = value; }
        }
        internal Point ImageLocation
        {
            get { return m_ImageLocation; }
            set { m_ImageLocation = value; }
        }
        internal Size ImageSize
        {
            get { return m_ImageSize; }
            set
            {
                m_ImageSize = value;
                // Assigning a size switches sizing to Fit, also for an item placed by side, so the
                // image is drawn at this size rather than its own.
                m_ImageSizeType = Rdl.ImageTypeSizing.Fit;
            }
        }
        internal Rdl.ImageTypeSizing ImageSizeType
        {
            get { return m_ImageSizeType; }
        }
        internal string TempFileName
        {
            get { return m_TempFileName; }
        }

        /// <summary>
        /// Saves the image under the item's name, e.g. Image_Left.Jpeg in the Temp folder under the
        /// application's base directory, and returns the full path. Any failure, such as a folder
        /// that cannot be created or a file that cannot be written, yields an empty string instead
        /// of an exception.
        /// </summary>
        private string SaveImageToTempFile()
        {
            try
            {
                string TempPath = AppDomain.CurrentDomain.BaseDirectory + @"Temp\";
                if (!Directory.Exists(TempPath))
                    Directory.CreateDirectory(TempPath);
                string TempFullFileName = TempPath + m_ImageItemName + "." + m_ImageFormat.ToString();
                // An older file of the same name is deleted first, so the image written now
                // replaces it.
                if (File.Exists(TempFullFileName))
                    File.Delete(TempFullFileName);

                m_ImageValue.Save(TempFullFileName, m_ImageFormat);

                return TempFullFileName;
            }
            catch(System.Exception)
            {
                return string.Empty;
            }
        }
    }
}
