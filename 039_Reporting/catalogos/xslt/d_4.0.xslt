<?xml version="1.0" encoding="utf-8"?>
<!-- Report data (Addendas) of a CFDI 4.0: the document, its issuer, its receiver, its totals and, for a payroll
     receipt, its payment dates. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:cfdi="http://www.sat.gob.mx/cfd/4"
    xmlns:tfd="http://www.sat.gob.mx/TimbreFiscalDigital" xmlns:nomina12="http://www.sat.gob.mx/nomina12"
    xmlns="http://tempuri.org/XMLSchema.xsd" exclude-result-prefixes="cfdi tfd nomina12">
  <xsl:template match="/cfdi:Comprobante">
    <Addendas>
      <MGW10010>
        <MGW10008 CSERIEDOCUMENTO="{@Serie}" CFOLIO="{@Folio}">
          <CFDDOCUMENTOS VERSION="{@Version}" SERIE="{@Serie}" FOLIO="{@Folio}" FECHA="{@Fecha}" TIPODECOMPROBANTE="{@TipoDeComprobante}"
              LUGAREXPEDICION="{@LugarExpedicion}" METODODEPAGO="{@MetodoPago}" FORMADEPAGO="{@FormaPago}" NOCERTIFICADO="{@NoCertificado}"
              SELLO="{@Sello}" UUID="{cfdi:Complemento/tfd:TimbreFiscalDigital/@UUID}" FECHATIMBRADO="{cfdi:Complemento/tfd:TimbreFiscalDigital/@FechaTimbrado}"
              NOCERTIFICADOSAT="{cfdi:Complemento/tfd:TimbreFiscalDigital/@NoCertificadoSAT}" SELLOSAT="{cfdi:Complemento/tfd:TimbreFiscalDigital/@SelloSAT}" />
          <CFDEMISOR RFC="{cfdi:Emisor/@Rfc}" NOMBRE="{cfdi:Emisor/@Nombre}" />
          <CFDRECEPTOR RFC="{cfdi:Receptor/@Rfc}" NOMBRE="{cfdi:Receptor/@Nombre}" />
          <CFDTOTALES TOTAL="{@Total}" />
          <xsl:for-each select="cfdi:Complemento/nomina12:Nomina">
            <CFDNOMINA FECHAPAGO="{@FechaPago}" FECHAINICIALPAGO="{@FechaInicialPago}" FECHAFINALPAGO="{@FechaFinalPago}" NUMDIASPAGADOS="{@NumDiasPagados}" />
          </xsl:for-each>
        </MGW10008>
      </MGW10010>
    </Addendas>
  </xsl:template>
</xsl:stylesheet>
