namespace Rdl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public partial class TableRowsType {
        
        private TableRowType[] tableRowField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TableRow")]
        public TableRowType[] TableRow {
            get {
                return this.tableRowField;
            }
            set {
                this.tableRowField = value;
            }
        }
    }
}
