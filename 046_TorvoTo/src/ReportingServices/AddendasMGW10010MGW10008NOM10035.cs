namespace TorvoTo.ReportingServices {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/")]
    public class AddendasMGW10010MGW10008NOM10035 {
        
        private string cLASERIESGOTRABAJOFieldField;
        
        private string cREGISTROIMSSFieldField;
        
        private string fRACCIONRIESGOTRABAJOFieldField;
        
        private string valueFieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cLASERIESGOTRABAJOField {
            get {
                return this.cLASERIESGOTRABAJOFieldField;
            }
            set {
                this.cLASERIESGOTRABAJOFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cREGISTROIMSSField {
            get {
                return this.cREGISTROIMSSFieldField;
            }
            set {
                this.cREGISTROIMSSFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string fRACCIONRIESGOTRABAJOField {
            get {
                return this.fRACCIONRIESGOTRABAJOFieldField;
            }
            set {
                this.fRACCIONRIESGOTRABAJOFieldField = value;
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
