namespace TorvoTo.DigitalStorageServices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum AccessibilityType {
        
        PUBLIC,
        
        PRIVATE,
        
        OTHER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/cfd/3")]
    public enum ArrayOfComprobanteImpuestosTrasladoTrasladoImpuesto {
        
        IVA,
        
        IEPS,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/cfd/2")]
    public enum ArrayOfComprobanteImpuestosTrasladoTrasladoImpuesto1 {
        
        IVA,
        
        IEPS,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/cfd/3")]
    public enum ArrayOfComprobanteImpuestosRetencionRetencionImpuesto {
        
        ISR,
        
        IVA,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/cfd/2")]
    public enum ArrayOfComprobanteImpuestosRetencionRetencionImpuesto1 {
        
        ISR,
        
        IVA,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.britevex.com")]
    public enum ArrayOfMetadataDocumentRefDocumentRefAggregationType {
        
        Asc,
        
        Desc,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public enum ActualStatusStatus {
        
        NA,
        
        SinEmitir,
        
        Emitido,
        
        Timbrado,
        
        Cancelado,
        
        Temporal,
        
        Recibido,
        
        PreCancelado,
        
        Aceptado,
        
        Rechazado,
        
        Captcha,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ApplicationType {
        
        COMERCIAL,
        
        CONTABILIDAD,
        
        BANCOS,
        
        OTHER,
        
        NOMINAS,
    }
}
