namespace Rdl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema=false)]
    public enum ItemsChoiceType5 {
        
        /// <remarks/>
        BorderStyle,
        
        /// <remarks/>
        FontFamily,
        
        /// <remarks/>
        FontSize,
        
        /// <remarks/>
        FontStyle,
        
        /// <remarks/>
        FontWeight,
        
        /// <remarks/>
        PaddingBottom,
        
        /// <remarks/>
        PaddingLeft,
        
        /// <remarks/>
        PaddingRight,
        
        /// <remarks/>
        PaddingTop,
        
        /// <remarks/>
        TextAlign,
        
        /// <remarks/>
        TextDecoration,
        
        /// <remarks/>
        VerticalAlign,
    }
}
