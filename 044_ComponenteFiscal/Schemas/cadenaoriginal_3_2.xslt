<?xml version="1.0" encoding="UTF-8"?>
<!-- Cadena original of a CFDI 3.2, in plain form: "||" then the values of the attributes below, in this order, each
     with its spaces normalized and joined by "|", then "||". Absent attributes are left out. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:cfdi="http://www.sat.gob.mx/cfd/3">
  <xsl:output method="text" encoding="UTF-8"/>
  <xsl:template match="@*" mode="v">|<xsl:value-of select="normalize-space(.)"/></xsl:template>
  <xsl:template match="*" mode="ubicacion">
    <xsl:apply-templates select="@calle" mode="v"/><xsl:apply-templates select="@noExterior" mode="v"/>
    <xsl:apply-templates select="@noInterior" mode="v"/><xsl:apply-templates select="@colonia" mode="v"/>
    <xsl:apply-templates select="@localidad" mode="v"/><xsl:apply-templates select="@referencia" mode="v"/>
    <xsl:apply-templates select="@municipio" mode="v"/><xsl:apply-templates select="@estado" mode="v"/>
    <xsl:apply-templates select="@pais" mode="v"/><xsl:apply-templates select="@codigoPostal" mode="v"/>
  </xsl:template>
  <xsl:template match="cfdi:InformacionAduanera" mode="concepto">
    <xsl:apply-templates select="@numero" mode="v"/><xsl:apply-templates select="@fecha" mode="v"/><xsl:apply-templates select="@aduana" mode="v"/>
  </xsl:template>
  <xsl:template match="cfdi:CuentaPredial" mode="concepto"><xsl:apply-templates select="@numero" mode="v"/></xsl:template>
  <xsl:template match="cfdi:Parte" mode="concepto">
    <xsl:apply-templates select="@cantidad" mode="v"/><xsl:apply-templates select="@unidad" mode="v"/>
    <xsl:apply-templates select="@noIdentificacion" mode="v"/><xsl:apply-templates select="@descripcion" mode="v"/>
    <xsl:apply-templates select="@valorUnitario" mode="v"/><xsl:apply-templates select="@importe" mode="v"/>
    <xsl:apply-templates select="cfdi:InformacionAduanera" mode="concepto"/>
  </xsl:template>
  <xsl:template match="*" mode="concepto"/>
  <xsl:template match="/cfdi:Comprobante">
    <xsl:text>|</xsl:text>
    <xsl:apply-templates select="@version" mode="v"/><xsl:apply-templates select="@fecha" mode="v"/>
    <xsl:apply-templates select="@tipoDeComprobante" mode="v"/><xsl:apply-templates select="@formaDePago" mode="v"/>
    <xsl:apply-templates select="@condicionesDePago" mode="v"/><xsl:apply-templates select="@subTotal" mode="v"/>
    <xsl:apply-templates select="@descuento" mode="v"/><xsl:apply-templates select="@TipoCambio" mode="v"/>
    <xsl:apply-templates select="@Moneda" mode="v"/><xsl:apply-templates select="@total" mode="v"/>
    <xsl:apply-templates select="@metodoDePago" mode="v"/><xsl:apply-templates select="@LugarExpedicion" mode="v"/>
    <xsl:apply-templates select="@NumCtaPago" mode="v"/><xsl:apply-templates select="@FolioFiscalOrig" mode="v"/>
    <xsl:apply-templates select="@SerieFolioFiscalOrig" mode="v"/><xsl:apply-templates select="@FechaFolioFiscalOrig" mode="v"/>
    <xsl:apply-templates select="@MontoFolioFiscalOrig" mode="v"/>
    <xsl:for-each select="cfdi:Emisor">
      <xsl:apply-templates select="@rfc" mode="v"/><xsl:apply-templates select="@nombre" mode="v"/>
      <xsl:apply-templates select="cfdi:DomicilioFiscal" mode="ubicacion"/><xsl:apply-templates select="cfdi:ExpedidoEn" mode="ubicacion"/>
      <xsl:apply-templates select="cfdi:RegimenFiscal/@Regimen" mode="v"/>
    </xsl:for-each>
    <xsl:for-each select="cfdi:Receptor">
      <xsl:apply-templates select="@rfc" mode="v"/><xsl:apply-templates select="@nombre" mode="v"/>
      <xsl:apply-templates select="cfdi:Domicilio" mode="ubicacion"/>
    </xsl:for-each>
    <xsl:for-each select="cfdi:Conceptos/cfdi:Concepto">
      <xsl:apply-templates select="@cantidad" mode="v"/><xsl:apply-templates select="@unidad" mode="v"/>
      <xsl:apply-templates select="@noIdentificacion" mode="v"/><xsl:apply-templates select="@descripcion" mode="v"/>
      <xsl:apply-templates select="@valorUnitario" mode="v"/><xsl:apply-templates select="@importe" mode="v"/>
      <xsl:apply-templates select="*" mode="concepto"/>
    </xsl:for-each>
    <xsl:for-each select="cfdi:Impuestos">
      <xsl:for-each select="cfdi:Retenciones/cfdi:Retencion">
        <xsl:apply-templates select="@impuesto" mode="v"/><xsl:apply-templates select="@importe" mode="v"/>
      </xsl:for-each>
      <xsl:apply-templates select="@totalImpuestosRetenidos" mode="v"/>
      <xsl:for-each select="cfdi:Traslados/cfdi:Traslado">
        <xsl:apply-templates select="@impuesto" mode="v"/><xsl:apply-templates select="@tasa" mode="v"/>
        <xsl:apply-templates select="@importe" mode="v"/>
      </xsl:for-each>
      <xsl:apply-templates select="@totalImpuestosTrasladados" mode="v"/>
    </xsl:for-each>
    <xsl:text>||</xsl:text>
  </xsl:template>
</xsl:stylesheet>
