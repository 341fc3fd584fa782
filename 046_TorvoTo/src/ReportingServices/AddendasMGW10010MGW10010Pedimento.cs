namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class AddendasMGW10010MGW10010Pedimento {
        
        private string f_ADUANAFieldField;
        
        private string f_FECHA_PEDIMENTOFieldField;
        
        private string f_PEDIMENTOFieldField;
        
        private string valueFieldField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_ADUANAField {
            get {
                return this.f_ADUANAFieldField;
            }
            set {
                this.f_ADUANAFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_FECHA_PEDIMENTOField {
            get {
                return this.f_FECHA_PEDIMENTOFieldField;
            }
            set {
                this.f_FECHA_PEDIMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string f_PEDIMENTOField {
            get {
                return this.f_PEDIMENTOFieldField;
            }
            set {
                this.f_PEDIMENTOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                this.valueFieldField = value;
            }
        }
    }
}
