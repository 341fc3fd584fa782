namespace TorvoTo.FiscalDocStyleService
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DoctoDigitalStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int processStatusField;
        
        private int documentStatusField;
        
        private string operationNumField;
        
        private string xmlAcknowledgmentGuidField;
        
        private string pdfAcknowledgmentGuidField;
        
        private int acknowledgmentStatusField;
        
        private string codeErrorField;
        
        private string descriptionErrorField;
        
        private string tipoErrorField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ProcessStatus {
            get {
                return this.processStatusField;
            }
            set {
                this.processStatusField = value;
                this.RaisePropertyChanged("ProcessStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int DocumentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
                this.RaisePropertyChanged("DocumentStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string OperationNum {
            get {
                return this.operationNumField;
            }
            set {
                this.operationNumField = value;
                this.RaisePropertyChanged("OperationNum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string XmlAcknowledgmentGuid {
            get {
                return this.xmlAcknowledgmentGuidField;
            }
            set {
                this.xmlAcknowledgmentGuidField = value;
                this.RaisePropertyChanged("XmlAcknowledgmentGuid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PdfAcknowledgmentGuid {
            get {
                return this.pdfAcknowledgmentGuidField;
            }
            set {
                this.pdfAcknowledgmentGuidField = value;
                this.RaisePropertyChanged("PdfAcknowledgmentGuid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int AcknowledgmentStatus {
            get {
                return this.acknowledgmentStatusField;
            }
            set {
                this.acknowledgmentStatusField = value;
                this.RaisePropertyChanged("AcknowledgmentStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CodeError {
            get {
                return this.codeErrorField;
            }
            set {
                this.codeErrorField = value;
                this.RaisePropertyChanged("CodeError");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DescriptionError {
            get {
                return this.descriptionErrorField;
            }
            set {
                this.descriptionErrorField = value;
                this.RaisePropertyChanged("DescriptionError");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string TipoError {
            get {
                return this.tipoErrorField;
            }
            set {
                this.tipoErrorField = value;
                this.RaisePropertyChanged("TipoError");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
