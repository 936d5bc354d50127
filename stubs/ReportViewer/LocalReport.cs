// Stand-in for Microsoft's report viewer (not served here, and it does not run under Mono):
// renders a loaded RDL report and its bound data as plain text, whatever the format asked for.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> m_DataSources = new Collection<ReportDataSource>();
        private XmlDocument m_Definition;
        private XmlNamespaceManager m_Ns;

        /// <summary>Whether an image with an external source (a file path) is rendered.</summary>
        public bool EnableExternalImages { get; set; }

        public Collection<ReportDataSource> DataSources
        {
            get { return m_DataSources; }
        }

        public void LoadReportDefinition(Stream report)
        {
            m_Definition = new XmlDocument();
            m_Definition.Load(report);
            m_Ns = new XmlNamespaceManager(m_Definition.NameTable);
            m_Ns.AddNamespace("r", m_Definition.DocumentElement.NamespaceURI);
        }

        /// <summary>Nothing is cached: every rendering reads the definition and the data anew.</summary>
        public void Refresh()
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "text/plain";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            return Encoding.UTF8.GetBytes(RenderText());
        }

        /// <summary>
        /// The body's and the page footer's items in document order: a textbox as its value, an
        /// external image as its path, a table as its header rows, its detail rows once per data
        /// row and its footer rows, one line a row and a tab between cells.
        /// </summary>
        internal string RenderText()
        {
            XmlElement DataSet = (XmlElement)m_Definition.SelectSingleNode("/r:Report/r:DataSets/r:DataSet", m_Ns);
            string DataSetName = DataSet.GetAttribute("Name");
            ReportDataSource Source = null;
            foreach (ReportDataSource ds in m_DataSources)
                if (ds.Name == DataSetName)
                    Source = ds;
            if (Source == null)
                throw new InvalidOperationException(
                    "A data source instance has not been supplied for the data source '" + DataSetName + "'.");

            Dictionary<string, string> DataFields = new Dictionary<string, string>();
            foreach (XmlElement Field in DataSet.SelectNodes("r:Fields/r:Field", m_Ns))
                DataFields[Field.GetAttribute("Name")] = Field.SelectSingleNode("r:DataField", m_Ns).InnerText;

            StringBuilder Text = new StringBuilder();
            foreach (XmlElement Item in m_Definition.SelectNodes(
                "/r:Report/r:Body/r:ReportItems/* | /r:Report/r:PageFooter/r:ReportItems/*", m_Ns))
            {
                if (Item.LocalName == "Textbox")
                    Text.AppendLine(Item.SelectSingleNode("r:Value", m_Ns).InnerText);
                else if (Item.LocalName == "Image" && EnableExternalImages
                    && Item.SelectSingleNode("r:Source", m_Ns).InnerText == "External")
                    Text.AppendLine(Item.SelectSingleNode("r:Value", m_Ns).InnerText);
                else if (Item.LocalName == "Table")
                {
                    WriteRows(Text, Item.SelectNodes("r:Header/r:TableRows/r:TableRow", m_Ns), null, DataFields);
                    foreach (DataRow Row in ((DataTable)Source.Value).Rows)
                        WriteRows(Text, Item.SelectNodes("r:Details/r:TableRows/r:TableRow", m_Ns), Row, DataFields);
                    WriteRows(Text, Item.SelectNodes("r:Footer/r:TableRows/r:TableRow", m_Ns), null, DataFields);
                }
            }
            return Text.ToString();
        }

        private void WriteRows(StringBuilder Text, XmlNodeList TableRows, DataRow Row, Dictionary<string, string> DataFields)
        {
            foreach (XmlElement TableRow in TableRows)
            {
                List<string> Cells = new List<string>();
                foreach (XmlElement Value in TableRow.SelectNodes("r:TableCells/r:TableCell/r:ReportItems/r:Textbox/r:Value", m_Ns))
                {
                    // =Fields!X.Value takes the row's value of field X; any other expression stands as written.
                    Match FieldRef = Regex.Match(Value.InnerText, @"^=Fields!(.+)\.Value$");
                    if (Row != null && FieldRef.Success)
                        Cells.Add(Row[DataFields[FieldRef.Groups[1].Value]].ToString());
                    else
                        Cells.Add(Value.InnerText);
                }
                Text.AppendLine(string.Join("\t", Cells.ToArray()));
            }
        }
    }
}
