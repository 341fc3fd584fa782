using System;
using System.Collections.Generic;
using System.Linq;

namespace ComponenteFiscal.Domain
{
    /// <summary>
    /// Los tipos de documento configurados (un elemento raíz, su esquema y su XSLT).
    /// </summary>
    public class Documents : List<Document>
    {
    }

    public class Document
    {
        /// <summary>Nombre local del elemento raíz, p. ej. "Comprobante".</summary>
        public string name { get; set; }
        /// <summary>Espacio de nombres del esquema.</summary>
        public string schema { get; set; }
        public string XSDfile { get; set; }
        /// <summary>XSLT de la cadena original.</summary>
        public string XSLTfile { get; set; }
        /// <summary>Clase de ComponenteFiscal.SchemaValidator.Entity que agrega los esquemas de los subnodos.</summary>
        public string subSchemaClass { get; set; }
    }

    public static class SchemaConfig
    {
        public static Document getDocumentByName(string name, Documents documents)
        {
            return documents == null ? null : documents.FirstOrDefault(d => string.Equals(d.name, name, StringComparison.Ordinal));
        }
    }
}
