namespace Rdl {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition", IncludeInSchema=false)]
    public enum ItemsChoiceType37 {
        
        /// <remarks/>
        Body,
        
        /// <remarks/>
        BottomMargin,
        
        /// <remarks/>
        DataSets,
        
        /// <remarks/>
        DataSources,
        
        /// <remarks/>
        LeftMargin,
        
        /// <remarks/>
        PageFooter,
        
        /// <remarks/>
        PageHeight,
        
        /// <remarks/>
        PageWidth,
        
        /// <remarks/>
        RightMargin,
        
        /// <remarks/>
        TopMargin,
        
        /// <remarks/>
        Width,
    }
}
