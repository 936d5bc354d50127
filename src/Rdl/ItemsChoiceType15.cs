namespace Rdl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema=false)]
    public enum ItemsChoiceType15 {
        
        /// <remarks/>
        Height,
        
        /// <remarks/>
        Left,
        
        /// <remarks/>
        Sizing,
        
        /// <remarks/>
        Source,
        
        /// <remarks/>
        Top,
        
        /// <remarks/>
        Value,
        
        /// <remarks/>
        Width,
    }
}
