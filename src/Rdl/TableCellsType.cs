namespace Rdl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")]
    public partial class TableCellsType {
        
        private TableCellType[] tableCellField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TableCell")]
        public TableCellType[] TableCell {
            get {
                return this.tableCellField;
            }
            set {
                this.tableCellField = value;
            }
        }
    }
}
