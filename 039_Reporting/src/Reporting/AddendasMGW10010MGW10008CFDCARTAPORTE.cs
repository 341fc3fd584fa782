#pragma warning disable 1591

    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/XMLSchema.xsd")]
    public class AddendasMGW10010MGW10008CFDCARTAPORTE {
        
        public string vIAENTRADASALIDAField;
        
        public string vIAENTRADASALIDADESCField;
        
        public string tRANSPORTEINTERNACIONALField;
        
        public string eNTRADASALIDAMERCANCIAField;
        
        public string tOTALDISTRECField;
        
        public string pROPIETARIORFCField;
        
        public string pROPIETARIONOMBREField;
        
        public string pROPIETARIOIDTRIBUTARIOField;
        
        public string pROPIETARIORESIDENCIAFISCALField;
        
        public string pROPIETARIORESIDENCIAFISCALDESCField;
        
        public string dOMICILIOPROPIETARIOCALLEField;
        
        public string dOMICILIOPROPIETARIONUMEROEXTField;
        
        public string dOMICILIOPROPIETARIONUMEROINTField;
        
        public string dOMICILIOPROPIETARIOCOLONIAField;
        
        public string dOMICILIOPROPIETARIOLOCALIDADField;
        
        public string dOMICILIOPROPIETARIOREFERENCIAField;
        
        public string dOMICILIOPROPIETARIOMUNICIPIOField;
        
        public string dOMICILIOPROPIETARIOESTADOField;
        
        public string dOMICILIOPROPIETARIOPAISField;
        
        public string dOMICILIOPROPIETARIOPAISDESCField;
        
        public string dOMICILIOPROPIETARIOCODIGOPOSTALField;
        
        public string aRRENDATARIORFCField;
        
        public string aRRENDATARIONOMBREField;
        
        public string aRRENDATARIOIDTRIBUTARIOField;
        
        public string aRRENDATARIORESIDENCIAFISCALField;
        
        public string aRRENDATARIORESIDENCIAFISCALDESCField;
        
        public string dOMICILIOARRENDATARIOCALLEField;
        
        public string dOMICILIOARRENDATARIONUMEROEXTField;
        
        public string dOMICILIOARRENDATARIONUMEROINTField;
        
        public string dOMICILIOARRENDATARIOCOLONIAField;
        
        public string dOMICILIOARRENDATARIOLOCALIDADField;
        
        public string dOMICILIOARRENDATARIOREFERENCIAField;
        
        public string dOMICILIOARRENDATARIOMUNICIPIOField;
        
        public string dOMICILIOARRENDATARIOESTADOField;
        
        public string dOMICILIOARRENDATARIOPAISField;
        
        public string dOMICILIOARRENDATARIOPAISDESCField;
        
        public string dOMICILIOARRENDATARIOCODIGOPOSTALField;
        
        public string nOTIFICADORFCField;
        
        public string nOTIFICADONOMBREField;
        
        public string nOTIFICADOIDTRIBUTARIOField;
        
        public string nOTIFICADORESIDENCIAFISCALField;
        
        public string nOTIFICADORESIDENCIAFISCALDESCField;
        
        public string dOMICILIONOTIFICADOCALLEField;
        
        public string dOMICILIONOTIFICADONUMEROEXTField;
        
        public string dOMICILIONOTIFICADONUMEROINTField;
        
        public string dOMICILIONOTIFICADOCOLONIAField;
        
        public string dOMICILIONOTIFICADOLOCALIDADField;
        
        public string dOMICILIONOTIFICADOREFERENCIAField;
        
        public string dOMICILIONOTIFICADOMUNICIPIOField;
        
        public string dOMICILIONOTIFICADOESTADOField;
        
        public string dOMICILIONOTIFICADOPAISField;
        
        public string dOMICILIONOTIFICADOPAISDESCField;
        
        public string dOMICILIONOTIFICADOCODIGOPOSTALField;
        
        public string iDORIGENField;
        
        public string rFCREMITENTEField;
        
        public string nOMBREREMITENTEField;
        
        public string iDTRIBUTARIOREMITENTEField;
        
        public string fECHAHORASALIDAField;
        
        public string dOMICILIOORIGENCALLEField;
        
        public string dOMICILIOORIGENNOEXTERIORField;
        
        public string dOMICILIOORIGENNOINTERIORField;
        
        public string dOMICILIOORIGENCOLONIAField;
        
        public string dOMICILIOORIGENLOCALIDADField;
        
        public string dOMICILIOORIGENREFERENCIAField;
        
        public string dOMICILIOORIGENMUNICIPIOField;
        
        public string dOMICILIOORIGENESTADOField;
        
        public string dOMICILIOORIGENPAISField;
        
        public string rESIDENCIAFISCALORIGENField;
        
        public string rESIDENCIAFISCALORIGENDESCField;
        
        public string dOMICILIOORIGENCODIGOPOSTALField;
        
        public string iDDESTINOField;
        
        public string rFCDESTINATARIOField;
        
        public string nOMBREDESTINATARIOField;
        
        public string iDTRIBUTARIODESTINATARIOField;
        
        public string rESIDENCIAFISCALDESTINATARIOField;
        
        public string rESIDENCIAFISCALDESTINATARIODESCField;
        
        public string fECHAHORALLEGADAField;
        
        public string dOMICILIODESTINOCALLEField;
        
        public string dOMICILIODESTINONUMEROEXTField;
        
        public string dOMICILIODESTINONUMEROINTField;
        
        public string dOMICILIODESTINOCOLONIAField;
        
        public string dOMICILIODESTINOLOCALIDADField;
        
        public string dOMICILIODESTINOREFERENCIAField;
        
        public string dOMICILIODESTINOMUNICIPIOField;
        
        public string dOMICILIODESTINOESTADOField;
        
        public string dOMICILIODESTINOCODIGOPOSTALField;
        
        public string dOMICILIODESTINOPAISField;
        
        public string oPERADORRFCField;
        
        public string oPERADORLICENCIAField;
        
        public string oPERADORNOMBREField;
        
        public string oPERADORIDTRIBUTARIOField;
        
        public string oPERADORRESIDENCIAFISCALField;
        
        public string oPERADORRESIDENCIAFISCALDESCField;
        
        public string dOMICILIOOPERADORCALLEField;
        
        public string dOMICILIOOPERADORNUMEROEXTField;
        
        public string dOMICILIOOPERADORNUMEROINTField;
        
        public string dOMICILIOOPERADORCOLONIAField;
        
        public string dOMICILIOOPERADORLOCALIDADField;
        
        public string dOMICILIOOPERADORREFERENCIAField;
        
        public string dOMICILIOOPERADORMUNICIPIOField;
        
        public string dOMICILIOOPERADORESTADOField;
        
        public string dOMICILIOOPERADORPAISField;
        
        public string dOMICILIOOPERADORPAISDESCField;
        
        public string dOMICILIOOPERADORCODIGOPOSTALField;
        
        public string mERCANCIASCVESBIENESTRANSPORTADOSField;
        
        public string mERCANCIASCVESBIENESTRANSPORTADOSDESCField;
        
        public string mERCANCIASCVESTCCField;
        
        public string mERCANCIASCVESTCCDESCField;
        
        public string mERCANCIASDESCRIPCIONField;
        
        public string mERCANCIASCANTIDADField;
        
        public string mERCANCIASCLAVEUNIDADField;
        
        public string mERCANCIASCLAVEUNIDADDESCField;
        
        public string mERCANCIASDESCRIPCIONUNIDADField;
        
        public string mERCANCIASDIMENSIONESField;
        
        public string mERCANCIASMATERIALPELIGROSOField;
        
        public string mERCANCIASCVEMATERIALPELIGROSOField;
        
        public string mERCANCIASCVEMATERIALPELIGROSODESCField;
        
        public string mERCANCIASEMBALAJEField;
        
        public string mERCANCIASEMBALAJEDESCField;
        
        public string mERCANCIASPESOField;
        
        public string mERCANCIASVALORField;
        
        public string mERCANCIASMONEDAField;
        
        public string mERCANCIASMONEDADESCField;
        
        public string mERCANCIASFRACCIONARANCELARIAField;
        
        public string mERCANCIASUUIDCOMERCIOEXTERIORField;
        
        public string aUTOTRANSPORTEPERMISOSCTField;
        
        public string aUTOTRANSPORTEPERMISOSCTDESCField;
        
        public string aUTOTRANSPORTENUMEROPOLIZASEGUROField;
        
        public string aUTOTRANSPORTENUMEROPERMISOSCTField;
        
        public string aUTOTRANSPORTENOMBREASEGURADORAField;
        
        public string aUTOTRANSPORTECONFIGURACIONVEHICULARField;
        
        public string aUTOTRANSPORTECONFIGURACIONVEHICULARDESCField;
        
        public string aUTOTRANSPORTEPLACASTRANSPORTEField;
        
        public string aUTOTRANSPORTEMODELOTRANSPORTEField;
        
        public string aUTOTRANSPORTETIPOREMOLQUEField;
        
        public string aUTOTRANSPORTETIPOREMOLQUEDESCField;
        
        public string aUTOTRANSPORTEPLACAREMOLQUEField;
        
        public string pAISORIGENDESTINOField;
        
        public string pAISORIGENDESTINODESCField;
        
        public string tIPOUBICACIONField;
        
        public string rFCREMITENTEDESTINATARIOField;
        
        public string nOMBREREMITENTEDESTINATARIOField;
        
        public string nUMREGIDTRIBField;
        
        public string rESIDENCIAFISCALField;
        
        public string fECHAHORASALIDALLEGADAField;
        
        public string cALLEField;
        
        public string nUMEROEXTERIORField;
        
        public string nUMEROINTERIORField;
        
        public string cOLONIAField;
        
        public string lOCALIDADField;
        
        public string rEFERENCIAField;
        
        public string mUNICIPIOField;
        
        public string eSTADOField;
        
        public string eSTADODESCField;
        
        public string pAISField;
        
        public string pAISDESCField;
        
        public string cODIGOPOSTALField;
        
        public string aUTOTRANSPORTEASEGURARESPCIVILField;
        
        public string aUTOTRANSPORTEPOLIZARESPCIVILField;
        
        public string aUTOTRANSPORTEASEGURAMEDAMBIENTEField;
        
        public string aUTOTRANSPORTEPOLIZAMEDAMBIENTEField;
        
        public string aUTOTRANSPORTEASEGURACARGAField;
        
        public string aUTOTRANSPORTEPOLIZACARGAField;
        
        public string aUTOTRANSPORTEPRIMASEGUROField;
        
        public string aUTOTRANSPORTEPESOBRUTOVEHICULARField;
        
        public string mERCANCIASPESOBRUTOTOTALField;
        
        public string mERCANCIASUNIDADPESOField;
        
        public string mERCANCIASUNIDADPESODESCField;
        
        public string mERCANCIASNUMTOTALMERCANCIASField;
        
        public string mERCANCIASPEDIMENTOSField;
        
        public string mERCANCIASNUMEROGUIAIDENTIFICACIONField;
        
        public string mERCANCIASDESCRIPGUIAIDENTIFICACIONField;
        
        public string mERCANCIASPESOGUIAIDENTIFICACIONField;
        
        public string fIGURATRANSPORTETIPOFIGURAField;
        
        public string fIGURATRANSPORTETIPOFIGURADESCField;
        
        public string fIGURATRANSPORTERFCFIGURAField;
        
        public string fIGURATRANSPORTENUMLICENCIAField;
        
        public string fIGURATRANSPORTENOMBREFIGURAField;
        
        public string fIGURATRANSPORTENUMREGIDTRIBFIGURAField;
        
        public string fIGURATRANSPORTERESIDENCIAFISCALFIGURAField;
        
        public string fIGURATRANSPORTERESIDENCIAFISCALFIGURADESCField;
        
        public string fIGURATRANSPORTEPARTETRANSPORTEField;
        
        public string fIGURATRANSPORTEPARTETRANSPORTEDESCField;
        
        public string fIGURATRANSPORTECALLEField;
        
        public string fIGURATRANSPORTENUMEROEXTERIORField;
        
        public string fIGURATRANSPORTENUMEROINTERIORField;
        
        public string fIGURATRANSPORTECOLONIAField;
        
        public string fIGURATRANSPORTELOCALIDADField;
        
        public string fIGURATRANSPORTEREFERENCIAField;
        
        public string fIGURATRANSPORTEMUNICIPIOField;
        
        public string fIGURATRANSPORTEESTADOField;
        
        public string fIGURATRANSPORTEESTADODESCField;
        
        public string fIGURATRANSPORTEPAISField;
        
        public string fIGURATRANSPORTEPAISDESCField;
        
        public string fIGURATRANSPORTECODIGOPOSTALField;
        
        public string rESIDENCIAFISCALDESCField;
        
        public string tRANSPORTEMARITIMOPERMISOSCTField;
        
        public string tRANSPORTEMARITIMOPERMISOSCTDESCField;
        
        public string tRANSPORTEMARITIMONUMPERMISOSCTField;
        
        public string tRANSPORTEMARITIMOTIPOEMBARCACIONField;
        
        public string tRANSPORTEMARITIMOTIPOEMBARCACIONDESCField;
        
        public string tRANSPORTEMARITIMOMATRICULAField;
        
        public string tRANSPORTEMARITIMONUMEROOMIField;
        
        public string tRANSPORTEMARITIMONACIONALIDADEMBARCField;
        
        public string tRANSPORTEMARITIMONACIONALIDADEMBARCDESCField;
        
        public string tRANSPORTEMARITIMOUNIDADESARQBRUTOField;
        
        public string tRANSPORTEMARITIMOTIPOCARGAField;
        
        public string tRANSPORTEMARITIMOTIPOCARGADESCField;
        
        public string tRANSPORTEMARITIMONUMCERTITCField;
        
        public string tRANSPORTEMARITIMONOMBREAGENTENAVIEROField;
        
        public string tRANSPORTEMARITIMONUMAUTORIZACIONNAVIEROField;
        
        public string tRANSPORTEMARITIMOMATRICULACONTENEDORField;
        
        public string tRANSPORTEMARITIMOTIPOCONTENEDORField;
        
        public string tRANSPORTEMARITIMOTIPOCONTENEDORDESCField;
        
        public string tRANSPORTEMARITIMONUMPRECINTOField;
        
        public string tRANSPORTEMARITIMOIDCCPRELACIONADOField;
        
        public string tRANSPORTEMARITIMOPLACAVMCCPField;
        
        public string tRANSPORTEMARITIMOFECHACERTIFICACIONCCPField;
        
        public string tRANSPORTEMARITIMOSUBTIPOREMCCPField;
        
        public string tRANSPORTEMARITIMOSUBTIPOREMCCPDESCField;
        
        public string tRANSPORTEMARITIMOPLACACCPField;
        
        public string tRANSPORTEAEREOPERMSCTField;
        
        public string tRANSPORTEAEREOPERMSCTDESCField;
        
        public string tRANSPORTEAEREONUMPERMISOSCTField;
        
        public string tRANSPORTEAEREOMATRICULAAERONAVEField;
        
        public string tRANSPORTEAEREONUMEROGUIAField;
        
        public string tRANSPORTEAEREOCODIGOTRANSPORTISTAField;
        
        public string tRANSPORTEAEREOCODIGOTRANSPORTISTADESCField;
        
        public string tRANSPORTEAEREONOMBREASEGField;
        
        public string tRANSPORTEAEREONUMPOLIZASEGUROField;
        
        public string tRANSPORTEAEREOLUGARCONTRATOField;
        
        public string tRANSPORTEAEREORFCEMBARCADORField;
        
        public string tRANSPORTEAEREONUMREGIDTRIBEMBARCField;
        
        public string tRANSPORTEAEREORESIDENCIAFISCALEMBARCField;
        
        public string tRANSPORTEAEREORESIDENCIAFISCALEMBARCDESCField;
        
        public string tRANSPORTEAEREONOMBREEMBARCADORField;
        
        public string tRANSPORTEFERROVIARIOTIPOSERVICIOField;
        
        public string tRANSPORTEFERROVIARIOTIPOSERVICIODESCField;
        
        public string tRANSPORTEFERROVIARIOTIPOTRAFICOField;
        
        public string tRANSPORTEFERROVIARIOTIPOTRAFICODESCField;
        
        public string tRANSPORTEFERROVIARIOTIPODERECHOPASOField;
        
        public string tRANSPORTEFERROVIARIOTIPODERECHOPASODESCField;
        
        public string tRANSPORTEFERROVIARIOKILOMETRAJEPAGADOField;
        
        public string tRANSPORTEFERROVIARIOTIPOCARROField;
        
        public string tRANSPORTEFERROVIARIOTIPOCARRODESCField;
        
        public string tRANSPORTEFERROVIARIOMATRICULACARROField;
        
        public string tRANSPORTEFERROVIARIOGUIACARROField;
        
        public string tRANSPORTEFERROVIARIOTONELADASNETASCARROField;
        
        public string tRANSPORTEFERROVIARIOTIPOCONTENEDORField;
        
        public string tRANSPORTEFERROVIARIOTIPOCONTENEDORDESCField;
        
        public string tRANSPORTEFERROVIARIOPESOCONTENEDORVACIOField;
        
        public string tRANSPORTEFERROVIARIOPESONETOMERCANCIAField;
        
        public string tRANSPORTEFERROVIARIONOMBREASEGField;
        
        public string tRANSPORTEFERROVIARIONUMPOLIZASEGUROField;
        
        public string cCP_QRField;
        
        public string mERCANCIASPESONETOTOTALField;
        
        public string mERCANCIASCARGOPORTASACIONField;
        
        public string mERCANCIASRECOLECCIONDEVOLUCIONField;
        
        public string mERCANCIASSECTORCOFEPRISField;
        
        public string mERCANCIASSECTORCOFEPRISDESCField;
        
        public string mERCANCIASNOMBREINGREDIENTEACTIVOField;
        
        public string mERCANCIASNOMQUIMICOField;
        
        public string mERCANCIASDENOMINACIONGENERICAPRODField;
        
        public string mERCANCIASDENOMINACIONDISTINTIVAPRODField;
        
        public string mERCANCIASFABRICANTEField;
        
        public string mERCANCIASFECHACADUCIDADField;
        
        public string mERCANCIASLOTEMEDICAMENTOField;
        
        public string mERCANCIASFORMAFARMACEUTICAField;
        
        public string mERCANCIASFORMAFARMACEUTICADESCField;
        
        public string mERCANCIASCONDICIONESESPTRANSPField;
        
        public string mERCANCIASCONDICIONESESPTRANSPDESCField;
        
        public string mERCANCIASREGISTROSANITARIOFOLIOAUTORIZACIONField;
        
        public string mERCANCIASPERMISOIMPORTACIONField;
        
        public string mERCANCIASFOLIOIMPOVUCEMField;
        
        public string mERCANCIASNUMCASField;
        
        public string mERCANCIASRAZONSOCIALEMPIMPField;
        
        public string mERCANCIASNUMREGSANPLAGCOFEPRISField;
        
        public string mERCANCIASDATOSFABRICANTEField;
        
        public string mERCANCIASDATOSFORMULADORField;
        
        public string mERCANCIASDATOSMAQUILADORField;
        
        public string mERCANCIASUSOAUTORIZADOField;
        
        public string mERCANCIASFRACCIONARANCELARIADESCField;
        
        public string mERCANCIASTIPOMATERIAField;
        
        public string mERCANCIASTIPOMATERIADESCField;
        
        public string mERCANCIASDESCRIPCIONMATERIAField;
        
        public string dOCUMENTACIONADUANERATIPODOCUMENTOField;
        
        public string dOCUMENTACIONADUANERATIPODOCUMENTODESCField;
        
        public string dOCUMENTACIONADUANERANUMPEDIMENTOField;
        
        public string dOCUMENTACIONADUANERAIDENTDOCADUANEROField;
        
        public string dOCUMENTACIONADUANERARFCIMPOField;
        
        public string vERSIONCCPField;
        
        public string iDCCPField;
        
        public string rEGIMENADUANEROField;
        
        public string rEGIMENADUANERODESCField;
        
        public string rEGISTROISTMOField;
        
        public string uBICACIONPOLOORIGENField;
        
        public string uBICACIONPOLOORIGENDESCField;
        
        public string uBICACIONPOLODESTINOField;
        
        public string uBICACIONPOLODESTINODESCField;
        
        public string iDUBICACIONField;
        
        public string nUMESTACIONField;
        
        public string nUMESTACIONDESCField;
        
        public string nOMBREESTACIONField;
        
        public string nAVEGACIONTRAFICOField;
        
        public string tIPOESTACIONField;
        
        public string tIPOESTACIONDESCField;
        
        public string dISTANCIARECORRIDAField;
        
        public string mERCANCIASUNIDADPESOMERCField;
        
        public string mERCANCIASUNIDADPESOMERCDESCField;
        
        public string mERCANCIASPESOBRUTOField;
        
        public string mERCANCIASPESONETOField;
        
        public string mERCANCIASPESOTARAField;
        
        public string mERCANCIASNUMPIEZASField;
        
        public string tRANSPORTEMARITIMONOMBREASEGField;
        
        public string tRANSPORTEMARITIMONUMPOLIZASEGUROField;
        
        public string tRANSPORTEMARITIMOANIOEMBARCACIONField;
        
        public string tRANSPORTEMARITIMONOMBREEMBARCField;
        
        public string tRANSPORTEMARITIMOESLORAField;
        
        public string tRANSPORTEMARITIMOMANGAField;
        
        public string tRANSPORTEMARITIMOCALADOField;
        
        public string tRANSPORTEMARITIMOPUNTALField;
        
        public string tRANSPORTEMARITIMOLINEANAVIERAField;
        
        public string tRANSPORTEMARITIMONUMVIAJEField;
        
        public string tRANSPORTEMARITIMONUMCONOCEMBARCField;
        
        public string tRANSPORTEMARITIMOPERMISOTEMPNAVEGACIONField;
        
        public string cANTIDADTRANSPORTACANTIDADField;
        
        public string cANTIDADTRANSPORTAIDORIGENField;
        
        public string cANTIDADTRANSPORTAIDDESTINOField;
        
        public string cANTIDADTRANSPORTACVESTRANSPORTEField;
        
        public string cANTIDADTRANSPORTACVESTRANSPORTEDESCField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VIAENTRADASALIDADESC {
            get {
                return this.vIAENTRADASALIDADESCField;
            }
            set {
                this.vIAENTRADASALIDADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VIAENTRADASALIDA {
            get {
                return this.vIAENTRADASALIDAField;
            }
            set {
                this.vIAENTRADASALIDAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEINTERNACIONAL {
            get {
                return this.tRANSPORTEINTERNACIONALField;
            }
            set {
                this.tRANSPORTEINTERNACIONALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ENTRADASALIDAMERCANCIA {
            get {
                return this.eNTRADASALIDAMERCANCIAField;
            }
            set {
                this.eNTRADASALIDAMERCANCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TOTALDISTREC {
            get {
                return this.tOTALDISTRECField;
            }
            set {
                this.tOTALDISTRECField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PROPIETARIORFC {
            get {
                return this.pROPIETARIORFCField;
            }
            set {
                this.pROPIETARIORFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PROPIETARIONOMBRE {
            get {
                return this.pROPIETARIONOMBREField;
            }
            set {
                this.pROPIETARIONOMBREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PROPIETARIOIDTRIBUTARIO {
            get {
                return this.pROPIETARIOIDTRIBUTARIOField;
            }
            set {
                this.pROPIETARIOIDTRIBUTARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PROPIETARIORESIDENCIAFISCAL {
            get {
                return this.pROPIETARIORESIDENCIAFISCALField;
            }
            set {
                this.pROPIETARIORESIDENCIAFISCALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PROPIETARIORESIDENCIAFISCALDESC {
            get {
                return this.pROPIETARIORESIDENCIAFISCALDESCField;
            }
            set {
                this.pROPIETARIORESIDENCIAFISCALDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOCALLE {
            get {
                return this.dOMICILIOPROPIETARIOCALLEField;
            }
            set {
                this.dOMICILIOPROPIETARIOCALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIONUMEROEXT {
            get {
                return this.dOMICILIOPROPIETARIONUMEROEXTField;
            }
            set {
                this.dOMICILIOPROPIETARIONUMEROEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIONUMEROINT {
            get {
                return this.dOMICILIOPROPIETARIONUMEROINTField;
            }
            set {
                this.dOMICILIOPROPIETARIONUMEROINTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOCOLONIA {
            get {
                return this.dOMICILIOPROPIETARIOCOLONIAField;
            }
            set {
                this.dOMICILIOPROPIETARIOCOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOLOCALIDAD {
            get {
                return this.dOMICILIOPROPIETARIOLOCALIDADField;
            }
            set {
                this.dOMICILIOPROPIETARIOLOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOREFERENCIA {
            get {
                return this.dOMICILIOPROPIETARIOREFERENCIAField;
            }
            set {
                this.dOMICILIOPROPIETARIOREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOMUNICIPIO {
            get {
                return this.dOMICILIOPROPIETARIOMUNICIPIOField;
            }
            set {
                this.dOMICILIOPROPIETARIOMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOESTADO {
            get {
                return this.dOMICILIOPROPIETARIOESTADOField;
            }
            set {
                this.dOMICILIOPROPIETARIOESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOPAIS {
            get {
                return this.dOMICILIOPROPIETARIOPAISField;
            }
            set {
                this.dOMICILIOPROPIETARIOPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOPAISDESC {
            get {
                return this.dOMICILIOPROPIETARIOPAISDESCField;
            }
            set {
                this.dOMICILIOPROPIETARIOPAISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOPROPIETARIOCODIGOPOSTAL {
            get {
                return this.dOMICILIOPROPIETARIOCODIGOPOSTALField;
            }
            set {
                this.dOMICILIOPROPIETARIOCODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ARRENDATARIORFC {
            get {
                return this.aRRENDATARIORFCField;
            }
            set {
                this.aRRENDATARIORFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ARRENDATARIONOMBRE {
            get {
                return this.aRRENDATARIONOMBREField;
            }
            set {
                this.aRRENDATARIONOMBREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ARRENDATARIOIDTRIBUTARIO {
            get {
                return this.aRRENDATARIOIDTRIBUTARIOField;
            }
            set {
                this.aRRENDATARIOIDTRIBUTARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ARRENDATARIORESIDENCIAFISCAL {
            get {
                return this.aRRENDATARIORESIDENCIAFISCALField;
            }
            set {
                this.aRRENDATARIORESIDENCIAFISCALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ARRENDATARIORESIDENCIAFISCALDESC {
            get {
                return this.aRRENDATARIORESIDENCIAFISCALDESCField;
            }
            set {
                this.aRRENDATARIORESIDENCIAFISCALDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOCALLE {
            get {
                return this.dOMICILIOARRENDATARIOCALLEField;
            }
            set {
                this.dOMICILIOARRENDATARIOCALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIONUMEROEXT {
            get {
                return this.dOMICILIOARRENDATARIONUMEROEXTField;
            }
            set {
                this.dOMICILIOARRENDATARIONUMEROEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIONUMEROINT {
            get {
                return this.dOMICILIOARRENDATARIONUMEROINTField;
            }
            set {
                this.dOMICILIOARRENDATARIONUMEROINTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOCOLONIA {
            get {
                return this.dOMICILIOARRENDATARIOCOLONIAField;
            }
            set {
                this.dOMICILIOARRENDATARIOCOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOLOCALIDAD {
            get {
                return this.dOMICILIOARRENDATARIOLOCALIDADField;
            }
            set {
                this.dOMICILIOARRENDATARIOLOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOREFERENCIA {
            get {
                return this.dOMICILIOARRENDATARIOREFERENCIAField;
            }
            set {
                this.dOMICILIOARRENDATARIOREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOMUNICIPIO {
            get {
                return this.dOMICILIOARRENDATARIOMUNICIPIOField;
            }
            set {
                this.dOMICILIOARRENDATARIOMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOESTADO {
            get {
                return this.dOMICILIOARRENDATARIOESTADOField;
            }
            set {
                this.dOMICILIOARRENDATARIOESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOPAIS {
            get {
                return this.dOMICILIOARRENDATARIOPAISField;
            }
            set {
                this.dOMICILIOARRENDATARIOPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOPAISDESC {
            get {
                return this.dOMICILIOARRENDATARIOPAISDESCField;
            }
            set {
                this.dOMICILIOARRENDATARIOPAISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOARRENDATARIOCODIGOPOSTAL {
            get {
                return this.dOMICILIOARRENDATARIOCODIGOPOSTALField;
            }
            set {
                this.dOMICILIOARRENDATARIOCODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOTIFICADORFC {
            get {
                return this.nOTIFICADORFCField;
            }
            set {
                this.nOTIFICADORFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOTIFICADONOMBRE {
            get {
                return this.nOTIFICADONOMBREField;
            }
            set {
                this.nOTIFICADONOMBREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOTIFICADOIDTRIBUTARIO {
            get {
                return this.nOTIFICADOIDTRIBUTARIOField;
            }
            set {
                this.nOTIFICADOIDTRIBUTARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOTIFICADORESIDENCIAFISCAL {
            get {
                return this.nOTIFICADORESIDENCIAFISCALField;
            }
            set {
                this.nOTIFICADORESIDENCIAFISCALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOTIFICADORESIDENCIAFISCALDESC {
            get {
                return this.nOTIFICADORESIDENCIAFISCALDESCField;
            }
            set {
                this.nOTIFICADORESIDENCIAFISCALDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOCALLE {
            get {
                return this.dOMICILIONOTIFICADOCALLEField;
            }
            set {
                this.dOMICILIONOTIFICADOCALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADONUMEROEXT {
            get {
                return this.dOMICILIONOTIFICADONUMEROEXTField;
            }
            set {
                this.dOMICILIONOTIFICADONUMEROEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADONUMEROINT {
            get {
                return this.dOMICILIONOTIFICADONUMEROINTField;
            }
            set {
                this.dOMICILIONOTIFICADONUMEROINTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOCOLONIA {
            get {
                return this.dOMICILIONOTIFICADOCOLONIAField;
            }
            set {
                this.dOMICILIONOTIFICADOCOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOLOCALIDAD {
            get {
                return this.dOMICILIONOTIFICADOLOCALIDADField;
            }
            set {
                this.dOMICILIONOTIFICADOLOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOREFERENCIA {
            get {
                return this.dOMICILIONOTIFICADOREFERENCIAField;
            }
            set {
                this.dOMICILIONOTIFICADOREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOMUNICIPIO {
            get {
                return this.dOMICILIONOTIFICADOMUNICIPIOField;
            }
            set {
                this.dOMICILIONOTIFICADOMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOESTADO {
            get {
                return this.dOMICILIONOTIFICADOESTADOField;
            }
            set {
                this.dOMICILIONOTIFICADOESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOPAIS {
            get {
                return this.dOMICILIONOTIFICADOPAISField;
            }
            set {
                this.dOMICILIONOTIFICADOPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOPAISDESC {
            get {
                return this.dOMICILIONOTIFICADOPAISDESCField;
            }
            set {
                this.dOMICILIONOTIFICADOPAISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIONOTIFICADOCODIGOPOSTAL {
            get {
                return this.dOMICILIONOTIFICADOCODIGOPOSTALField;
            }
            set {
                this.dOMICILIONOTIFICADOCODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCVESBIENESTRANSPORTADOS {
            get {
                return this.mERCANCIASCVESBIENESTRANSPORTADOSField;
            }
            set {
                this.mERCANCIASCVESBIENESTRANSPORTADOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCVESBIENESTRANSPORTADOSDESC {
            get {
                return this.mERCANCIASCVESBIENESTRANSPORTADOSDESCField;
            }
            set {
                this.mERCANCIASCVESBIENESTRANSPORTADOSDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCVESTCC {
            get {
                return this.mERCANCIASCVESTCCField;
            }
            set {
                this.mERCANCIASCVESTCCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCVESTCCDESC {
            get {
                return this.mERCANCIASCVESTCCDESCField;
            }
            set {
                this.mERCANCIASCVESTCCDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDESCRIPCION {
            get {
                return this.mERCANCIASDESCRIPCIONField;
            }
            set {
                this.mERCANCIASDESCRIPCIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCANTIDAD {
            get {
                return this.mERCANCIASCANTIDADField;
            }
            set {
                this.mERCANCIASCANTIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCLAVEUNIDAD {
            get {
                return this.mERCANCIASCLAVEUNIDADField;
            }
            set {
                this.mERCANCIASCLAVEUNIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCLAVEUNIDADDESC {
            get {
                return this.mERCANCIASCLAVEUNIDADDESCField;
            }
            set {
                this.mERCANCIASCLAVEUNIDADDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDESCRIPCIONUNIDAD {
            get {
                return this.mERCANCIASDESCRIPCIONUNIDADField;
            }
            set {
                this.mERCANCIASDESCRIPCIONUNIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDIMENSIONES {
            get {
                return this.mERCANCIASDIMENSIONESField;
            }
            set {
                this.mERCANCIASDIMENSIONESField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASMATERIALPELIGROSO {
            get {
                return this.mERCANCIASMATERIALPELIGROSOField;
            }
            set {
                this.mERCANCIASMATERIALPELIGROSOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCVEMATERIALPELIGROSO {
            get {
                return this.mERCANCIASCVEMATERIALPELIGROSOField;
            }
            set {
                this.mERCANCIASCVEMATERIALPELIGROSOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCVEMATERIALPELIGROSODESC {
            get {
                return this.mERCANCIASCVEMATERIALPELIGROSODESCField;
            }
            set {
                this.mERCANCIASCVEMATERIALPELIGROSODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASEMBALAJE {
            get {
                return this.mERCANCIASEMBALAJEField;
            }
            set {
                this.mERCANCIASEMBALAJEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASEMBALAJEDESC {
            get {
                return this.mERCANCIASEMBALAJEDESCField;
            }
            set {
                this.mERCANCIASEMBALAJEDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESO {
            get {
                return this.mERCANCIASPESOField;
            }
            set {
                this.mERCANCIASPESOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASVALOR {
            get {
                return this.mERCANCIASVALORField;
            }
            set {
                this.mERCANCIASVALORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASMONEDA {
            get {
                return this.mERCANCIASMONEDAField;
            }
            set {
                this.mERCANCIASMONEDAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASMONEDADESC {
            get {
                return this.mERCANCIASMONEDADESCField;
            }
            set {
                this.mERCANCIASMONEDADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFRACCIONARANCELARIA {
            get {
                return this.mERCANCIASFRACCIONARANCELARIAField;
            }
            set {
                this.mERCANCIASFRACCIONARANCELARIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASUUIDCOMERCIOEXTERIOR {
            get {
                return this.mERCANCIASUUIDCOMERCIOEXTERIORField;
            }
            set {
                this.mERCANCIASUUIDCOMERCIOEXTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDORIGEN {
            get {
                return this.iDORIGENField;
            }
            set {
                this.iDORIGENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFCREMITENTE {
            get {
                return this.rFCREMITENTEField;
            }
            set {
                this.rFCREMITENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBREREMITENTE {
            get {
                return this.nOMBREREMITENTEField;
            }
            set {
                this.nOMBREREMITENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDTRIBUTARIOREMITENTE {
            get {
                return this.iDTRIBUTARIOREMITENTEField;
            }
            set {
                this.iDTRIBUTARIOREMITENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAHORASALIDA {
            get {
                return this.fECHAHORASALIDAField;
            }
            set {
                this.fECHAHORASALIDAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENCALLE {
            get {
                return this.dOMICILIOORIGENCALLEField;
            }
            set {
                this.dOMICILIOORIGENCALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENNOEXTERIOR {
            get {
                return this.dOMICILIOORIGENNOEXTERIORField;
            }
            set {
                this.dOMICILIOORIGENNOEXTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENNOINTERIOR {
            get {
                return this.dOMICILIOORIGENNOINTERIORField;
            }
            set {
                this.dOMICILIOORIGENNOINTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENCOLONIA {
            get {
                return this.dOMICILIOORIGENCOLONIAField;
            }
            set {
                this.dOMICILIOORIGENCOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENLOCALIDAD {
            get {
                return this.dOMICILIOORIGENLOCALIDADField;
            }
            set {
                this.dOMICILIOORIGENLOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENREFERENCIA {
            get {
                return this.dOMICILIOORIGENREFERENCIAField;
            }
            set {
                this.dOMICILIOORIGENREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENMUNICIPIO {
            get {
                return this.dOMICILIOORIGENMUNICIPIOField;
            }
            set {
                this.dOMICILIOORIGENMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENESTADO {
            get {
                return this.dOMICILIOORIGENESTADOField;
            }
            set {
                this.dOMICILIOORIGENESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENPAIS {
            get {
                return this.dOMICILIOORIGENPAISField;
            }
            set {
                this.dOMICILIOORIGENPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCALORIGEN {
            get {
                return this.rESIDENCIAFISCALORIGENField;
            }
            set {
                this.rESIDENCIAFISCALORIGENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCALORIGENDESC {
            get {
                return this.rESIDENCIAFISCALORIGENDESCField;
            }
            set {
                this.rESIDENCIAFISCALORIGENDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOORIGENCODIGOPOSTAL {
            get {
                return this.dOMICILIOORIGENCODIGOPOSTALField;
            }
            set {
                this.dOMICILIOORIGENCODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDDESTINO {
            get {
                return this.iDDESTINOField;
            }
            set {
                this.iDDESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFCDESTINATARIO {
            get {
                return this.rFCDESTINATARIOField;
            }
            set {
                this.rFCDESTINATARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBREDESTINATARIO {
            get {
                return this.nOMBREDESTINATARIOField;
            }
            set {
                this.nOMBREDESTINATARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDTRIBUTARIODESTINATARIO {
            get {
                return this.iDTRIBUTARIODESTINATARIOField;
            }
            set {
                this.iDTRIBUTARIODESTINATARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCALDESTINATARIO {
            get {
                return this.rESIDENCIAFISCALDESTINATARIOField;
            }
            set {
                this.rESIDENCIAFISCALDESTINATARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCALDESTINATARIODESC {
            get {
                return this.rESIDENCIAFISCALDESTINATARIODESCField;
            }
            set {
                this.rESIDENCIAFISCALDESTINATARIODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAHORALLEGADA {
            get {
                return this.fECHAHORALLEGADAField;
            }
            set {
                this.fECHAHORALLEGADAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOCALLE {
            get {
                return this.dOMICILIODESTINOCALLEField;
            }
            set {
                this.dOMICILIODESTINOCALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINONUMEROEXT {
            get {
                return this.dOMICILIODESTINONUMEROEXTField;
            }
            set {
                this.dOMICILIODESTINONUMEROEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINONUMEROINT {
            get {
                return this.dOMICILIODESTINONUMEROINTField;
            }
            set {
                this.dOMICILIODESTINONUMEROINTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOCOLONIA {
            get {
                return this.dOMICILIODESTINOCOLONIAField;
            }
            set {
                this.dOMICILIODESTINOCOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOLOCALIDAD {
            get {
                return this.dOMICILIODESTINOLOCALIDADField;
            }
            set {
                this.dOMICILIODESTINOLOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOREFERENCIA {
            get {
                return this.dOMICILIODESTINOREFERENCIAField;
            }
            set {
                this.dOMICILIODESTINOREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOMUNICIPIO {
            get {
                return this.dOMICILIODESTINOMUNICIPIOField;
            }
            set {
                this.dOMICILIODESTINOMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOESTADO {
            get {
                return this.dOMICILIODESTINOESTADOField;
            }
            set {
                this.dOMICILIODESTINOESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOCODIGOPOSTAL {
            get {
                return this.dOMICILIODESTINOCODIGOPOSTALField;
            }
            set {
                this.dOMICILIODESTINOCODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIODESTINOPAIS {
            get {
                return this.dOMICILIODESTINOPAISField;
            }
            set {
                this.dOMICILIODESTINOPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OPERADORRFC {
            get {
                return this.oPERADORRFCField;
            }
            set {
                this.oPERADORRFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OPERADORLICENCIA {
            get {
                return this.oPERADORLICENCIAField;
            }
            set {
                this.oPERADORLICENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OPERADORNOMBRE {
            get {
                return this.oPERADORNOMBREField;
            }
            set {
                this.oPERADORNOMBREField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OPERADORIDTRIBUTARIO {
            get {
                return this.oPERADORIDTRIBUTARIOField;
            }
            set {
                this.oPERADORIDTRIBUTARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OPERADORRESIDENCIAFISCAL {
            get {
                return this.oPERADORRESIDENCIAFISCALField;
            }
            set {
                this.oPERADORRESIDENCIAFISCALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OPERADORRESIDENCIAFISCALDESC {
            get {
                return this.oPERADORRESIDENCIAFISCALDESCField;
            }
            set {
                this.oPERADORRESIDENCIAFISCALDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORCALLE {
            get {
                return this.dOMICILIOOPERADORCALLEField;
            }
            set {
                this.dOMICILIOOPERADORCALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORNUMEROEXT {
            get {
                return this.dOMICILIOOPERADORNUMEROEXTField;
            }
            set {
                this.dOMICILIOOPERADORNUMEROEXTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORNUMEROINT {
            get {
                return this.dOMICILIOOPERADORNUMEROINTField;
            }
            set {
                this.dOMICILIOOPERADORNUMEROINTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORCOLONIA {
            get {
                return this.dOMICILIOOPERADORCOLONIAField;
            }
            set {
                this.dOMICILIOOPERADORCOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORLOCALIDAD {
            get {
                return this.dOMICILIOOPERADORLOCALIDADField;
            }
            set {
                this.dOMICILIOOPERADORLOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORREFERENCIA {
            get {
                return this.dOMICILIOOPERADORREFERENCIAField;
            }
            set {
                this.dOMICILIOOPERADORREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORMUNICIPIO {
            get {
                return this.dOMICILIOOPERADORMUNICIPIOField;
            }
            set {
                this.dOMICILIOOPERADORMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORESTADO {
            get {
                return this.dOMICILIOOPERADORESTADOField;
            }
            set {
                this.dOMICILIOOPERADORESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORPAIS {
            get {
                return this.dOMICILIOOPERADORPAISField;
            }
            set {
                this.dOMICILIOOPERADORPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORPAISDESC {
            get {
                return this.dOMICILIOOPERADORPAISDESCField;
            }
            set {
                this.dOMICILIOOPERADORPAISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOMICILIOOPERADORCODIGOPOSTAL {
            get {
                return this.dOMICILIOOPERADORCODIGOPOSTALField;
            }
            set {
                this.dOMICILIOOPERADORCODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPERMISOSCT {
            get {
                return this.aUTOTRANSPORTEPERMISOSCTField;
            }
            set {
                this.aUTOTRANSPORTEPERMISOSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPERMISOSCTDESC {
            get {
                return this.aUTOTRANSPORTEPERMISOSCTDESCField;
            }
            set {
                this.aUTOTRANSPORTEPERMISOSCTDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTENUMEROPOLIZASEGURO {
            get {
                return this.aUTOTRANSPORTENUMEROPOLIZASEGUROField;
            }
            set {
                this.aUTOTRANSPORTENUMEROPOLIZASEGUROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTENUMEROPERMISOSCT {
            get {
                return this.aUTOTRANSPORTENUMEROPERMISOSCTField;
            }
            set {
                this.aUTOTRANSPORTENUMEROPERMISOSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTENOMBREASEGURADORA {
            get {
                return this.aUTOTRANSPORTENOMBREASEGURADORAField;
            }
            set {
                this.aUTOTRANSPORTENOMBREASEGURADORAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTECONFIGURACIONVEHICULAR {
            get {
                return this.aUTOTRANSPORTECONFIGURACIONVEHICULARField;
            }
            set {
                this.aUTOTRANSPORTECONFIGURACIONVEHICULARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTECONFIGURACIONVEHICULARDESC {
            get {
                return this.aUTOTRANSPORTECONFIGURACIONVEHICULARDESCField;
            }
            set {
                this.aUTOTRANSPORTECONFIGURACIONVEHICULARDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPLACASTRANSPORTE {
            get {
                return this.aUTOTRANSPORTEPLACASTRANSPORTEField;
            }
            set {
                this.aUTOTRANSPORTEPLACASTRANSPORTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEMODELOTRANSPORTE {
            get {
                return this.aUTOTRANSPORTEMODELOTRANSPORTEField;
            }
            set {
                this.aUTOTRANSPORTEMODELOTRANSPORTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTETIPOREMOLQUE {
            get {
                return this.aUTOTRANSPORTETIPOREMOLQUEField;
            }
            set {
                this.aUTOTRANSPORTETIPOREMOLQUEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTETIPOREMOLQUEDESC {
            get {
                return this.aUTOTRANSPORTETIPOREMOLQUEDESCField;
            }
            set {
                this.aUTOTRANSPORTETIPOREMOLQUEDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPLACAREMOLQUE {
            get {
                return this.aUTOTRANSPORTEPLACAREMOLQUEField;
            }
            set {
                this.aUTOTRANSPORTEPLACAREMOLQUEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAISORIGENDESTINO {
            get {
                return this.pAISORIGENDESTINOField;
            }
            set {
                this.pAISORIGENDESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAISORIGENDESTINODESC {
            get {
                return this.pAISORIGENDESTINODESCField;
            }
            set {
                this.pAISORIGENDESTINODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOUBICACION {
            get {
                return this.tIPOUBICACIONField;
            }
            set {
                this.tIPOUBICACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFCREMITENTEDESTINATARIO {
            get {
                return this.rFCREMITENTEDESTINATARIOField;
            }
            set {
                this.rFCREMITENTEDESTINATARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBREREMITENTEDESTINATARIO {
            get {
                return this.nOMBREREMITENTEDESTINATARIOField;
            }
            set {
                this.nOMBREREMITENTEDESTINATARIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMREGIDTRIB {
            get {
                return this.nUMREGIDTRIBField;
            }
            set {
                this.nUMREGIDTRIBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCAL {
            get {
                return this.rESIDENCIAFISCALField;
            }
            set {
                this.rESIDENCIAFISCALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FECHAHORASALIDALLEGADA {
            get {
                return this.fECHAHORASALIDALLEGADAField;
            }
            set {
                this.fECHAHORASALIDALLEGADAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CALLE {
            get {
                return this.cALLEField;
            }
            set {
                this.cALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMEROEXTERIOR {
            get {
                return this.nUMEROEXTERIORField;
            }
            set {
                this.nUMEROEXTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMEROINTERIOR {
            get {
                return this.nUMEROINTERIORField;
            }
            set {
                this.nUMEROINTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string COLONIA {
            get {
                return this.cOLONIAField;
            }
            set {
                this.cOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LOCALIDAD {
            get {
                return this.lOCALIDADField;
            }
            set {
                this.lOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REFERENCIA {
            get {
                return this.rEFERENCIAField;
            }
            set {
                this.rEFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MUNICIPIO {
            get {
                return this.mUNICIPIOField;
            }
            set {
                this.mUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADO {
            get {
                return this.eSTADOField;
            }
            set {
                this.eSTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ESTADODESC {
            get {
                return this.eSTADODESCField;
            }
            set {
                this.eSTADODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAIS {
            get {
                return this.pAISField;
            }
            set {
                this.pAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PAISDESC {
            get {
                return this.pAISDESCField;
            }
            set {
                this.pAISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODIGOPOSTAL {
            get {
                return this.cODIGOPOSTALField;
            }
            set {
                this.cODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEASEGURARESPCIVIL {
            get {
                return this.aUTOTRANSPORTEASEGURARESPCIVILField;
            }
            set {
                this.aUTOTRANSPORTEASEGURARESPCIVILField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPOLIZARESPCIVIL {
            get {
                return this.aUTOTRANSPORTEPOLIZARESPCIVILField;
            }
            set {
                this.aUTOTRANSPORTEPOLIZARESPCIVILField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEASEGURAMEDAMBIENTE {
            get {
                return this.aUTOTRANSPORTEASEGURAMEDAMBIENTEField;
            }
            set {
                this.aUTOTRANSPORTEASEGURAMEDAMBIENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPOLIZAMEDAMBIENTE {
            get {
                return this.aUTOTRANSPORTEPOLIZAMEDAMBIENTEField;
            }
            set {
                this.aUTOTRANSPORTEPOLIZAMEDAMBIENTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEASEGURACARGA {
            get {
                return this.aUTOTRANSPORTEASEGURACARGAField;
            }
            set {
                this.aUTOTRANSPORTEASEGURACARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPOLIZACARGA {
            get {
                return this.aUTOTRANSPORTEPOLIZACARGAField;
            }
            set {
                this.aUTOTRANSPORTEPOLIZACARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPRIMASEGURO {
            get {
                return this.aUTOTRANSPORTEPRIMASEGUROField;
            }
            set {
                this.aUTOTRANSPORTEPRIMASEGUROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESOBRUTOTOTAL {
            get {
                return this.mERCANCIASPESOBRUTOTOTALField;
            }
            set {
                this.mERCANCIASPESOBRUTOTOTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASUNIDADPESO {
            get {
                return this.mERCANCIASUNIDADPESOField;
            }
            set {
                this.mERCANCIASUNIDADPESOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASUNIDADPESODESC {
            get {
                return this.mERCANCIASUNIDADPESODESCField;
            }
            set {
                this.mERCANCIASUNIDADPESODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNUMTOTALMERCANCIAS {
            get {
                return this.mERCANCIASNUMTOTALMERCANCIASField;
            }
            set {
                this.mERCANCIASNUMTOTALMERCANCIASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPEDIMENTOS {
            get {
                return this.mERCANCIASPEDIMENTOSField;
            }
            set {
                this.mERCANCIASPEDIMENTOSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNUMEROGUIAIDENTIFICACION {
            get {
                return this.mERCANCIASNUMEROGUIAIDENTIFICACIONField;
            }
            set {
                this.mERCANCIASNUMEROGUIAIDENTIFICACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDESCRIPGUIAIDENTIFICACION {
            get {
                return this.mERCANCIASDESCRIPGUIAIDENTIFICACIONField;
            }
            set {
                this.mERCANCIASDESCRIPGUIAIDENTIFICACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESOGUIAIDENTIFICACION {
            get {
                return this.mERCANCIASPESOGUIAIDENTIFICACIONField;
            }
            set {
                this.mERCANCIASPESOGUIAIDENTIFICACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTETIPOFIGURA {
            get {
                return this.fIGURATRANSPORTETIPOFIGURAField;
            }
            set {
                this.fIGURATRANSPORTETIPOFIGURAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTETIPOFIGURADESC {
            get {
                return this.fIGURATRANSPORTETIPOFIGURADESCField;
            }
            set {
                this.fIGURATRANSPORTETIPOFIGURADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTERFCFIGURA {
            get {
                return this.fIGURATRANSPORTERFCFIGURAField;
            }
            set {
                this.fIGURATRANSPORTERFCFIGURAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTENUMLICENCIA {
            get {
                return this.fIGURATRANSPORTENUMLICENCIAField;
            }
            set {
                this.fIGURATRANSPORTENUMLICENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTENOMBREFIGURA {
            get {
                return this.fIGURATRANSPORTENOMBREFIGURAField;
            }
            set {
                this.fIGURATRANSPORTENOMBREFIGURAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTENUMREGIDTRIBFIGURA {
            get {
                return this.fIGURATRANSPORTENUMREGIDTRIBFIGURAField;
            }
            set {
                this.fIGURATRANSPORTENUMREGIDTRIBFIGURAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTERESIDENCIAFISCALFIGURA {
            get {
                return this.fIGURATRANSPORTERESIDENCIAFISCALFIGURAField;
            }
            set {
                this.fIGURATRANSPORTERESIDENCIAFISCALFIGURAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTERESIDENCIAFISCALFIGURADESC {
            get {
                return this.fIGURATRANSPORTERESIDENCIAFISCALFIGURADESCField;
            }
            set {
                this.fIGURATRANSPORTERESIDENCIAFISCALFIGURADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEPARTETRANSPORTE {
            get {
                return this.fIGURATRANSPORTEPARTETRANSPORTEField;
            }
            set {
                this.fIGURATRANSPORTEPARTETRANSPORTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEPARTETRANSPORTEDESC {
            get {
                return this.fIGURATRANSPORTEPARTETRANSPORTEDESCField;
            }
            set {
                this.fIGURATRANSPORTEPARTETRANSPORTEDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTECALLE {
            get {
                return this.fIGURATRANSPORTECALLEField;
            }
            set {
                this.fIGURATRANSPORTECALLEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTENUMEROEXTERIOR {
            get {
                return this.fIGURATRANSPORTENUMEROEXTERIORField;
            }
            set {
                this.fIGURATRANSPORTENUMEROEXTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTENUMEROINTERIOR {
            get {
                return this.fIGURATRANSPORTENUMEROINTERIORField;
            }
            set {
                this.fIGURATRANSPORTENUMEROINTERIORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTECOLONIA {
            get {
                return this.fIGURATRANSPORTECOLONIAField;
            }
            set {
                this.fIGURATRANSPORTECOLONIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTELOCALIDAD {
            get {
                return this.fIGURATRANSPORTELOCALIDADField;
            }
            set {
                this.fIGURATRANSPORTELOCALIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEREFERENCIA {
            get {
                return this.fIGURATRANSPORTEREFERENCIAField;
            }
            set {
                this.fIGURATRANSPORTEREFERENCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEMUNICIPIO {
            get {
                return this.fIGURATRANSPORTEMUNICIPIOField;
            }
            set {
                this.fIGURATRANSPORTEMUNICIPIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEESTADO {
            get {
                return this.fIGURATRANSPORTEESTADOField;
            }
            set {
                this.fIGURATRANSPORTEESTADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEESTADODESC {
            get {
                return this.fIGURATRANSPORTEESTADODESCField;
            }
            set {
                this.fIGURATRANSPORTEESTADODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEPAIS {
            get {
                return this.fIGURATRANSPORTEPAISField;
            }
            set {
                this.fIGURATRANSPORTEPAISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTEPAISDESC {
            get {
                return this.fIGURATRANSPORTEPAISDESCField;
            }
            set {
                this.fIGURATRANSPORTEPAISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIGURATRANSPORTECODIGOPOSTAL {
            get {
                return this.fIGURATRANSPORTECODIGOPOSTALField;
            }
            set {
                this.fIGURATRANSPORTECODIGOPOSTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RESIDENCIAFISCALDESC {
            get {
                return this.rESIDENCIAFISCALDESCField;
            }
            set {
                this.rESIDENCIAFISCALDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOPERMISOSCT {
            get {
                return this.tRANSPORTEMARITIMOPERMISOSCTField;
            }
            set {
                this.tRANSPORTEMARITIMOPERMISOSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOPERMISOSCTDESC {
            get {
                return this.tRANSPORTEMARITIMOPERMISOSCTDESCField;
            }
            set {
                this.tRANSPORTEMARITIMOPERMISOSCTDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMPERMISOSCT {
            get {
                return this.tRANSPORTEMARITIMONUMPERMISOSCTField;
            }
            set {
                this.tRANSPORTEMARITIMONUMPERMISOSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOTIPOEMBARCACION {
            get {
                return this.tRANSPORTEMARITIMOTIPOEMBARCACIONField;
            }
            set {
                this.tRANSPORTEMARITIMOTIPOEMBARCACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOTIPOEMBARCACIONDESC {
            get {
                return this.tRANSPORTEMARITIMOTIPOEMBARCACIONDESCField;
            }
            set {
                this.tRANSPORTEMARITIMOTIPOEMBARCACIONDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOMATRICULA {
            get {
                return this.tRANSPORTEMARITIMOMATRICULAField;
            }
            set {
                this.tRANSPORTEMARITIMOMATRICULAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMEROOMI {
            get {
                return this.tRANSPORTEMARITIMONUMEROOMIField;
            }
            set {
                this.tRANSPORTEMARITIMONUMEROOMIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONACIONALIDADEMBARC {
            get {
                return this.tRANSPORTEMARITIMONACIONALIDADEMBARCField;
            }
            set {
                this.tRANSPORTEMARITIMONACIONALIDADEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONACIONALIDADEMBARCDESC {
            get {
                return this.tRANSPORTEMARITIMONACIONALIDADEMBARCDESCField;
            }
            set {
                this.tRANSPORTEMARITIMONACIONALIDADEMBARCDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOUNIDADESARQBRUTO {
            get {
                return this.tRANSPORTEMARITIMOUNIDADESARQBRUTOField;
            }
            set {
                this.tRANSPORTEMARITIMOUNIDADESARQBRUTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOTIPOCARGA {
            get {
                return this.tRANSPORTEMARITIMOTIPOCARGAField;
            }
            set {
                this.tRANSPORTEMARITIMOTIPOCARGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOTIPOCARGADESC {
            get {
                return this.tRANSPORTEMARITIMOTIPOCARGADESCField;
            }
            set {
                this.tRANSPORTEMARITIMOTIPOCARGADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMCERTITC {
            get {
                return this.tRANSPORTEMARITIMONUMCERTITCField;
            }
            set {
                this.tRANSPORTEMARITIMONUMCERTITCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONOMBREAGENTENAVIERO {
            get {
                return this.tRANSPORTEMARITIMONOMBREAGENTENAVIEROField;
            }
            set {
                this.tRANSPORTEMARITIMONOMBREAGENTENAVIEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMAUTORIZACIONNAVIERO {
            get {
                return this.tRANSPORTEMARITIMONUMAUTORIZACIONNAVIEROField;
            }
            set {
                this.tRANSPORTEMARITIMONUMAUTORIZACIONNAVIEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOMATRICULACONTENEDOR {
            get {
                return this.tRANSPORTEMARITIMOMATRICULACONTENEDORField;
            }
            set {
                this.tRANSPORTEMARITIMOMATRICULACONTENEDORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOTIPOCONTENEDOR {
            get {
                return this.tRANSPORTEMARITIMOTIPOCONTENEDORField;
            }
            set {
                this.tRANSPORTEMARITIMOTIPOCONTENEDORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOTIPOCONTENEDORDESC {
            get {
                return this.tRANSPORTEMARITIMOTIPOCONTENEDORDESCField;
            }
            set {
                this.tRANSPORTEMARITIMOTIPOCONTENEDORDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMPRECINTO {
            get {
                return this.tRANSPORTEMARITIMONUMPRECINTOField;
            }
            set {
                this.tRANSPORTEMARITIMONUMPRECINTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOIDCCPRELACIONADO {
            get {
                return this.tRANSPORTEMARITIMOIDCCPRELACIONADOField;
            }
            set {
                this.tRANSPORTEMARITIMOIDCCPRELACIONADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOPLACAVMCCP {
            get {
                return this.tRANSPORTEMARITIMOPLACAVMCCPField;
            }
            set {
                this.tRANSPORTEMARITIMOPLACAVMCCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOFECHACERTIFICACIONCCP {
            get {
                return this.tRANSPORTEMARITIMOFECHACERTIFICACIONCCPField;
            }
            set {
                this.tRANSPORTEMARITIMOFECHACERTIFICACIONCCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOSUBTIPOREMCCP {
            get {
                return this.tRANSPORTEMARITIMOSUBTIPOREMCCPField;
            }
            set {
                this.tRANSPORTEMARITIMOSUBTIPOREMCCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOSUBTIPOREMCCPDESC {
            get {
                return this.tRANSPORTEMARITIMOSUBTIPOREMCCPDESCField;
            }
            set {
                this.tRANSPORTEMARITIMOSUBTIPOREMCCPDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOPLACACCP {
            get {
                return this.tRANSPORTEMARITIMOPLACACCPField;
            }
            set {
                this.tRANSPORTEMARITIMOPLACACCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREOPERMSCT {
            get {
                return this.tRANSPORTEAEREOPERMSCTField;
            }
            set {
                this.tRANSPORTEAEREOPERMSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREOPERMSCTDESC {
            get {
                return this.tRANSPORTEAEREOPERMSCTDESCField;
            }
            set {
                this.tRANSPORTEAEREOPERMSCTDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREONUMPERMISOSCT {
            get {
                return this.tRANSPORTEAEREONUMPERMISOSCTField;
            }
            set {
                this.tRANSPORTEAEREONUMPERMISOSCTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREOMATRICULAAERONAVE {
            get {
                return this.tRANSPORTEAEREOMATRICULAAERONAVEField;
            }
            set {
                this.tRANSPORTEAEREOMATRICULAAERONAVEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREONUMEROGUIA {
            get {
                return this.tRANSPORTEAEREONUMEROGUIAField;
            }
            set {
                this.tRANSPORTEAEREONUMEROGUIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREOCODIGOTRANSPORTISTA {
            get {
                return this.tRANSPORTEAEREOCODIGOTRANSPORTISTAField;
            }
            set {
                this.tRANSPORTEAEREOCODIGOTRANSPORTISTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREOCODIGOTRANSPORTISTADESC {
            get {
                return this.tRANSPORTEAEREOCODIGOTRANSPORTISTADESCField;
            }
            set {
                this.tRANSPORTEAEREOCODIGOTRANSPORTISTADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREONOMBREASEG {
            get {
                return this.tRANSPORTEAEREONOMBREASEGField;
            }
            set {
                this.tRANSPORTEAEREONOMBREASEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREONUMPOLIZASEGURO {
            get {
                return this.tRANSPORTEAEREONUMPOLIZASEGUROField;
            }
            set {
                this.tRANSPORTEAEREONUMPOLIZASEGUROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREOLUGARCONTRATO {
            get {
                return this.tRANSPORTEAEREOLUGARCONTRATOField;
            }
            set {
                this.tRANSPORTEAEREOLUGARCONTRATOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREORFCEMBARCADOR {
            get {
                return this.tRANSPORTEAEREORFCEMBARCADORField;
            }
            set {
                this.tRANSPORTEAEREORFCEMBARCADORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREONUMREGIDTRIBEMBARC {
            get {
                return this.tRANSPORTEAEREONUMREGIDTRIBEMBARCField;
            }
            set {
                this.tRANSPORTEAEREONUMREGIDTRIBEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREORESIDENCIAFISCALEMBARC {
            get {
                return this.tRANSPORTEAEREORESIDENCIAFISCALEMBARCField;
            }
            set {
                this.tRANSPORTEAEREORESIDENCIAFISCALEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREORESIDENCIAFISCALEMBARCDESC {
            get {
                return this.tRANSPORTEAEREORESIDENCIAFISCALEMBARCDESCField;
            }
            set {
                this.tRANSPORTEAEREORESIDENCIAFISCALEMBARCDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEAEREONOMBREEMBARCADOR {
            get {
                return this.tRANSPORTEAEREONOMBREEMBARCADORField;
            }
            set {
                this.tRANSPORTEAEREONOMBREEMBARCADORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOSERVICIO {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOSERVICIOField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOSERVICIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOSERVICIODESC {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOSERVICIODESCField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOSERVICIODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOTRAFICO {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOTRAFICOField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOTRAFICOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOTRAFICODESC {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOTRAFICODESCField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOTRAFICODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPODERECHOPASO {
            get {
                return this.tRANSPORTEFERROVIARIOTIPODERECHOPASOField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPODERECHOPASOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPODERECHOPASODESC {
            get {
                return this.tRANSPORTEFERROVIARIOTIPODERECHOPASODESCField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPODERECHOPASODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOKILOMETRAJEPAGADO {
            get {
                return this.tRANSPORTEFERROVIARIOKILOMETRAJEPAGADOField;
            }
            set {
                this.tRANSPORTEFERROVIARIOKILOMETRAJEPAGADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOCARRO {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOCARROField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOCARROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOCARRODESC {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOCARRODESCField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOCARRODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOMATRICULACARRO {
            get {
                return this.tRANSPORTEFERROVIARIOMATRICULACARROField;
            }
            set {
                this.tRANSPORTEFERROVIARIOMATRICULACARROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOGUIACARRO {
            get {
                return this.tRANSPORTEFERROVIARIOGUIACARROField;
            }
            set {
                this.tRANSPORTEFERROVIARIOGUIACARROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTONELADASNETASCARRO {
            get {
                return this.tRANSPORTEFERROVIARIOTONELADASNETASCARROField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTONELADASNETASCARROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOCONTENEDOR {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOCONTENEDORField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOCONTENEDORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOTIPOCONTENEDORDESC {
            get {
                return this.tRANSPORTEFERROVIARIOTIPOCONTENEDORDESCField;
            }
            set {
                this.tRANSPORTEFERROVIARIOTIPOCONTENEDORDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOPESOCONTENEDORVACIO {
            get {
                return this.tRANSPORTEFERROVIARIOPESOCONTENEDORVACIOField;
            }
            set {
                this.tRANSPORTEFERROVIARIOPESOCONTENEDORVACIOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIOPESONETOMERCANCIA {
            get {
                return this.tRANSPORTEFERROVIARIOPESONETOMERCANCIAField;
            }
            set {
                this.tRANSPORTEFERROVIARIOPESONETOMERCANCIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIONOMBREASEG {
            get {
                return this.tRANSPORTEFERROVIARIONOMBREASEGField;
            }
            set {
                this.tRANSPORTEFERROVIARIONOMBREASEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEFERROVIARIONUMPOLIZASEGURO {
            get {
                return this.tRANSPORTEFERROVIARIONUMPOLIZASEGUROField;
            }
            set {
                this.tRANSPORTEFERROVIARIONUMPOLIZASEGUROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CCP_QR {
            get {
                return this.cCP_QRField;
            }
            set {
                this.cCP_QRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESONETOTOTAL {
            get {
                return this.mERCANCIASPESONETOTOTALField;
            }
            set {
                this.mERCANCIASPESONETOTOTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCARGOPORTASACION {
            get {
                return this.mERCANCIASCARGOPORTASACIONField;
            }
            set {
                this.mERCANCIASCARGOPORTASACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASRECOLECCIONDEVOLUCION {
            get {
                return this.mERCANCIASRECOLECCIONDEVOLUCIONField;
            }
            set {
                this.mERCANCIASRECOLECCIONDEVOLUCIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASSECTORCOFEPRIS {
            get {
                return this.mERCANCIASSECTORCOFEPRISField;
            }
            set {
                this.mERCANCIASSECTORCOFEPRISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASSECTORCOFEPRISDESC {
            get {
                return this.mERCANCIASSECTORCOFEPRISDESCField;
            }
            set {
                this.mERCANCIASSECTORCOFEPRISDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNOMBREINGREDIENTEACTIVO {
            get {
                return this.mERCANCIASNOMBREINGREDIENTEACTIVOField;
            }
            set {
                this.mERCANCIASNOMBREINGREDIENTEACTIVOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNOMQUIMICO {
            get {
                return this.mERCANCIASNOMQUIMICOField;
            }
            set {
                this.mERCANCIASNOMQUIMICOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDENOMINACIONGENERICAPROD {
            get {
                return this.mERCANCIASDENOMINACIONGENERICAPRODField;
            }
            set {
                this.mERCANCIASDENOMINACIONGENERICAPRODField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDENOMINACIONDISTINTIVAPROD {
            get {
                return this.mERCANCIASDENOMINACIONDISTINTIVAPRODField;
            }
            set {
                this.mERCANCIASDENOMINACIONDISTINTIVAPRODField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFABRICANTE {
            get {
                return this.mERCANCIASFABRICANTEField;
            }
            set {
                this.mERCANCIASFABRICANTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFECHACADUCIDAD {
            get {
                return this.mERCANCIASFECHACADUCIDADField;
            }
            set {
                this.mERCANCIASFECHACADUCIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASLOTEMEDICAMENTO {
            get {
                return this.mERCANCIASLOTEMEDICAMENTOField;
            }
            set {
                this.mERCANCIASLOTEMEDICAMENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFORMAFARMACEUTICA {
            get {
                return this.mERCANCIASFORMAFARMACEUTICAField;
            }
            set {
                this.mERCANCIASFORMAFARMACEUTICAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFORMAFARMACEUTICADESC {
            get {
                return this.mERCANCIASFORMAFARMACEUTICADESCField;
            }
            set {
                this.mERCANCIASFORMAFARMACEUTICADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCONDICIONESESPTRANSP {
            get {
                return this.mERCANCIASCONDICIONESESPTRANSPField;
            }
            set {
                this.mERCANCIASCONDICIONESESPTRANSPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASCONDICIONESESPTRANSPDESC {
            get {
                return this.mERCANCIASCONDICIONESESPTRANSPDESCField;
            }
            set {
                this.mERCANCIASCONDICIONESESPTRANSPDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASREGISTROSANITARIOFOLIOAUTORIZACION {
            get {
                return this.mERCANCIASREGISTROSANITARIOFOLIOAUTORIZACIONField;
            }
            set {
                this.mERCANCIASREGISTROSANITARIOFOLIOAUTORIZACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPERMISOIMPORTACION {
            get {
                return this.mERCANCIASPERMISOIMPORTACIONField;
            }
            set {
                this.mERCANCIASPERMISOIMPORTACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFOLIOIMPOVUCEM {
            get {
                return this.mERCANCIASFOLIOIMPOVUCEMField;
            }
            set {
                this.mERCANCIASFOLIOIMPOVUCEMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNUMCAS {
            get {
                return this.mERCANCIASNUMCASField;
            }
            set {
                this.mERCANCIASNUMCASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASRAZONSOCIALEMPIMP {
            get {
                return this.mERCANCIASRAZONSOCIALEMPIMPField;
            }
            set {
                this.mERCANCIASRAZONSOCIALEMPIMPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNUMREGSANPLAGCOFEPRIS {
            get {
                return this.mERCANCIASNUMREGSANPLAGCOFEPRISField;
            }
            set {
                this.mERCANCIASNUMREGSANPLAGCOFEPRISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDATOSFABRICANTE {
            get {
                return this.mERCANCIASDATOSFABRICANTEField;
            }
            set {
                this.mERCANCIASDATOSFABRICANTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDATOSFORMULADOR {
            get {
                return this.mERCANCIASDATOSFORMULADORField;
            }
            set {
                this.mERCANCIASDATOSFORMULADORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDATOSMAQUILADOR {
            get {
                return this.mERCANCIASDATOSMAQUILADORField;
            }
            set {
                this.mERCANCIASDATOSMAQUILADORField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASUSOAUTORIZADO {
            get {
                return this.mERCANCIASUSOAUTORIZADOField;
            }
            set {
                this.mERCANCIASUSOAUTORIZADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASFRACCIONARANCELARIADESC {
            get {
                return this.mERCANCIASFRACCIONARANCELARIADESCField;
            }
            set {
                this.mERCANCIASFRACCIONARANCELARIADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASTIPOMATERIA {
            get {
                return this.mERCANCIASTIPOMATERIAField;
            }
            set {
                this.mERCANCIASTIPOMATERIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASTIPOMATERIADESC {
            get {
                return this.mERCANCIASTIPOMATERIADESCField;
            }
            set {
                this.mERCANCIASTIPOMATERIADESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASDESCRIPCIONMATERIA {
            get {
                return this.mERCANCIASDESCRIPCIONMATERIAField;
            }
            set {
                this.mERCANCIASDESCRIPCIONMATERIAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOCUMENTACIONADUANERATIPODOCUMENTO {
            get {
                return this.dOCUMENTACIONADUANERATIPODOCUMENTOField;
            }
            set {
                this.dOCUMENTACIONADUANERATIPODOCUMENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOCUMENTACIONADUANERATIPODOCUMENTODESC {
            get {
                return this.dOCUMENTACIONADUANERATIPODOCUMENTODESCField;
            }
            set {
                this.dOCUMENTACIONADUANERATIPODOCUMENTODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOCUMENTACIONADUANERANUMPEDIMENTO {
            get {
                return this.dOCUMENTACIONADUANERANUMPEDIMENTOField;
            }
            set {
                this.dOCUMENTACIONADUANERANUMPEDIMENTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOCUMENTACIONADUANERAIDENTDOCADUANERO {
            get {
                return this.dOCUMENTACIONADUANERAIDENTDOCADUANEROField;
            }
            set {
                this.dOCUMENTACIONADUANERAIDENTDOCADUANEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DOCUMENTACIONADUANERARFCIMPO {
            get {
                return this.dOCUMENTACIONADUANERARFCIMPOField;
            }
            set {
                this.dOCUMENTACIONADUANERARFCIMPOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VERSIONCCP {
            get {
                return this.vERSIONCCPField;
            }
            set {
                this.vERSIONCCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDCCP {
            get {
                return this.iDCCPField;
            }
            set {
                this.iDCCPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGIMENADUANERO {
            get {
                return this.rEGIMENADUANEROField;
            }
            set {
                this.rEGIMENADUANEROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGIMENADUANERODESC {
            get {
                return this.rEGIMENADUANERODESCField;
            }
            set {
                this.rEGIMENADUANERODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string REGISTROISTMO {
            get {
                return this.rEGISTROISTMOField;
            }
            set {
                this.rEGISTROISTMOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UBICACIONPOLOORIGEN {
            get {
                return this.uBICACIONPOLOORIGENField;
            }
            set {
                this.uBICACIONPOLOORIGENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UBICACIONPOLOORIGENDESC {
            get {
                return this.uBICACIONPOLOORIGENDESCField;
            }
            set {
                this.uBICACIONPOLOORIGENDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UBICACIONPOLODESTINO {
            get {
                return this.uBICACIONPOLODESTINOField;
            }
            set {
                this.uBICACIONPOLODESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UBICACIONPOLODESTINODESC {
            get {
                return this.uBICACIONPOLODESTINODESCField;
            }
            set {
                this.uBICACIONPOLODESTINODESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IDUBICACION {
            get {
                return this.iDUBICACIONField;
            }
            set {
                this.iDUBICACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMESTACION {
            get {
                return this.nUMESTACIONField;
            }
            set {
                this.nUMESTACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NUMESTACIONDESC {
            get {
                return this.nUMESTACIONDESCField;
            }
            set {
                this.nUMESTACIONDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NOMBREESTACION {
            get {
                return this.nOMBREESTACIONField;
            }
            set {
                this.nOMBREESTACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NAVEGACIONTRAFICO {
            get {
                return this.nAVEGACIONTRAFICOField;
            }
            set {
                this.nAVEGACIONTRAFICOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOESTACION {
            get {
                return this.tIPOESTACIONField;
            }
            set {
                this.tIPOESTACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TIPOESTACIONDESC {
            get {
                return this.tIPOESTACIONDESCField;
            }
            set {
                this.tIPOESTACIONDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DISTANCIARECORRIDA {
            get {
                return this.dISTANCIARECORRIDAField;
            }
            set {
                this.dISTANCIARECORRIDAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AUTOTRANSPORTEPESOBRUTOVEHICULAR {
            get {
                return this.aUTOTRANSPORTEPESOBRUTOVEHICULARField;
            }
            set {
                this.aUTOTRANSPORTEPESOBRUTOVEHICULARField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASUNIDADPESOMERC {
            get {
                return this.mERCANCIASUNIDADPESOMERCField;
            }
            set {
                this.mERCANCIASUNIDADPESOMERCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASUNIDADPESOMERCDESC {
            get {
                return this.mERCANCIASUNIDADPESOMERCDESCField;
            }
            set {
                this.mERCANCIASUNIDADPESOMERCDESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESOBRUTO {
            get {
                return this.mERCANCIASPESOBRUTOField;
            }
            set {
                this.mERCANCIASPESOBRUTOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESONETO {
            get {
                return this.mERCANCIASPESONETOField;
            }
            set {
                this.mERCANCIASPESONETOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASPESOTARA {
            get {
                return this.mERCANCIASPESOTARAField;
            }
            set {
                this.mERCANCIASPESOTARAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MERCANCIASNUMPIEZAS {
            get {
                return this.mERCANCIASNUMPIEZASField;
            }
            set {
                this.mERCANCIASNUMPIEZASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONOMBREASEG {
            get {
                return this.tRANSPORTEMARITIMONOMBREASEGField;
            }
            set {
                this.tRANSPORTEMARITIMONOMBREASEGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMPOLIZASEGURO {
            get {
                return this.tRANSPORTEMARITIMONUMPOLIZASEGUROField;
            }
            set {
                this.tRANSPORTEMARITIMONUMPOLIZASEGUROField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOANIOEMBARCACION {
            get {
                return this.tRANSPORTEMARITIMOANIOEMBARCACIONField;
            }
            set {
                this.tRANSPORTEMARITIMOANIOEMBARCACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONOMBREEMBARC {
            get {
                return this.tRANSPORTEMARITIMONOMBREEMBARCField;
            }
            set {
                this.tRANSPORTEMARITIMONOMBREEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOESLORA {
            get {
                return this.tRANSPORTEMARITIMOESLORAField;
            }
            set {
                this.tRANSPORTEMARITIMOESLORAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOMANGA {
            get {
                return this.tRANSPORTEMARITIMOMANGAField;
            }
            set {
                this.tRANSPORTEMARITIMOMANGAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOCALADO {
            get {
                return this.tRANSPORTEMARITIMOCALADOField;
            }
            set {
                this.tRANSPORTEMARITIMOCALADOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOPUNTAL {
            get {
                return this.tRANSPORTEMARITIMOPUNTALField;
            }
            set {
                this.tRANSPORTEMARITIMOPUNTALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOLINEANAVIERA {
            get {
                return this.tRANSPORTEMARITIMOLINEANAVIERAField;
            }
            set {
                this.tRANSPORTEMARITIMOLINEANAVIERAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMVIAJE {
            get {
                return this.tRANSPORTEMARITIMONUMVIAJEField;
            }
            set {
                this.tRANSPORTEMARITIMONUMVIAJEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMONUMCONOCEMBARC {
            get {
                return this.tRANSPORTEMARITIMONUMCONOCEMBARCField;
            }
            set {
                this.tRANSPORTEMARITIMONUMCONOCEMBARCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TRANSPORTEMARITIMOPERMISOTEMPNAVEGACION {
            get {
                return this.tRANSPORTEMARITIMOPERMISOTEMPNAVEGACIONField;
            }
            set {
                this.tRANSPORTEMARITIMOPERMISOTEMPNAVEGACIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CANTIDADTRANSPORTACANTIDAD {
            get {
                return this.cANTIDADTRANSPORTACANTIDADField;
            }
            set {
                this.cANTIDADTRANSPORTACANTIDADField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CANTIDADTRANSPORTAIDORIGEN {
            get {
                return this.cANTIDADTRANSPORTAIDORIGENField;
            }
            set {
                this.cANTIDADTRANSPORTAIDORIGENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CANTIDADTRANSPORTAIDDESTINO {
            get {
                return this.cANTIDADTRANSPORTAIDDESTINOField;
            }
            set {
                this.cANTIDADTRANSPORTAIDDESTINOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CANTIDADTRANSPORTACVESTRANSPORTE {
            get {
                return this.cANTIDADTRANSPORTACVESTRANSPORTEField;
            }
            set {
                this.cANTIDADTRANSPORTACVESTRANSPORTEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CANTIDADTRANSPORTACVESTRANSPORTEDESC {
            get {
                return this.cANTIDADTRANSPORTACVESTRANSPORTEDESCField;
            }
            set {
                this.cANTIDADTRANSPORTACVESTRANSPORTEDESCField = value;
            }
        }
    }

#pragma warning restore 1591
