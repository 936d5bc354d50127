/*
 * Holds the report-wide settings that ReportGenerator reads: the title, the three kinds of table
 * row and the page footer, each starting from fixed defaults. HeaderFooterSettings builds the
 * footer items from its switches, the maker name and the date each time they are requested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IXVOTEC.MSRP.CommonUI.SimpleReport
{
    using Engine;

    /// <summary>
    /// 报表的设置：标题、表格各行和页脚
    /// </summary>
    internal class ReportSettings
    {
        private ReportTitleSettings m_TitleSettings =
            new ReportTitleSettings(30, new Font(SimpleReportUtil.GetFontByFamily("新宋体", 16), FontStyle.Bold));
        /// <summary>
        /// The header row is 20 high, bold and centered. The details and footer rows are 18 high
        /// and left-aligned, so by default the table is 56 high.
        /// </summary>
        private ReportRowSettings m_FixedRowSettings =
            new ReportRowSettings(20, new Font(SimpleReportUtil.GetFontByFamily("新宋体", 10), FontStyle.Bold), ContentAlignment.MiddleCenter);
        private ReportRowSettings m_DetailsRowSettings =
            new ReportRowSettings(18, SimpleReportUtil.GetFontByFamily("新宋体", 10), ContentAlignment.MiddleLeft);
        private ReportRowSettings m_TableFooterRowSettings =
            new ReportRowSettings(18, SimpleReportUtil.GetFontByFamily("新宋体", 10), ContentAlignment.MiddleLeft);
        /// <summary>
        /// By default the footer shows the maker, with an empty name, and the date.
        /// </summary>
        private HeaderFooterSettings m_ReportFooterSettings = new HeaderFooterSettings(true, string.Empty, true);

        internal ReportTitleSettings TitleSettings
        {
            get { return this.m_TitleSettings; }
        }

        /// <summary>
        /// 固定行（字段标题行）的设置
        /// </summary>
        internal ReportRowSettings FixedRowSettings
        {
            get { return this.m_FixedRowSettings; }
        }

        /// <summary>
        /// 明细行的设置
        /// </summary>
        internal ReportRowSettings DetailsRowSettings
        {
            get { return this.m_DetailsRowSettings; }
        }

        /// <summary>
        /// 表尾行（合计行）的设置
        /// </summary>
        internal ReportRowSettings TableFooterRowSettings
        {
            get { return this.m_TableFooterRowSettings; }
        }

        /// <summary>
        /// 页脚的设置
        /// </summary>
        internal HeaderFooterSettings ReportFooterSettings
        {
            get { return this.m_ReportFooterSettings; }
            // Only the footer settings can be replaced as a whole; the other getters return their
            // objects by reference, so callers share them.
            set { this.m_ReportFooterSettings = value; }
        }
    }

    /// <summary>
    /// 报表页眉或页脚的设置：制表人与制表日期
    /// </summary>
    internal class HeaderFooterSettings
    {
        private bool m_ShowReportMaker = true;
        private string m_ReportMaker = string.Empty;
        private bool m_ShowMakeDate = true;
        private string m_DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// Set when the settings object is created, not when the report is generated, unless
        /// MakeDate is assigned later.
        /// </summary>
        private DateTime m_MakeDate = DateTime.Now;

        internal HeaderFooterSettings(bool ShowReportMaker, string ReportMaker, bool ShowMakeDate)
        {
            this.m_ShowReportMaker = ShowReportMaker;
            this.m_ReportMaker = ReportMaker;
            this.m_ShowMakeDate = ShowMakeDate;
        }

        /// <summary>
        /// 制表日期的格式
        /// </summary>
        internal string DateFormat
        {
            get { return this.m_DateFormat; }
            set { this.m_DateFormat = value; }
        }

        /// <summary>
        /// 制表日期
        /// </summary>
        internal DateTime MakeDate
        {
            get { return this.m_MakeDate; }
            set { this.m_MakeDate = value; }
        }

        /// <summary>
        /// The parts that are switched on, made when asked for, so that the date is written in the
        /// current DateFormat: the maker on the left, the date on the right.
        /// </summary>
        internal List<HeaderFooterItemInfo> GetItemList()
        {
            // Returns a new list on each call; with both switches off it is empty, and
            // ReportGenerator then makes a footer of height 0.
            List<HeaderFooterItemInfo> Ret = new List<HeaderFooterItemInfo>();
            if (this.m_ShowReportMaker)
                Ret.Add(new HeaderFooterItemInfo("ReportMaker", "制表人：" + this.m_ReportMaker, 0, 200, 20));
            if (this.m_ShowMakeDate)
                Ret.Add(new HeaderFooterItemInfo("MakeDate", "制表日期：" + this.m_MakeDate.ToString(this.m_DateFormat), 300, 200, 20));
            return Ret;
        }
    }
}
