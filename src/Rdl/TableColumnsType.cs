namespace Rdl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public partial class TableColumnsType {
        
        private TableColumnType[] tableColumnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TableColumn")]
        public TableColumnType[] TableColumn {
            get {
                return this.tableColumnField;
            }
            set {
                this.tableColumnField = value;
            }
        }
    }
}
