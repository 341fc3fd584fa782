/*
 * Renders a layout description as an HTML page of nested tables whose field values are read from
 * an XML file. BuildHtml first collects the file's namespace declarations and loads the document
 * into fields. It then walks the layout: containers grouped by orden form rows, each container's
 * child columns hold data entries, and each entry's dotted path is resolved by GetValueAttribute
 * against the loaded document. GetValueAttribute reads the doc and _namespacesAll fields, so it
 * only works after BuildHtml has set them. Titles, labels and looked-up values have accented
 * lowercase letters turned into HTML entities, and looked-up values are HTML-escaped first.
 */
using ManageDocument.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Xml.XPath;
using System.Xml;
using System.Text;
namespace ManageDocument
{
    #region .:BuilderDocument:.
    /// <summary>
    /// Keeps the loaded XML and its namespace list in fields between BuildHtml and the lookups it
    /// makes; every BuildHtml call replaces them.
    /// </summary>
    public class BuilderDocument
    {
        #region :General public method:

        /// <summary>
        /// Build document
        /// </summary>
        /// <param name="_dataJson">Document Json</param>
        /// <param name="_xmlFile">Route document xml</param>
        /// <returns>String with document structure</returns>
        public string BuildHtml(Document _dataJson, string _xmlFile)
        {
            try
            {
                // Border, background color and font size for each of the four nested table levels
                // (page, row, column, attribute) are fixed locals, so each level's look is changed
                // here.
                string border = "0";
                string borderRow = "0";
                string borderColumns = "0";
                string borderAttributes = "0";
                string colorTable = "#FFFFFF";
                string colorTableRows = "#FFFFFF";
                string colorTableColumns = "#FFFFFF";
                string colorTableAttributes = "#FFFFFF";
                string sizeText = "15";
                string sizeTextRow = "15";
                string sizeTextColumns = "15";
                string sizeTextAttributes = "15";
                string sizeDefault = "2000px";
                string attribute = string.Empty;
                // Both fields must be set before the loop below, because every GetValueAttribute
                // call searches doc across the namespaces in _namespacesAll.
                _namespacesAll = GetAllNamespace(_xmlFile);
                doc = XDocument.Load(_xmlFile);
                _namespace = doc.Root.Name.Namespace;
                StringBuilder sb = new StringBuilder();
                sb.Append("<!DOCTYPE html>");
                sb.Append("<html>");
                sb.Append("<head>");
                sb.Append("<meta http-equiv=\"X-UA-Compatible\" content=\"IE=9\">");
                sb.Append("</head>");
                sb.Append("<body>");
                sb.Append("<table  border='" + border + "' width='" + sizeDefault + "' style='background-color:" + colorTable + "; font-size:" + sizeText + "px;' >");
                // Vertical containers sharing an orden value become one outer row, and GroupBy
                // keeps keys in order of first appearance, so rows follow the list order rather
                // than a numeric sort of orden.
                foreach (var _columns in _dataJson.vcontenedores.GroupBy(p => p.orden, (key, g) => new { key, _result = g.ToList() }))
                {
                    sb.Append(" <tr>");
                    sb.Append("<td>");
                    sb.Append("<table border='" + borderRow + "' width= '100%'  style='table-layout: fixed;background-color:" + colorTableRows + ";font-size:" + sizeTextRow + "px; '>");
                    sb.Append("<tr>");
                    foreach (var _rows in _columns._result)
                    {
                        // The title is rewritten on the caller's Document object, not on a copy.
                        _rows.titulo = _rows.titulo.Replace("á", "&aacute;").Replace("é", "&eacute;").Replace("í", "&iacute;").Replace("ó", "&oacute").Replace("ú", "&uacute;").Replace("ñ", "&ntilde;").Replace("ü", "&uuml;");

                        sb.Append("<td  width='" + _rows.tamano + "' ><div style='background-color:#E6E6E6'><b> " + _rows.titulo + "</b></div>");
                        // Columns are linked to this container by padreid equal to its id; a
                        // container with no matching columns still gets its title and an empty
                        // table.
                        var _auxColumns = _dataJson.hcontenedores.Where(c => c.padreid == _rows.id);
                        sb.Append("<table border='" + borderColumns + "' width='100%'  style='table-layout: fixed;background-color:" + colorTableColumns + ";font-size:" + sizeTextColumns + "px; '>");
                        foreach (var _datacolumns in _auxColumns)
                        {
                            sb.Append("<td width=' " + _datacolumns.tamano + " %'>");
                            sb.Append("<table border='" + borderAttributes + "' width='100%'  style='table-layout: fixed;background-color:" + colorTableAttributes + ";font-size:" + sizeTextAttributes + "px; '>");
                            // Each data entry whose padreid equals the column id becomes one row
                            // of that column's table.
                            foreach (var _datas in _dataJson.Data.Where(c => c.padreid == _datacolumns.id))
                            {
                                if (!string.IsNullOrEmpty(_datas.atributo))
                                {
                                    // A path such as "A.b + C.d" shows the values of the part
                                    // before the first '+' and the part after the last '+' joined
                                    // by a space; any parts in between are not looked up.
                                    if (_datas.atributo.Contains("+"))
                                    {
                                        attribute = GetValueAttribute(_datas.atributo.Substring(0, _datas.atributo.IndexOf("+")).Trim()) + " " + GetValueAttribute(_datas.atributo.Substring(_datas.atributo.LastIndexOf("+") + 1).Trim());
                                    }
                                    else
                                    {
                                        attribute = GetValueAttribute(_datas.atributo);
                                    }
                                    _datas.label = _datas.label.Replace("á", "&aacute;").Replace("é", "&eacute;").Replace("í", "&iacute;").Replace("ó", "&oacute").Replace("ú", "&uacute;").Replace("ñ", "&ntilde;").Replace("ü", "&uuml;");
                                }
                                else
                                {
                                    attribute = string.Empty;
                                }
                                sb.Append("<tr>");
                                sb.Append("<td>");

                                // A colon is added only when the label lacks one, e.g. "Name"
                                // gives "Name:" but "Name:" stays as it is.
                                string complemeto = _datas.label.EndsWith(":") ? "" : ":";
                                // attribute is cleared when atributo is empty, so such a field
                                // prints its label with an empty value.
                                if (attribute.Length < 200)
                                {
                                    sb.Append(_datas.label + complemeto + attribute);
                                }
                                else
                                {
                                    // Values of 200 characters or more are split at character 200
                                    // onto two lines, each with the label; a 250-character value
                                    // prints the label with the first 200 characters, a break,
                                    // then the label with the last 50.
                                    sb.Append(_datas.label + complemeto + attribute.Substring(0, 200));
                                    sb.Append("<br/>");
                                    sb.Append(_datas.label + complemeto + attribute.Substring(200));
                                }
                                sb.Append("</td>");
                                sb.Append("</tr>");
                            }
                            sb.Append("</table>");
                            sb.Append("</td>");
                        }
                        sb.Append("</table>");
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>");
                    sb.Append("</table>");
                    sb.Append("</td>");
                    sb.Append("</tr>");
                }
                sb.Append("</table>");
                sb.Append("</body>");
                sb.Append("</html>");
                return sb.ToString();
            }
            catch (Exception)
            {

                // Any failure, such as a missing file, malformed XML or a null title or label,
                // reaches the caller unchanged and no partial HTML is returned.
                throw;
            }
        }
        #endregion
        #region :Method privates:

        /// <summary>
        /// Get the value of an attribute from a dotted element path
        /// </summary>
        /// <param name="atributo">identification atribbute</param>
        /// <returns>String with value requested</returns>
        private string GetValueAttribute(string atributo)
        {
            // The path is split on dots: for "Parent.Child.name" the first segments name elements
            // and the last names the attribute, and empty segments (as in "A..b") are skipped.
            string[] rulesAtributo = atributo.Split(new Char[] { '.' });
            IEnumerable<XElement> eleLocal = null;
            string _response = string.Empty;
            try
            {
                for (int i = 0; i < rulesAtributo.Length; i++)
                {
                    if (!string.IsNullOrEmpty(rulesAtributo[i]))
                    {
                        // The first segment is searched anywhere in the document, so it need not
                        // be the root element.
                        if (i == 0)
                        {
                            // Every namespace found in the file, then no namespace, is tried in
                            // turn and the first one with matching elements wins, so a prefix-free
                            // path works whatever namespace the element uses.
                            foreach (KeyValuePair<string, string> _name in _namespacesAll.Concat(new[] { new KeyValuePair<string, string>(string.Empty, string.Empty) }))
                            {
                                _namespace = _name.Value;
                                var eleLocalX = doc.Descendants(_namespace + rulesAtributo[i]);
                                if (eleLocalX != null && eleLocalX.Count() > 0)
                                {
                                    eleLocal = eleLocalX;
                                    break;
                                }
                            }
                            // No namespace found the first element, so the lookup stops and an
                            // empty string is returned; a path of a single segment also returns
                            // empty because it never reaches the attribute step.
                            if (eleLocal == null)
                            {
                                break;
                            }
                            else if (eleLocal.Count() != 0)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            // The last segment is an attribute name looked up without a namespace,
                            // so only unprefixed attributes match; the first match across all
                            // current elements supplies the value.
                            if (i == rulesAtributo.Length - 1)
                            {

                                IEnumerable<XAttribute> ttn = eleLocal.Attributes(rulesAtributo[i]);
                                // Escaping runs before the accent replacement so the '&' of
                                // entities such as "&aacute;" is not turned into "&amp;".
                                _response = ttn.FirstOrDefault() == null ? "" : EncodeText(ttn.FirstOrDefault().Value).Replace("á", "&aacute;").Replace("é", "&eacute;").Replace("í", "&iacute;").Replace("ó", "&oacute").Replace("ú", "&uacute;").Replace("ñ", "&ntilde;").Replace("ü", "&uuml;");
                            }
                            else
                            {
                                // A middle segment is searched at any depth under all elements
                                // found so far; if no namespace finds it, eleLocal keeps the
                                // previous level's elements and the next segment is searched from
                                // there.
                                foreach (KeyValuePair<string, string> _name in _namespacesAll.Concat(new[] { new KeyValuePair<string, string>(string.Empty, string.Empty) }))
                                {
                                    _namespace = _name.Value;
                                    var eleLocalX = eleLocal.Descendants(_namespace + rulesAtributo[i]);

                                    if (eleLocalX != null && eleLocalX.Count() > 0)
                                    {
                                        eleLocal = eleLocalX;
                                        break;
                                    }
                                }
                                if (eleLocal == null || eleLocal.Count() == 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                return _response;
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Escape the HTML special characters of a text value
        /// </summary>
        /// <param name="value">Text value</param>
        /// <returns>Text with HTML special characters escaped</returns>
        private static string EncodeText(string value)
        {
            // '&' is replaced first so the ampersands added by the later replacements are not
            // escaped again, e.g. "a<b & c" becomes "a&lt;b &amp; c".
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
        }
        #endregion


        /// <summary>
        /// Get all namespace from document
        /// </summary>
        /// <param name="_xmlFile">File path</param>
        /// <returns></returns>
        private IDictionary<string, string> GetAllNamespace(string _xmlFile)
        {
            try
            {
                // This first read gives the declarations made on the first element; with DTD
                // processing prohibited, a file containing a DTD throws here.
                XPathDocument xPathDoc = new XPathDocument(XmlReader.Create(new StringReader(File.ReadAllText(_xmlFile)), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                XPathNavigator xPathNav = xPathDoc.CreateNavigator();
                xPathNav.MoveToFollowing(XPathNodeType.Element);
                IDictionary<string, string> localNamespaces = xPathNav.GetNamespacesInScope(XmlNamespaceScope.Local);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(_xmlFile);

                XPathNavigator nav = xmlDoc.CreateNavigator();
                // A second pass visits every element so namespaces declared deeper in the file are
                // added too.
                while (nav.MoveToFollowing(XPathNodeType.Element))
                {
                    var dictionary = nav.GetNamespacesInScope(XmlNamespaceScope.Local);
                    foreach (KeyValuePair<string, string> kvPair in dictionary)
                    {
                        string prefix = kvPair.Key;
                        // The default namespace has an empty prefix, so it is stored under the key
                        // "DEFAULT".
                        if (string.IsNullOrEmpty(prefix))
                        {
                            prefix = "DEFAULT";
                        }
                        // The first URI seen for a prefix wins; a later declaration reusing that
                        // prefix for another URI is not added.
                        var aux = localNamespaces.Where(c => c.Key == prefix);
                        if (aux.Count() == 0)
                        {
                            localNamespaces.Add(prefix, kvPair.Value);
                        }
                    }
                }

                return localNamespaces;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region .:Properties.:
        /// <summary>
        /// Loaded by BuildHtml and read by every path lookup.
        /// </summary>
        private XDocument doc;
        /// <summary>
        /// Set to the root namespace by BuildHtml, then overwritten by each namespace tried during
        /// a lookup.
        /// </summary>
        private XNamespace _namespace;
        /// <summary>
        /// Prefix-to-URI map from GetAllNamespace; the lookups try its URIs in order, then no
        /// namespace.
        /// </summary>
        private IDictionary<string, string> _namespacesAll;

        #endregion
    }
    #endregion
}
