using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Utilidades
{
    /// <summary>
    /// Base of the query classes of each system: reads the current row of the connection's last
    /// query as XML attribute text (name="value") and fills the document with it.
    /// </summary>
    public abstract class Aplicativo
    {
        protected Sql conexion;
        protected Documento documento = new Documento();
        /// <summary>
        /// When true, attribute names are written in lower case.
        /// </summary>
        protected bool cambiarMinusculas = true;
        /// <summary>
        /// Attribute name of a column, where it differs from the column name.
        /// </summary>
        private readonly Dictionary<string, string> atributos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The requested fields grouped by table, from "TABLA.CAMPO" lists.
        /// </summary>
        private readonly Dictionary<string, List<string>> camposPorTabla = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        protected Aplicativo(Sql conexion)
        {
            this.conexion = conexion;
        }

        public abstract string QueryGenerico(string llave, string campos, int modo, string printvaluecero, string camposRDL = "");

        public abstract void SetEmpresa(string aEmpresa);

        /// <summary>
        /// Groups a list split into table and field names (TABLA, CAMPO, TABLA, CAMPO, ...) by table.
        /// </summary>
        protected void agruparCampos(string[] campos)
        {
            for (var i = 0; i + 1 < campos.Length; i += 2)
            {
                var tabla = campos[i].Trim();
                if (tabla == "")
                    continue;
                if (!camposPorTabla.ContainsKey(tabla))
                    camposPorTabla[tabla] = new List<string>();
                if (!camposPorTabla[tabla].Contains(campos[i + 1].Trim(), StringComparer.OrdinalIgnoreCase))
                    camposPorTabla[tabla].Add(campos[i + 1].Trim());
            }
        }

        /// <summary>
        /// The requested fields of the table.
        /// </summary>
        protected string[] getCamposTabla(string tabla)
        {
            return camposPorTabla.ContainsKey(tabla) ? camposPorTabla[tabla].ToArray() : new string[0];
        }

        protected void agregarCampoAtributo(string campo, string atributo)
        {
            atributos[campo] = atributo;
        }

        private object valor(string campo)
        {
            var fila = conexion.FilaActual;
            if (fila == null || !fila.Table.Columns.Contains(campo) || fila[campo] == DBNull.Value)
                return null;
            return fila[campo];
        }

        private string texto(string campo)
        {
            var dato = valor(campo);
            return dato is DateTime ? ((DateTime)dato).ToString("s") : Convert.ToString(dato, CultureInfo.InvariantCulture) ?? "";
        }

        /// <summary>
        /// The attributes (name="value") of the columns of the current row; columns the query did
        /// not return are left out.
        /// </summary>
        protected string getAtributosTabla(string[] campos)
        {
            var resultado = new StringBuilder();
            var fila = conexion.FilaActual;
            foreach (var campo in campos)
            {
                if (fila == null || !fila.Table.Columns.Contains(campo))
                    continue;
                var nombre = atributos.ContainsKey(campo) ? atributos[campo] : campo;
                resultado.Append(' ').Append(cambiarMinusculas ? nombre.ToLower() : nombre).Append("=\"").Append(SecurityElement.Escape(texto(campo).Trim())).Append('"');
            }
            return resultado.ToString();
        }

        protected string getValorAtributo(string campo)
        {
            return texto(campo).Trim();
        }

        /// <summary>
        /// The value as the query returned it: for composite columns, an XML fragment.
        /// </summary>
        protected string getValorAtributoCompuesto(string campo)
        {
            return texto(campo);
        }

        protected string getValorAtributoNumerico(string campo)
        {
            var dato = valor(campo);
            return dato == null || texto(campo).Trim() == "" ? "0" : Convert.ToDouble(dato, CultureInfo.InvariantCulture).ToString();
        }

        /// <summary>
        /// The attributes of the XML fragment's first element, as attribute text.
        /// </summary>
        protected string getAtributosXML(string xml)
        {
            return atributosXML(xml, false);
        }

        /// <summary>
        /// As getAtributosXML, leaving out the attributes whose value is a zero amount, for every
        /// version of the document (cveresque).
        /// </summary>
        protected string getAtributosXMLDeleteZeros(string xml, string version)
        {
            return atributosXML(xml, true);
        }

        private static string atributosXML(string xml, bool sinCeros)
        {
            var elemento = string.IsNullOrWhiteSpace(xml) ? null : XElement.Parse("<a>" + xml + "</a>").Elements().FirstOrDefault();
            if (elemento == null)
                return "";
            var resultado = new StringBuilder();
            double numero;
            foreach (var atributo in elemento.Attributes())
            {
                if (sinCeros && double.TryParse(atributo.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out numero) && numero == 0)
                    continue;
                resultado.Append(' ').Append(atributo.Name).Append("=\"").Append(SecurityElement.Escape(atributo.Value)).Append('"');
            }
            return resultado.ToString();
        }

        /// <summary>
        /// Each header table named in llaves becomes an element of the document's additional
        /// data holding the fields that the query returned of it (columns named TABLA_CAMPO).
        /// </summary>
        protected void setAdicionalesTDocumento(string[] llaves)
        {
            foreach (var llave in llaves)
                documento.Adicional.addAtributos(llave, atributosDeTabla(llave));
        }

        /// <summary>
        /// As setAdicionalesTDocumento, for the detail tables of one concept.
        /// </summary>
        protected void setAdicionalesConcepto(string[] llaves, Documento.Concepto concepto)
        {
            foreach (var llave in llaves)
                concepto.Adicional.addAtributos(llave, atributosDeTabla(llave));
        }

        private string atributosDeTabla(string tabla)
        {
            var fila = conexion.FilaActual;
            var columnas = fila == null ? new string[0] : fila.Table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName).Where(c => c.StartsWith(tabla + "_", StringComparison.OrdinalIgnoreCase)).ToArray();
            foreach (var columna in columnas)
                agregarCampoAtributo(columna, columna.Substring(tabla.Length + 1));
            return getAtributosTabla(columnas);
        }
    }
}
