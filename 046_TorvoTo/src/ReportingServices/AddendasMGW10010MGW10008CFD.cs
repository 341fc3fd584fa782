using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;

namespace TorvoTo.ReportingServices
{
	#region AddendasMGW10010MGW10008CFDDOCUMENTOS
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class AddendasMGW10010MGW10008CFDDOCUMENTOS
	{
		private string acuseDeRecibo;
		private string anoAprobacion;
		private string autor;
		private string cadenaOriginal;
		private string certificado;
		private string concepto;
		private string condicionesDePago;
		private string condicionesEnvio;
		private string documentoModelo;
		private string fechaCreacion;
		private string fechaFolioFiscalOrig;
		private string fecha;
		private string fechaTimbrado;
		private string folioFiscalOrig;
		private string folio;
		private string formaDePago;
		private string guid;
		private string lugarExpedicion;
		private string metodoDePago;
		private string noAprobacion;
		private string noCertificado;
		private string noCertificadoSat;
		private string numCtaPago;
		private string selloCfd;
		private string sello;
		private string selloSat;
		private string serieFolioFiscalOrig;
		private string serie;
		private string tipoDeComprobante;
		private string uuid;
		private string version;
		private string valor;

		[XmlElement(IsNullable = true)]
		public string aCUSEDERECIBOField
		{
			get { return acuseDeRecibo; }
			set { acuseDeRecibo = value; }
		}

		[XmlElement(IsNullable = true)]
		public string aNOAPROBACIONField
		{
			get { return anoAprobacion; }
			set { anoAprobacion = value; }
		}

		[XmlElement(IsNullable = true)]
		public string aUTORField
		{
			get { return autor; }
			set { autor = value; }
		}

		[XmlElement(IsNullable = true)]
		public string cADENAORIGINALField
		{
			get { return cadenaOriginal; }
			set { cadenaOriginal = value; }
		}

		[XmlElement(IsNullable = true)]
		public string cERTIFICADOField
		{
			get { return certificado; }
			set { certificado = value; }
		}

		[XmlElement(IsNullable = true)]
		public string cONCEPTOField
		{
			get { return concepto; }
			set { concepto = value; }
		}

		[XmlElement(IsNullable = true)]
		public string cONDICIONESDEPAGOField
		{
			get { return condicionesDePago; }
			set { condicionesDePago = value; }
		}

		[XmlElement(IsNullable = true)]
		public string cONDICIONESENVIOField
		{
			get { return condicionesEnvio; }
			set { condicionesEnvio = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dOCUMENTOMODELOField
		{
			get { return documentoModelo; }
			set { documentoModelo = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fECHACREACIONField
		{
			get { return fechaCreacion; }
			set { fechaCreacion = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fECHAFOLIOFISCALORIGField
		{
			get { return fechaFolioFiscalOrig; }
			set { fechaFolioFiscalOrig = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fECHAField
		{
			get { return fecha; }
			set { fecha = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fECHATIMBRADOField
		{
			get { return fechaTimbrado; }
			set { fechaTimbrado = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fOLIOFISCALORIGField
		{
			get { return folioFiscalOrig; }
			set { folioFiscalOrig = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fOLIOField
		{
			get { return folio; }
			set { folio = value; }
		}

		[XmlElement(IsNullable = true)]
		public string fORMADEPAGOField
		{
			get { return formaDePago; }
			set { formaDePago = value; }
		}

		[XmlElement(IsNullable = true)]
		public string gUIDField
		{
			get { return guid; }
			set { guid = value; }
		}

		[XmlElement(IsNullable = true)]
		public string lUGAREXPEDICIONField
		{
			get { return lugarExpedicion; }
			set { lugarExpedicion = value; }
		}

		[XmlElement(IsNullable = true)]
		public string mETODODEPAGOField
		{
			get { return metodoDePago; }
			set { metodoDePago = value; }
		}

		[XmlElement(IsNullable = true)]
		public string nOAPROBACIONField
		{
			get { return noAprobacion; }
			set { noAprobacion = value; }
		}

		[XmlElement(IsNullable = true)]
		public string nOCERTIFICADOField
		{
			get { return noCertificado; }
			set { noCertificado = value; }
		}

		[XmlElement(IsNullable = true)]
		public string nOCERTIFICADOSATField
		{
			get { return noCertificadoSat; }
			set { noCertificadoSat = value; }
		}

		[XmlElement(IsNullable = true)]
		public string nUMCTAPAGOField
		{
			get { return numCtaPago; }
			set { numCtaPago = value; }
		}

		[XmlElement(IsNullable = true)]
		public string sELLOCFDField
		{
			get { return selloCfd; }
			set { selloCfd = value; }
		}

		[XmlElement(IsNullable = true)]
		public string sELLOField
		{
			get { return sello; }
			set { sello = value; }
		}

		[XmlElement(IsNullable = true)]
		public string sELLOSATField
		{
			get { return selloSat; }
			set { selloSat = value; }
		}

		[XmlElement(IsNullable = true)]
		public string sERIEFOLIOFISCALORIGField
		{
			get { return serieFolioFiscalOrig; }
			set { serieFolioFiscalOrig = value; }
		}

		[XmlElement(IsNullable = true)]
		public string sERIEField
		{
			get { return serie; }
			set { serie = value; }
		}

		[XmlElement(IsNullable = true)]
		public string tIPODECOMPROBANTEField
		{
			get { return tipoDeComprobante; }
			set { tipoDeComprobante = value; }
		}

		[XmlElement(IsNullable = true)]
		public string uUIDField
		{
			get { return uuid; }
			set { uuid = value; }
		}

		[XmlElement(IsNullable = true)]
		public string vERSIONField
		{
			get { return version; }
			set { version = value; }
		}

		[XmlElement(IsNullable = true)]
		public string valueField
		{
			get { return valor; }
			set { valor = value; }
		}
	}
	#endregion
	
	#region AddendasMGW10010MGW10008CFDDOCTODIGITAL
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class AddendasMGW10010MGW10008CFDDOCTODIGITAL
	{
		private string doctoDigitalCert;
		private string doctoDigitalFirma;
		private string doctoDigitalNumCert;
		private string doctoDigitalSello;
		private string doctoDigitalTipoDoctoDigital;
		private string doctoDigitalVersion;
		private string dpIva;
		private string emisor;
		private string provExtranjero;
		private string provGlobal;
		private string provNacional;
		private string receptor;
		private string totales;
		private string valor;

		[XmlElement(IsNullable = true)]
		public string dOCTODIGITAL_CERTField
		{
			get { return doctoDigitalCert; }
			set { doctoDigitalCert = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dOCTODIGITAL_FIRMAField
		{
			get { return doctoDigitalFirma; }
			set { doctoDigitalFirma = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dOCTODIGITAL_NUMCERTField
		{
			get { return doctoDigitalNumCert; }
			set { doctoDigitalNumCert = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dOCTODIGITAL_SELLOField
		{
			get { return doctoDigitalSello; }
			set { doctoDigitalSello = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dOCTODIGITAL_TIPODOCTODIGITALField
		{
			get { return doctoDigitalTipoDoctoDigital; }
			set { doctoDigitalTipoDoctoDigital = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dOCTODIGITAL_VERSIONField
		{
			get { return doctoDigitalVersion; }
			set { doctoDigitalVersion = value; }
		}

		[XmlElement(IsNullable = true)]
		public string dPIVAField
		{
			get { return dpIva; }
			set { dpIva = value; }
		}

		[XmlElement(IsNullable = true)]
		public string eMISORField
		{
			get { return emisor; }
			set { emisor = value; }
		}

		[XmlElement(IsNullable = true)]
		public string pROVEXTRANJEROField
		{
			get { return provExtranjero; }
			set { provExtranjero = value; }
		}

		[XmlElement(IsNullable = true)]
		public string pROVGLOBALField
		{
			get { return provGlobal; }
			set { provGlobal = value; }
		}

		[XmlElement(IsNullable = true)]
		public string pROVNACIONALField
		{
			get { return provNacional; }
			set { provNacional = value; }
		}

		[XmlElement(IsNullable = true)]
		public string rECEPTORField
		{
			get { return receptor; }
			set { receptor = value; }
		}

		[XmlElement(IsNullable = true)]
		public string tOTALESField
		{
			get { return totales; }
			set { totales = value; }
		}

		[XmlElement(IsNullable = true)]
		public string valueField
		{
			get { return valor; }
			set { valor = value; }
		}
	}
	#endregion
	
	#region AddendasMGW10010MGW10008CFDCUENTAS
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class AddendasMGW10010MGW10008CFDCUENTAS
	{
		private string cuentasEncabezado;

		[XmlElement(IsNullable = true)]
		public string cUENTAS_ENCABEZADOField
		{
			get { return cuentasEncabezado; }
			set { cuentasEncabezado = value; }
		}
	}
	#endregion
	
	#region AddendasMGW10010MGW10008CFDBALANZA
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class AddendasMGW10010MGW10008CFDBALANZA
	{
		private string balanzaEncabezado;

		[XmlElement(IsNullable = true)]
		public string bALANZA_ENCABEZADOField
		{
			get { return balanzaEncabezado; }
			set { balanzaEncabezado = value; }
		}
	}
	#endregion
	
	#region AddendasMGW10010MGW10008CFDAUXILIARCTAS
	[Serializable]
	[GeneratedCode("System.Xml", "4.6.1064.2")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class AddendasMGW10010MGW10008CFDAUXILIARCTAS
	{
		private string auxiliarCtasEncabezado;

		[XmlElement(IsNullable = true)]
		public string aUXILIARCTASENCABEZADOField
		{
			get { return auxiliarCtasEncabezado; }
			set { auxiliarCtasEncabezado = value; }
		}
	}
	#endregion
	
	
}
