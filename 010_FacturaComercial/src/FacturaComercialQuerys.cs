/*
 * Builds the data for a commercial document from the database, keyed by series, folio and document
 * type. The constructor registers field-name mappings. QueryGenerico then splits the key into
 * `llaves` and takes one of two paths. GUID mode returns the document's digital-folio id. MASTER
 * mode first builds a SELECT from an embedded XML catalog of field snippets and joins, and stores
 * it in `Definitions.smartQuery`. EjecutaQueryMaestro then fills its placeholders, runs it, and
 * builds the inherited `documento` from the header, addresses, additional attributes, one concept
 * per row, and the nine running totals that the detail loop accumulates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using FacturaComercial.Definitions;
using Utilidades;

namespace FacturaComercial
{
    /// <summary>
    /// Query layer over the inherited connection and `documento`; both public query paths depend on
    /// `llaves` being set by QueryGenerico first.
    /// </summary>
    public class FacturaComercialQuerys : Aplicativo
    {
        /// <summary>
        /// Key string split on ',' and '='. For "Serie=A,Folio=10,Documento=4" it yields
        /// ["Serie","A","Folio","10","Documento","4"], and the queries read the values at indices
        /// 1, 3 and 5 as series, folio and document type.
        /// </summary>
        private string[] llaves;
        /// <summary>
        /// Field list split on both ',' and '.', so table names and column names become separate
        /// entries before agruparCampos sees them.
        /// </summary>
        private string[] campo;
        private string _Empresa;
        /// <summary>
        /// Value of the `cveresque` column for the document's concept. It is read in
        /// EjecutaQueryMaestro and passed to getAtributosXMLDeleteZeros for the compound totals.
        /// </summary>
        private string VersionDoc;
        /// <summary>
        /// The nine movement totals below are only ever added to, once per detail row, by
        /// sumarMovsImptesDescuentos; addFuncionesMov writes them out after the detail loop.
        /// </summary>
        private double fImptesExtra1Movtos;
        private double fImptesExtra2Movtos;
        private double fImptesExtra3Movtos;
        private double fImptesExtra4Movtos;
        private double fDescuentos1Movtos;
        private double fDescuentos2Movtos;
        private double fDescuentos3Movtos;
        private double fDescuentos4Movtos;
        private double fDescuentos5Movtos;
        private string smartQuery = "";

        /// <summary>
        /// Both field-mapping passes run here, so every mapping is registered before any row is
        /// read.
        /// </summary>
        public FacturaComercialQuerys(Sql conexion) : base(conexion)
        {
            this.prepararCamposEncabezado();
            this.prepararCamposDetalle();
        }

        /// <summary>
        /// Rewrites table prefixes. Each "KEY." is replaced by the substitute at the same index in
        /// the parallel SUST array, header keys first, then detail keys. Each replacement acts on
        /// the result of the previous one, so the two arrays must stay aligned and of equal length.
        /// </summary>
        public string resuelveTabla(string sql)
        {
            var resolved = sql;
            var headerIndex = 0;
            foreach (var llavesencabezado in Definitions.Definitions.LLAVESENCABEZADO)
            {
                resolved = resolved.Replace(llavesencabezado + ".", Definitions.Definitions.LLAVESENCABEZADOSUST[headerIndex] + ".");
                ++headerIndex;
            }

            var detailIndex = 0;
            foreach (var llavesdetalle in Definitions.Definitions.LLAVESDETALLE)
            {
                resolved = resolved.Replace(llavesdetalle + ".", Definitions.Definitions.LLAVESDETALLESUST[detailIndex] + ".");
                ++detailIndex;
            }

            return resolved;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal, e.g. O'Brien
        /// becomes O''Brien; null is returned as null.
        /// </summary>
        private static string escaparTexto(string valor)
        {
            return valor == null ? valor : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the text unchanged when it parses as an invariant-culture float, otherwise "0".
        /// For example "12" and "1e3" pass, while "12,5" or "" give "0", because NumberStyles.Float
        /// does not allow group separators.
        /// </summary>
        private static string valorNumerico(string valor)
        {
            double numero;
            return double.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out numero) ? valor : "0";
        }

        /// <summary>
        /// The LEFT join keeps documents that have no digital-folio row; ciddoctodsl is then empty
        /// and "0" is returned, as it also is when no document matches.
        /// </summary>
        private string QueryModoGUID()
        {
            var queryBuilder = new QueryBuilder("d.ciddocumento, d.cguiddocumento, d.cFolio, fd.ciddoctodsl", "admDocumentos d");
            queryBuilder.agregaJoin("admfoliosdigitales fd", "d.ciddocumento = fd.ciddocto", TipoJoin.LEFT);
            queryBuilder.setWhere("cSeriedocumento = '" + escaparTexto(llaves[1]) + "' and d.cFolio = '" + escaparTexto(llaves[3]) + "' and cIdDocumentode = '" + escaparTexto(llaves[5]) + "' ");
            conexion.EjecutaQuery(queryBuilder.ToString());
            if (conexion.hayRegistros())
            {
                base.getAtributosTabla(new string[0]);
                var valorAtributo = base.getValorAtributo("ciddoctodsl");
                if (valorAtributo == "")
                    valorAtributo = "0";
                return valorAtributo;
            }

            return "0";
        }

        public override string QueryGenerico(string llave, string campos, int modo, string printvaluecero, string camposRDL = "")
        {
            // Makes sure the VAT tax number and net fields are always requested; each missing one
            // is appended with a trailing comma. The test is a plain substring match.
            campos += campos.Contains("MGW10000.cNumImpuestoIVA") ? string.Empty : "MGW10000.cNumImpuestoIVA,";
            campos += campos.Contains("MGW10008.cNeto") ? string.Empty : "MGW10008.cNeto,";
            llaves = llave.Split(',', '=');
            campo = campos.Split(',', '.');
            // Trims each piece so spaces around ',' or '=' in the key do not reach the SQL text.
            for (var index = 0; index < llaves.Length; ++index)
                llaves[index] = llaves[index].Trim();

            switch (modo)
            {
                case (int)Modo.GUID:
                    return QueryModoGUID();
                case (int)Modo.MASTER:
                    if (campos != "")
                        agruparCampos(campo);
                    // Must run before EjecutaQueryMaestro, which reads `Definitions.smartQuery`.
                    // If building fails the error is only logged, and the field keeps whatever it
                    // held before.
                    createSmartQuery(camposRDL.Split(','));
                    EjecutaQueryMaestro();
                    return documento.ToString();
                default:
                    // An unknown mode returns this text instead of throwing, so callers receive it
                    // as the result string.
                    return "Modo incorrecto";
            }
        }

        private static void manageRDLField(string[] tem, XmlDocument xDoc, List<string> fieldsXML, List<string> fieldsJoin, List<string> fieldsSelect, ref string select, ref string from)
        {
            // Banner placed before every emitted fragment; "--" makes it a SQL line comment, and
            // {CAMPO} is replaced by the field or join name.
            var comment = "--***************************************************************{CAMPO}**************************************************************\n";
            if (tem.Length > 1)
            {
                string xpath;
                try
                {
                    // With only two parts and FUNCIONES as the table, tem[Length-3] is out of
                    // range; the catch then uses a path that matches no node, so the field adds
                    // nothing.
                    xpath = tem[tem.Length - 2].ToUpper() == "FUNCIONES" ? (tem[tem.Length - 3].ToUpper() == "MGW10008" ? "/Query/tabla[@name3='ADMFUNCIONES']/campo[@name='" + tem[tem.Length - 1].ToUpper() + "']" : "/Query/tabla[@name3='ADMFUNCIONESDETALLE']/campo[@name='" + tem[tem.Length - 1].ToUpper() + "']") : "/Query/tabla[@name='" + tem[tem.Length - 2].ToUpper() + "']/campo[@name='" + tem[tem.Length - 1].ToUpper() + "']";
                }
                catch
                {
                    xpath = "/XXXXXX";
                }

                var xmlNode = xDoc.SelectSingleNode(xpath);
                if (xmlNode != null && xmlNode.Attributes.Count > 0)
                {
                    var selectAttribute = (XmlAttribute)xmlNode.SelectSingleNode("./@select");
                    if (selectAttribute.Value != "")
                    {
                        foreach (var selectPiece in selectAttribute.Value.Trim().Split(','))
                        {
                            // The TABLE.FIELD key is recorded by completeSQLSentence. Once one
                            // non-XML piece has appended the whole select attribute, the key is
                            // present and the remaining pieces are skipped.
                            if (!fieldsSelect.Contains(tem[tem.Length - 2].ToUpper() + "." + tem[tem.Length - 1].ToUpper()) && selectPiece != "")
                            {
                                // Pieces containing "XML_" are looked up in the camposAsXML
                                // catalog and deduplicated by their upper-case name in
                                // `fieldsXML`.
                                if (selectPiece.Contains("XML_"))
                                {
                                    if (!fieldsXML.Contains(selectPiece.ToUpper()))
                                        select += manageXMLSelect(selectPiece, xDoc, fieldsXML, select, comment);
                                }
                                else
                                {
                                    select = select + completeSQLSentence(comment, tem[tem.Length - 1].ToUpper(), selectAttribute.Value.ToString(), fieldsSelect, tem[tem.Length - 2].ToUpper());
                                }
                            }
                        }
                    }

                    // Joins are handled after the select text. Each comma-separated join name is
                    // expanded, together with its dependencies, by manageJoin.
                    var joinAttribute = (XmlAttribute)xmlNode.SelectSingleNode("./@join");
                    if (joinAttribute.Value == "")
                        return;
                    foreach (var joinName in joinAttribute.Value.Split(','))
                        from += manageJoin(xDoc, joinName, comment, fieldsJoin);
                }
            }
        }

        /// <summary>
        /// Builds the master query text from the base select, from and where, plus fragments for
        /// each requested report field. Lists shared across all fields keep any select, XML field
        /// or join from being emitted twice.
        /// </summary>
        private void createSmartQuery(string[] camposRDL)
        {
            try
            {
                var select = Definitions.Definitions.queryBaseSelect + "\n";
                var from = Definitions.Definitions.queryBaseFrom + "\n";
                var where = Definitions.Definitions.queryBaseWhere + "\n";
                var fieldsSelect = new List<string>();
                var fieldsXML = new List<string>();
                var fieldsJoin = new List<string>();
                var xmlDocument = new XmlDocument();
                // The catalog is parsed again from the embedded resource on every call.
                xmlDocument.LoadXml(GetResourceTextFile("cQueryComercial.xml"));
                foreach (var camposRdl in camposRDL)
                {
                    var tem = camposRdl.Split('.');
                    // Entries with no dot, including empty ones from a trailing comma, are
                    // skipped.
                    if (tem.Length > 1)
                        manageRDLField(tem, xmlDocument, fieldsXML, fieldsJoin, fieldsSelect, ref select, ref from);
                }

                // Drops a trailing comma, if any, left by the last select fragment, since FROM
                // follows directly.
                var selectClause = deleteLastComa(select.Trim()) + "\n";
                Definitions.Definitions.smartQuery = selectClause + from + where;
            }
            catch (Exception ex)
            {
                m_Debug("createSmartQuery_E", ex.Message + "\n QUERY: \n" + smartQuery);
            }
        }

        /// <summary>
        /// Uses the text after the last underscore as the catalog key, e.g. "XML_ABC" looks up ABC.
        /// Returns "" when the catalog has no such entry, so nothing is recorded in `fieldsXML`.
        /// </summary>
        private static string manageXMLSelect(string XMLName, XmlDocument xDoc, List<string> fieldsXML, string select, string comment)
        {
            var nameParts = XMLName.Split('_');
            var xmlNode = xDoc.SelectSingleNode("/Query/camposAsXML/campo[@name='" + nameParts[nameParts.Length - 1].ToUpper() + "']");
            return xmlNode != null ? completeSQLSentence(comment, XMLName.ToUpper(), xmlNode.InnerText, fieldsXML) : "";
        }

        /// <summary>
        /// Emits the join named by the `dependece` attribute first, recursively, so every join
        /// comes after the joins it relies on. Then it emits this join's code unless the upper-case
        /// name is already in `fieldsJoin`.
        /// </summary>
        private static string manageJoin(XmlDocument xDoc, string joinName, string comment, List<string> fieldsJoin)
        {
            var joins = string.Empty;
            var xmlNode = xDoc.SelectSingleNode("/Query/Joins/Join[@name='" + joinName + "']");
            var dependenceAttribute = (XmlAttribute)xmlNode.SelectSingleNode("./@dependece");
            if (dependenceAttribute.Value != "")
                joins += manageJoin(xDoc, dependenceAttribute.Value, comment, fieldsJoin);
            var codeAttribute = (XmlAttribute)xmlNode.SelectSingleNode("./@code");
            if (!fieldsJoin.Contains(joinName.ToUpper()))
                joins += completeSQLSentence(comment, joinName, codeAttribute.Value, fieldsJoin);
            return joins;
        }

        /// <summary>
        /// Records the emitted name in the control list, qualified as TABLE.FIELD when a table is
        /// given. For example "cNeto" with table "mgw10008" adds "MGW10008.CNETO". It returns the
        /// banner, the SQL and a newline.
        /// </summary>
        private static string completeSQLSentence(string comment, string nameOfField, string sqlSentence, List<string> controlList, string tableOfField = "")
        {
            if (tableOfField != "")
                controlList.Add(tableOfField.ToUpper() + "." + nameOfField.ToUpper());
            else
                controlList.Add(nameOfField.ToUpper());
            return comment.Replace("{CAMPO}", nameOfField.ToUpper()) + sqlSentence + "\n";
        }

        /// <summary>
        /// Resource names are the filename prefixed with "FacturaComercial.", so the resource must
        /// be embedded under that name.
        /// </summary>
        public string GetResourceTextFile(string filename)
        {
            var text = string.Empty;
            using (var manifestResourceStream = GetType().Assembly.GetManifestResourceStream("FacturaComercial." + filename))
            {
                using (var streamReader = new StreamReader(manifestResourceStream))
                {
                    text = streamReader.ReadToEnd();
                }
            }

            return text;
        }

        /// <summary>
        /// Removes exactly one trailing comma, e.g. "a, b," becomes "a, b". Text without one is
        /// returned unchanged.
        /// </summary>
        private static string deleteLastComa(string selec)
        {
            if (selec[selec.Length - 1] == ',')
                selec = selec.Remove(selec.Length - 1);
            return selec;
        }

        /// <summary>
        /// Header mapping: each field is registered under its name with the given group text
        /// removed, e.g. "Traslado1X" is registered as "X".
        /// </summary>
        private void prepararCamposEncabezado()
        {
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSEMISOR, "Emisor");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSRECEPTOR, "Receptor");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSRETENCION1, "Retencion1");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSRETENCION2, "Retencion2");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSRETENCION3, "Retencion3");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSTRASLADOS1, "Traslado1");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSTRASLADOS2, "Traslado2");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSTRASLADOS3, "Traslado3");
        }

        private void prepararCamposDetalle()
        {
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSDETRETENCION1, "MGW10C_Retencion1");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSDETRETENCION2, "MGW10C_Retencion2");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSDETTRASLADOS1, "MGW10C_Traslado1");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSDETTRASLADOS2, "MGW10C_Traslado2");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSDETTRASLADOS3, "MGW10C_Traslado3");
            // Concept, movement-total and detail-tax fields all drop the same "MGW10C_" text, so
            // their stripped names share one namespace.
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSCONCEPTO, "MGW10C_");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSTOTALESMOV, "MGW10C_");
            agregarTablaDicAtributos(Definitions.Definitions.CAMPOSDETIMPUESTOS, "MGW10C_");
        }

        /// <summary>
        /// Fills the header from the current row, which is the first row of the master query.
        /// VersionDoc must already be set, because the compound totals are filtered through
        /// getAtributosXMLDeleteZeros with it.
        /// </summary>
        private void mAddEncabezado()
        {
            var compoundTotals = new string[8]
            {
        "DesgloseImp1",
        "DesgloseImp2",
        "DesgloseImp3",
        "DesgloseRet1",
        "DesgloseRet2",
        "ImpNetoImpuesto1",
        "ImpNetoImpuesto2",
        "ImpNetoImpuesto3"
            };
            documento.SetAtributos(base.getAtributosTabla(Definitions.Definitions.CAMPOSDOCUMENTO));
            documento.SetAtributos("DocumentoComercial", base.getAtributosTabla(Definitions.Definitions.CAMPOSDOCUMENTOCOMERCIAL));
            documento.SetAtributos("DocumentoComercial/IdentificacionComercial", base.getAtributosTabla(Definitions.Definitions.CAMPOSIDENTIFICACIONCOMERCIAL));
            documento.SetAtributos("DocumentoComercial/IdentificacionComercial/Llave", base.getAtributosTabla(Definitions.Definitions.CAMPOSLLAVE));
            documento.SetAtributos("DocumentoComercial/Emisor", base.getAtributosTabla(Definitions.Definitions.CAMPOSEMISOR));
            documento.SetAtributos("DocumentoComercial/Receptor", base.getAtributosTabla(Definitions.Definitions.CAMPOSRECEPTOR));
            var atributos = base.getAtributosTabla(Definitions.Definitions.CAMPOSTOTALES);
            foreach (var atributo in compoundTotals)
                atributos += base.getAtributosXMLDeleteZeros(base.getValorAtributoCompuesto(atributo), VersionDoc);
            documento.SetAtributos("DocumentoComercial/Totales", atributos);
            documento.Impuesto.setAtributos(base.getAtributosTabla(Definitions.Definitions.CAMPOSIMPUESTOS));
            documento.Impuesto.SetAtributosRetencion(base.getAtributosTabla(Definitions.Definitions.CAMPOSRETENCION1), 1);
            documento.Impuesto.SetAtributosRetencion(base.getAtributosTabla(Definitions.Definitions.CAMPOSRETENCION2), 2);
            documento.Impuesto.SetAtributoTraslado(base.getAtributosTabla(Definitions.Definitions.CAMPOSTRASLADOS1), 1);
            documento.Impuesto.SetAtributoTraslado(base.getAtributosTabla(Definitions.Definitions.CAMPOSTRASLADOS2), 2);
            documento.Impuesto.SetAtributoTraslado(base.getAtributosTabla(Definitions.Definitions.CAMPOSTRASLADOS3), 3);
        }

        private void sumarMovsImptesDescuentos()
        {
            fImptesExtra1Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fImptesExtra1Movtos"));
            fImptesExtra2Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fImptesExtra2Movtos"));
            fImptesExtra3Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fImptesExtra3Movtos"));
            fImptesExtra4Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fImptesExtra4Movtos"));
            fDescuentos1Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fDescuentos1Movtos"));
            fDescuentos2Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fDescuentos2Movtos"));
            fDescuentos3Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fDescuentos3Movtos"));
            fDescuentos4Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fDescuentos4Movtos"));
            fDescuentos5Movtos += Convert.ToDouble(base.getValorAtributoNumerico("fDescuentos5Movtos"));
        }

        /// <summary>
        /// The do-while handles the current row before advancing. The header consumed the first row
        /// without moving the cursor, so that row also becomes the first concept. The loop ends
        /// when siguienteFila returns false.
        /// </summary>
        private void mAddDetalle()
        {
            do
            {
                var compoundFields = new string[23]
                {
          "DRTRASTIPOFACTORDR",
          "DRTRASIMPUESTODR",
          "DRTRASTASAOCUOTADR",
          "DRTRASIMPORTEDR",
          "DRRETTIPOFACTORDR",
          "DRRETIMPUESTODR",
          "DRRETTASAOCUOTADR",
          "DRRETIMPORTEDR",
          "CDROBJETOIMPDRDESC",
          "CDROBJETOIMPDR",
          "DRSERIE",
          "DRFOLIO",
          "DRIDDOC",
          "DRNUMPARC",
          "DRMONEDA",
          "DRMONEDADESC",
          "DRTIPOCAMBIO",
          "DRIMPORTEPAGADO",
          "DRMETODODEPAGO",
          "DRMETODODEPAGODESC",
          "DRIMPSALDOANT",
          "DRIMPSALDOINSOLUTO",
          ""
                };
                var atributos = base.getAtributosTabla(Definitions.Definitions.CAMPOSCONCEPTO);
                foreach (var xmlValue in compoundFields)
                    atributos += base.getAtributosXML(base.getValorAtributoCompuesto(xmlValue));
                var atributosTabla = base.getAtributosTabla(Definitions.Definitions.CAMPOSTOTALESMOV);
                // Lots and pedimentos are each passed as the plain and per-series compound values
                // joined into one string.
                var documentoConcepto = new Documento.Concepto(atributos, atributosTabla, base.getValorAtributoCompuesto("Series"), base.getValorAtributoCompuesto("Lotes") + base.getValorAtributoCompuesto("LotesSerie"), base.getValorAtributoCompuesto("Pedimentos") + base.getValorAtributoCompuesto("PedimentosSerie"), base.getValorAtributoCompuesto("DetPaquete"));
                var adminDetAdicionales = new Documento.AdicionalesADMDET();
                documentoConcepto.Adicional = adminDetAdicionales;
                documentoConcepto.impuesto.setAtributos(base.getAtributosTabla(Definitions.Definitions.CAMPOSDETIMPUESTOS));
                // Detail taxes get their `impuesto` attribute written in front of the mapped
                // fields, with the value read straight from the row.
                documentoConcepto.impuesto.SetAtributosRetencion("impuesto=\"" + base.getValorAtributo("Retencion1impuesto") + "\" " + base.getAtributosTabla(Definitions.Definitions.CAMPOSDETRETENCION1), 1);
                documentoConcepto.impuesto.SetAtributosRetencion("impuesto=\"" + base.getValorAtributo("Retencion2impuesto") + "\" " + base.getAtributosTabla(Definitions.Definitions.CAMPOSDETRETENCION2), 2);
                documentoConcepto.impuesto.SetAtributoTraslado("impuesto=\"" + base.getValorAtributo("Traslado1impuesto") + "\" " + base.getAtributosTabla(Definitions.Definitions.CAMPOSDETTRASLADOS1), 1);
                documentoConcepto.impuesto.SetAtributoTraslado("impuesto=\"" + base.getValorAtributo("Traslado2impuesto") + "\" " + base.getAtributosTabla(Definitions.Definitions.CAMPOSDETTRASLADOS2), 2);
                documentoConcepto.impuesto.SetAtributoTraslado("impuesto=\"" + base.getValorAtributo("Traslado3impuesto") + "\" " + base.getAtributosTabla(Definitions.Definitions.CAMPOSDETTRASLADOS3), 3);
                documentoConcepto.Adicional.setAtributos("FUNCIONES", base.getAtributosTabla(Definitions.Definitions.CAMPOSFUNCIONESDET));
                documentoConcepto.agregarAtributosFunciones(base.getAtributosXML(base.getValorAtributoCompuesto("CaracteristicasMov1")));
                documentoConcepto.agregarAtributosFunciones(base.getAtributosXML(base.getValorAtributoCompuesto("CaracteristicasMov2")));
                documentoConcepto.agregarAtributosFunciones(base.getAtributosXML(base.getValorAtributoCompuesto("CaracteristicasMov3")));
                base.setAdicionalesConcepto(Definitions.Definitions.LLAVESDETALLE, documentoConcepto);
                // Totals are added before the concept is attached, so each row counts exactly
                // once.
                sumarMovsImptesDescuentos();
                documento.AgregarConcepto(documentoConcepto);
            }
            while (conexion.siguienteFila());
        }

        /// <summary>
        /// Strips the opening tag name and "/&gt;" from each compound value, leaving only its
        /// attribute text; e.g. `&lt;DomicilioFiscal a="1"/&gt;` becomes ` a="1"`.
        /// </summary>
        private void mAddDirecciones()
        {
            var domicilioFiscal = base.getValorAtributoCompuesto("DomicilioFiscal").Replace("<DomicilioFiscal", "").Replace("/>", "");
            var expedidoEn = base.getValorAtributoCompuesto("ExpedidoEn").Replace("<DomicilioFiscal", "").Replace("/>", "");
            var domicilioCliente = base.getValorAtributoCompuesto("DomicilioCliente").Replace("<DomicilioFiscal", "").Replace("/>", "");
            var domicilioEnvio = base.getValorAtributoCompuesto("DomicilioEnvio").Replace("<DomicilioFiscal", "").Replace("/>", "");
            var domicilioSucursal = base.getValorAtributoCompuesto("DomicilioSucursal").Replace("<DomicilioSucursal", "").Replace("/>", "");
            documento.SetAtributos("DocumentoComercial/Emisor/DomicilioFiscal", domicilioFiscal);
            documento.SetAtributos("DocumentoComercial/Receptor/Domicilio", domicilioCliente);
            // When the ExpedidoEn value is empty, the issuer's fiscal address is used instead.
            documento.SetAtributos("DocumentoComercial/Emisor/ExpedidoEn", string.IsNullOrEmpty(expedidoEn) ? domicilioFiscal : expedidoEn);
            documento.Adicional.setAtributos("MGW10008B", domicilioEnvio);
            documento.Adicional.setAtributos("MGW10011C", domicilioSucursal);
        }

        /// <summary>
        /// Runs three queries in order: the decimal settings, the document's concept version, then
        /// the master query built from `Definitions.smartQuery`. The connection is closed at the
        /// end whether or not the master query returned rows.
        /// </summary>
        private void EjecutaQueryMaestro()
        {
            var query1 = "select CDECIMALESUNIDADES, CDECIMALESTIPOSCAMBIO from admParametros";
            conexion.EjecutaQuery(query1);
            var decimalesUnidades = base.getValorAtributo("CDECIMALESUNIDADES");
            var decimalesTiposCambio = base.getValorAtributo("CDECIMALESTIPOSCAMBIO");
            var query2 = "select Conc.cveresque from admDocumentos Doc  inner join admConceptos Conc on Conc.CIDCONCEPTODOCUMENTO = Doc.CIDCONCEPTODOCUMENTO where Doc.CFOLIO = $P!{Folio} and Doc.CSERIEDOCUMENTO = '$P!{Serie}' and Doc.CIDDOCUMENTODE = $P!{Documento}";
            // Folio and document type go in unquoted, so valorNumerico turns a non-numeric value
            // into 0; the series goes inside quotes after escaping.
            var query3 = query2.Replace("$P!{Folio}", valorNumerico(llaves[3])).Replace("$P!{Serie}", escaparTexto(llaves[1])).Replace("$P!{Documento}", valorNumerico(llaves[5]));
            conexion.EjecutaQuery(query3);
            VersionDoc = base.getValorAtributo("cveresque");
            // Besides the key placeholders, the master query takes the decimal settings read
            // above.
            var masterQuery = Definitions.Definitions.smartQuery.Replace("$P!{Folio}", valorNumerico(llaves[3])).Replace("$P!{Serie}", escaparTexto(llaves[1])).Replace("$P!{Documento}", valorNumerico(llaves[5])).Replace("$P!{Decimales}", decimalesUnidades).Replace("$P!{DecTipoCambio}", decimalesTiposCambio);
            m_Debug("smartQuery", masterQuery);
            conexion.EjecutaQuery(masterQuery);
            if (conexion.hayRegistros())
            {
                // The inherited flag stays false across every attribute read below and is set back
                // to true only after the movement totals are added.
                cambiarMinusculas = false;
                mAddEncabezado();
                Documento.Adicionales adminAdmAdicionales = new Documento.AdicionalesADM();
                documento.Adicional = adminAdmAdicionales;
                mAddDirecciones();
                documento.Adicional.setAtributos("MGW10045", base.getAtributosTabla(Definitions.Definitions.CAMPOSADMFOLIOSDIGITALES));
                documento.Adicional.setAtributos("MGW10055", base.getAtributosTabla(Definitions.Definitions.ADMDPROYECTOS));
                var atributosTabla = base.getAtributosTabla(Definitions.Definitions.CAMPOSFUNCIONES);
                // Removes every `,"` sequence, e.g. `f="a,"` becomes `f="a"`.
                documento.Adicional.setAtributos("Funciones", atributosTabla.Replace(",\"", "\""));
                documento.Adicional.addAtributos("Funciones", base.getValorAtributoCompuesto("fFiscalOrigen").Replace("<fFiscalOrigen", "").Replace("/>", ""));
                addFuncionesBase();
                // Document-level additional data is set after the header functions and before the
                // detail loop, which moves the cursor past the first row.
                base.setAdicionalesTDocumento(Definitions.Definitions.LLAVESENCABEZADO);
                mAddDetalle();
                // Runs after mAddDetalle so the totals include every detail row.
                addFuncionesMov();
                cambiarMinusculas = true;
            }

            conexion.CerrarConexion();
        }

        /// <summary>
        /// Replace removes every occurrence of the given text, not just a leading prefix.
        /// </summary>
        private void agregarTablaDicAtributos(string[] campos, string replace)
        {
            foreach (var campo in campos)
                base.agregarCampoAtributo(campo, campo.Replace(replace, ""));
        }

        /// <summary>
        /// Appends the five base amounts as XML attributes, each with a leading space, inserting
        /// the row values as read.
        /// </summary>
        private void addFuncionesBase()
        {
            var esExento = base.getValorAtributo("MGW05CESEXENTO");
            var fBase10 = base.getValorAtributo("fBase10");
            var fBase15 = base.getValorAtributo("fBase15");
            var fBase0 = base.getValorAtributo("fBase0");
            var fBaseExenta = base.getValorAtributo("fBaseExenta");
            var fOtraBase = base.getValorAtributo("fOtraBase");
            var builder = new StringBuilder();
            builder.Append(" fBase10=\"").Append(fBase10).Append("\" fBase15=\"").Append(fBase15).Append("\" fBase0=\"").Append(fBase0).Append("\" fBaseExenta=\"").Append(fBaseExenta).Append("\" fOtraBase=\"").Append(fOtraBase).Append("\"");
            documento.Adicional.addAtributos("Funciones", builder.ToString());
        }

        private void addFuncionesMov()
        {
            // Each total is written with four decimals. string.Format uses the current culture, so
            // the decimal separator follows it.
            var atributos = string.Format(" fImptesExtra1Movtos=\"{0:0.0000}\" fImptesExtra2Movtos=\"{1:0.0000}\" fImptesExtra3Movtos=\"{2:0.0000}\" fImptesExtra4Movtos=\"{3:0.0000}\" fDescuentos1Movtos=\"{4:0.0000}\" fDescuentos2Movtos=\"{5:0.0000}\" fDescuentos3Movtos=\"{6:0.0000}\" fDescuentos4Movtos=\"{7:0.0000}\" fDescuentos5Movtos=\"{8:0.0000}\"", fImptesExtra1Movtos, fImptesExtra2Movtos, fImptesExtra3Movtos, fImptesExtra4Movtos, fDescuentos1Movtos, fDescuentos2Movtos, fDescuentos3Movtos, fDescuentos4Movtos, fDescuentos5Movtos);
            this.documento.Adicional.addAtributos("Funciones", atributos);
        }

        public override void SetEmpresa(string aEmpresa)
        {
            _Empresa = aEmpresa;
        }

        /// <summary>
        /// Writes the text only when the \cac\ directory exists on the current drive. The text is
        /// split on '⌂' into lines, and each call overwrites the file named after `a`.
        /// </summary>
        public void m_Debug(string a, string b)
        {
            try
            {
                if (Directory.Exists("\\cac\\"))
                    File.WriteAllLines("\\cac\\CAC_" + a + ".txt", b.Split('⌂'));
            }
            catch (Exception ex)
            {
                // On failure the exception message is written to the same file path.
                File.WriteAllText("\\cac\\CAC_" + a + ".txt", ex.Message);
            }
        }
    }
}
