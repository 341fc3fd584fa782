/*
 * Fills in values of an XML report from catalog XML files found under the ReportingPath app
 * setting, and runs cached XSLT stylesheets whose output is loaded into reporteXML_AT. The
 * obsolete trio works as a chain: obtieneLlavesValores reads key values from a report node,
 * cambiaAtributo uses them to ask obtenDato for catalog matches, and it writes any match back onto
 * the node's attributes. desglosarLE follows the same idea driven by a dictionary file: obtainKeys
 * collects key values, which are substituted into XPath templates that are evaluated against a
 * catalog. Both processDocument variants share one static cache of compiled stylesheets, guarded
 * by a lock on that dictionary.
 */
#region Using directives
using System;
using System.Xml;
using System.IO;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
#endregion

namespace Reporting.Com.Reporting
{
    internal partial class SolverRDLXML
    {
        #region Variables

        /// <summary>
        /// Process-wide cache of compiled stylesheets keyed by the name passed to processDocument
        /// or processDocument2; both use the same dictionary, so a name added by one is reused by
        /// the other without reloading.
        /// </summary>
        public static volatile Dictionary<string, XslCompiledTransform> xsltTtransform = new Dictionary<string, XslCompiledTransform>();

        #endregion

        #region Pedientes De Limpiar

        /// <summary>
        /// Builds a map from each child element's "nombre" to the value of the attribute on the
        /// selected node named by that child's "attribute".
        /// </summary>
        [Obsolete("Obsoleto. Sustituido su uso por nueva version de resuleveCatalogos", false)]
        public Dictionary<string,string> obtieneLlavesValores(XmlElement valoresLlaves, XmlNode xmlNodeSeleccionadoDelDocADD)
        {
            Dictionary<string,string> auxiliar = new Dictionary<string,string>();

            // Each child of valoresLlaves must be an element, since the loop casts every child to
            // XmlElement.
            foreach (XmlElement valorLlave in valoresLlaves)
            {
                // A missing source attribute (null Attributes entry) or a repeated "nombre"
                // (Dictionary.Add rejects duplicates) throws here, and the empty catch just skips
                // that entry.
                try
                {
                    auxiliar.Add(valorLlave.GetAttribute("nombre"), xmlNodeSeleccionadoDelDocADD.Attributes[valorLlave.GetAttribute("attribute")].Value);
                    // GetAttribute returns an empty string when the attribute is absent, so only a
                    // present, non-empty "compuesto" triggers the extra processing.
                    if (valorLlave.GetAttribute("compuesto") != "")
                    {
                        // The dictionary goes by ref, so proccessComplexKey can add entries beside
                        // the plain one already stored.
                        proccessComplexKey(ref auxiliar, valorLlave.GetAttribute("compuesto"),
                            valorLlave.GetAttribute("nombre"), xmlNodeSeleccionadoDelDocADD.Attributes[valorLlave.GetAttribute("attribute")].Value);
                    }
                }
                catch { }
            }
            return auxiliar;
        }

        /// <summary>
        /// Overwrites attributes of NodeInADDDoc with catalog values, driven by the child elements
        /// of elemento: "nombre" names the target attribute and "llave" lists the key names,
        /// separated by commas.
        /// </summary>
        [Obsolete("Obsoleto. Sustituido su uso por nueva version de resuleveCatalogos", false)]
        public void cambiaAtributo(
            XmlNode NodeInADDDoc, 
            XmlElement elemento, 
            XDocument cat,
            Dictionary<string, string> llaves)
        {
                string[] llavesB; 
                string NombreAtributo;
                string ValorCatalogo =string.Empty;

                foreach (XmlElement setAtributo in elemento)
                {
                    try
                    {
                        ValorCatalogo = string.Empty;

                        NombreAtributo = setAtributo.GetAttribute("nombre");

                        // One key name allows several values in one string; two or more names form
                        // a composite key looked up once.
                        llavesB = setAtributo.GetAttribute("llave").Split(',');

                        if (llavesB.Length == 1)
                        {
                            // Splitting on the characters of "separador"; if that attribute is
                            // empty, String.Split with an empty array splits on white space.
                            string[] multivalor = llaves[llavesB[0]].Split(setAtributo.GetAttribute("separador").ToCharArray());
                            foreach (string valor in multivalor)
                            {
                                // A part with no catalog match keeps its own text. Example: key
                                // value "01|02" with separador "|", where only "01" matches a
                                // record whose text is "Centro", gives "Centro, 02, ".
                                ValorCatalogo +=  obtenDato( cat, llavesB, new string[] { valor }) == "" ? valor + ", " : obtenDato(cat, llavesB, new string[] { valor }) + ", ";
                            }

                            // Split always returns at least one part, so the text always ends in
                            // ", " and cutting two characters is in range; the example becomes
                            // "Centro, 02".
                            ValorCatalogo = ValorCatalogo.Substring(0,  ValorCatalogo.Length-2);
                        }
                        else
                        {
                            string[] valorllave = new string[llavesB.Length];

                            for (int i = 0; i < llavesB.Length; i++)
                            {
                                // Values are gathered in the same order as the key names, since
                                // obtenDato pairs llave[i] with valorllave[i].
                                valorllave[i] = llaves[llavesB[i]];
                            }
                            
                            ValorCatalogo = obtenDato(cat, llavesB, valorllave);
                        }

                        // An empty result leaves the attribute untouched; a key missing from
                        // llaves or a missing target attribute throws and is skipped by the catch.
                        if (ValorCatalogo != string.Empty)
                        {
                            NodeInADDDoc.Attributes[NombreAtributo].Value = ValorCatalogo;
                        }
                    }
                    catch { }
                }
        }

        /// <summary>
        /// Finds the first "record" element at any depth in cat whose attributes named in llave
        /// equal the matching trimmed values, and returns its text content.
        /// </summary>
        [Obsolete("Obsoleto. Sustituido su uso por nueva version de resuleveCatalogos", false)]
        public string obtenDato(XDocument cat, string[] llave, string[] valorllave)
        {
            string ValorCatalogo;
            IEnumerable<XElement> el;
            //leer catalogo

            switch (llave.Length)
            {
                case 1:
                    // Casting a missing attribute to string gives null, so a record lacking any
                    // key attribute never matches; only the lookup values are trimmed, not the
                    // record's attributes.
                    el = from ell in cat.Descendants("record")
                         where (string)ell.Attribute(llave[0]) == valorllave[0].Trim()
                         select ell;
                    // Count() walks every match and First() starts the query over, so the catalog
                    // is scanned twice when there is a hit.
                    ValorCatalogo = el.Count() == 0 ? "" : el.First<XElement>().Value;
                    break;
                case 2:
                    el = from ell in cat.Descendants("record")
                         where (string)ell.Attribute(llave[0]) == valorllave[0].Trim() && (string)ell.Attribute(llave[1]) == valorllave[1].Trim()
                         select ell;
                    ValorCatalogo = el.Count() == 0 ? "" : el.First<XElement>().Value;
                    break;
                case 3:
                    el = from ell in cat.Descendants("record")
                         where (string)ell.Attribute(llave[0]) == valorllave[0].Trim() && (string)ell.Attribute(llave[1]) == valorllave[1].Trim() &&
                         (string)ell.Attribute(llave[2]) == valorllave[2].Trim()
                         select ell;
                    ValorCatalogo = el.Count() == 0 ? "" : el.First<XElement>().Value;
                    break;
                case 4:
                    el = from ell in cat.Descendants("record")
                         where (string)ell.Attribute(llave[0]) == valorllave[0].Trim() && (string)ell.Attribute(llave[1]) == valorllave[1].Trim() &&
                         (string)ell.Attribute(llave[2]) == valorllave[2].Trim() && (string)ell.Attribute(llave[3]) == valorllave[3].Trim()
                         select ell;
                    ValorCatalogo = el.Count() == 0 ? "" : el.First<XElement>().Value;
                    break;
                case 5:
                    el = from ell in cat.Descendants("record")
                         where (string)ell.Attribute(llave[0]) == valorllave[0].Trim() && (string)ell.Attribute(llave[1]) == valorllave[1].Trim() &&
                         (string)ell.Attribute(llave[2]) == valorllave[2].Trim() && (string)ell.Attribute(llave[3]) == valorllave[3].Trim() &&
                         (string)ell.Attribute(llave[4]) == valorllave[4].Trim()
                         select ell;
                    ValorCatalogo = el.Count() == 0 ? "" : el.First<XElement>().Value;
                    break;
                // Only one to five keys are supported; zero or more than five give "", the same as
                // no match.
                default:
                    ValorCatalogo = "";
                    break;
            }

            return ValorCatalogo;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a catalog name starting with "d_" by evaluating the XPath in each "valor"
        /// attribute of DatosTipoDocumento.xml against xmlDoc.
        /// </summary>
        public String defineCatalogo(XmlDocument xmlDoc)
        {
            string catalogoCompletoSinExtencion = "d_";
            string documentType;
            XmlDocument config = new XmlDocument();
            config.Load(System.Configuration.ConfigurationManager.AppSettings["ReportingPath"] + @"\catalogos\DatosTipoDocumento.xml");

            // Each child of the root is a group of candidate XPaths; the break ends only the inner
            // loop, so each group can add at most one value, in document order.
            foreach (var TipoDoc in config.DocumentElement.ChildNodes)
            {
                foreach (XmlElement tipoDocumento in ((XmlNode)TipoDoc).ChildNodes)
                {
                    try
                    {
                        // When the XPath selects nothing, SelectSingleNode gives null and .Value
                        // throws, so the catch moves on to the next candidate; if nothing matches
                        // at all, the result stays "d_".
                        documentType = xmlDoc.SelectSingleNode(tipoDocumento.GetAttribute("valor")).Value;
                        catalogoCompletoSinExtencion = catalogoCompletoSinExtencion + documentType;
                        break;
                    }
                    catch
                    {
                    }
                }
            }

            return catalogoCompletoSinExtencion;
        }
        /// <summary>
        /// Runs the stylesheet with no arguments and returns its whole output as one trimmed
        /// string, so surrounding white space never reaches the caller's LoadXml.
        /// </summary>
        private string XSLTransform(XmlDocument inputDocument, XslCompiledTransform XSLTDocument)
        {
            using (StringWriter sw = new StringWriter())
            {
                XSLTDocument.Transform(inputDocument, null, sw);
                return sw.ToString().Trim();
            }
        }

        /// <summary>
        /// Applies the stylesheet whose text comes from GetResourceTextFile under the given name
        /// and replaces reporteXML_AT with the result; any failure is logged through m_Debug and
        /// not rethrown.
        /// </summary>
        private void processDocument(string XSLTToPrcess, XmlDocument reportecfdi)
        {
            try
            {
                // The existence check, the Add and the lookup run under one lock on the shared
                // cache, so each stylesheet is compiled once.
                XslCompiledTransform transformacion;
                lock (xsltTtransform)
                {
                    if (!xsltTtransform.ContainsKey(XSLTToPrcess))
                    {
                        XmlDocument xsltDoc = new XmlDocument();
                        xsltDoc.LoadXml(GetResourceTextFile(XSLTToPrcess));
                        XslCompiledTransform _xSLTransform = new XslCompiledTransform();
                        _xSLTransform.Load(xsltDoc);
                        xsltTtransform.Add(XSLTToPrcess, _xSLTransform);
                    }
                    transformacion = xsltTtransform[XSLTToPrcess];
                }

                // The transform runs outside the lock because a loaded XslCompiledTransform can be
                // shared across threads.
                reporteXML_AT.LoadXml(XSLTransform(reportecfdi, transformacion));
            }
            catch (Exception eX)
            {
                m_Debug("XLSTExcecution", eX.Message + eX.InnerException);
            }
        }

        /// <summary>
        /// Same as processDocument, but a stylesheet missing from the cache is read from the
        /// catalogos\xslt folder under ReportingPath.
        /// </summary>
        private void processDocument2(string XSLTToPrcess, XmlDocument reportecfdi)
        {
            try
            {
                XslCompiledTransform transformacion;
                lock (xsltTtransform)
                {
                    if (!xsltTtransform.ContainsKey(XSLTToPrcess))
                    {
                        XmlDocument xsltDoc = new XmlDocument();
                        xsltDoc.Load(System.Configuration.ConfigurationManager.AppSettings["ReportingPath"] + @"\catalogos\xslt\" + XSLTToPrcess);
                        XslCompiledTransform _xSLTransform = new XslCompiledTransform();
                        _xSLTransform.Load(xsltDoc);
                        xsltTtransform.Add(XSLTToPrcess, _xSLTransform);
                    }
                    transformacion = xsltTtransform[XSLTToPrcess];
                }

                reporteXML_AT.LoadXml(XSLTransform(reportecfdi, transformacion));
            }
            catch (Exception eX)
            {
                m_Debug("XLSTExcecution", eX.Message + eX.InnerException);
            }

        }

        /// <summary>
        /// Rewrites attributes of the report with values from address catalogs, driven by the
        /// entries of DiccionarioDatosDomicilios.xml.
        /// </summary>
        private void desglosarLE(XmlDocument reporteCFDI)
        {
            XmlDocument documentoTipoDomicilio = new XmlDocument();  // Catálogo de Tipos de domicilio
            XmlDocument documentoCatalogoDinamico = new XmlDocument();  // DiccionarioDatosDomicilios
            string XPath = "";
            documentoCatalogoDinamico.Load(System.Configuration.ConfigurationManager.AppSettings["ReportingPath"] + @"\catalogos\DiccionarioDatosDomicilios.xml");

            foreach (XmlNode nodoTipoDomicilio in documentoCatalogoDinamico.DocumentElement)
            {
                XmlAttribute rutaValor = (XmlAttribute)nodoTipoDomicilio.SelectSingleNode("./@baseValor");
                XmlAttribute targetNombre = (XmlAttribute)nodoTipoDomicilio.SelectSingleNode("./@baseNombre");

                // An entry is skipped when its "ruta" XPath finds no node in the report, or when
                // it lacks "baseValor" or "baseNombre".
                if (reporteCFDI.SelectNodes((((XmlAttribute)nodoTipoDomicilio.SelectSingleNode("./@ruta"))).Value).Count <= 0 || rutaValor == null || targetNombre == null)
                {
                    continue;// esto implica que en el cfdi no existe nodos con el tipo de domicilio 
                }
                // One XmlDocument is reused: each Load replaces the previous entry's catalog.
                documentoTipoDomicilio.Load(System.Configuration.ConfigurationManager.AppSettings["ReportingPath"] + @"\catalogos\" + nodoTipoDomicilio.Attributes["catalogo"].Value);

                // Keys are read before any sub-node writes, so every template of this entry uses
                // the report's original values even after earlier targets are overwritten.
                Dictionary<string, string> llave = obtainKeys(nodoTipoDomicilio, reporteCFDI);
                XmlAttribute atributoPorTargetAttr =(XmlAttribute) reporteCFDI.SelectSingleNode(rutaValor.Value);
                if (atributoPorTargetAttr != null)
                {
                    llave.Add(targetNombre.Value, atributoPorTargetAttr.Value);
                }

                foreach (XmlNode subNodoDomicilio in nodoTipoDomicilio)
                { //nodos de cada tipo de domicilio
                    XPath = "";
                    XmlAttribute targetAttr = (XmlAttribute)subNodoDomicilio.SelectSingleNode("./@TargetAttr");
                    XmlAttribute xpathGetData = (XmlAttribute)subNodoDomicilio.SelectSingleNode("./@xpathGetData");

                    if (targetAttr == null || xpathGetData == null)
                    {
                        continue;
                    }
                    XmlAttribute TargetEscritura = (XmlAttribute)reporteCFDI.SelectSingleNode(targetAttr.Value);
                    if (TargetEscritura == null)
                        continue;
                    XPath = xpathGetData.Value;//se obtiene el XPath que se evaluara en el diccionario del Tipo Domicilio

                    // Plain, case-sensitive text replacement of each key name by its value.
                    // Example: template "//r[@cp='CP']" with key CP=01000 becomes
                    // "//r[@cp='01000']"; the lowercase "cp" is left alone.
                    foreach (KeyValuePair<string, string> keyValuePair in llave)
                    {
                        XPath = XPath.Replace(keyValuePair.Key, keyValuePair.Value);
                    }

                    XmlNode nodoResultado = documentoTipoDomicilio.DocumentElement.SelectSingleNode(XPath); 

                    // When the catalog XPath finds nothing, the target attribute keeps its current
                    // value.
                    TargetEscritura.Value = nodoResultado == null ? TargetEscritura.Value : nodoResultado.Value;
                 }
            }
        }

        /// <summary>
        /// metodo que obtione las llaves necesarias para encontrar los nodos requeridos en el documento dinamico por medio del diccionario domicilios
        /// </summary>
        /// <param name="nodoTipoDomicilio"></param>
        /// <param name="reporteCFDI"></param>
        /// <returns>Key(alias del diccionariodomicilio comoel rolLabel , completo y Value(valor del nodo del cfdi))</returns>
        private Dictionary<string, string> obtainKeys(XmlNode nodoTipoDomicilio, XmlDocument reporteCFDI)
        {
            // Maps each child's "id" to the value of the report attribute its "TargetAttr" XPath
            // selects; children missing either attribute, or whose XPath finds nothing, add no
            // entry, so the result may be empty.
            Dictionary<string, string> llave = new Dictionary<string, string>();
            foreach (XmlNode claveXPath in nodoTipoDomicilio)
            { //se debe contemplar los nodos <Calle/> <NuImt/> <etc/>
                XmlAttribute rutaClaveXPath = (XmlAttribute)claveXPath.SelectSingleNode("./@TargetAttr");
                XmlAttribute nombreClaveXPath = (XmlAttribute)claveXPath.SelectSingleNode("./@id");

                if (rutaClaveXPath != null && nombreClaveXPath != null)
                {
                    XmlAttribute valorClaveXPath = (XmlAttribute)reporteCFDI.SelectSingleNode(rutaClaveXPath.Value);
                    if (valorClaveXPath != null)
                        llave.Add(nombreClaveXPath.Value, valorClaveXPath.Value);
                }
            }
            return llave;
        }
        #endregion
    }
}
