using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Utilidades
{
    /// <summary>
    /// The document XML that the query classes fill: attributes come as text (name="value" ...)
    /// and are placed on the element at a path under the root "Documento".
    /// </summary>
    public class Documento
    {
        private readonly XElement raiz = new XElement("Documento");
        private readonly List<Concepto> conceptos = new List<Concepto>();
        public Impuestos Impuesto = new Impuestos();
        public Adicionales Adicional;

        internal static IEnumerable<XAttribute> Atributos(string atributos)
        {
            return string.IsNullOrWhiteSpace(atributos) ? Enumerable.Empty<XAttribute>() : XElement.Parse("<a " + atributos + "/>").Attributes();
        }

        internal static void Agregar(XElement nodo, string atributos)
        {
            foreach (var atributo in Atributos(atributos))
                nodo.SetAttributeValue(atributo.Name, atributo.Value);
        }

        /// <summary>
        /// Sets the attributes of the root element.
        /// </summary>
        public void SetAtributos(string atributos)
        {
            Agregar(raiz, atributos);
        }

        /// <summary>
        /// Sets the attributes of the element at the path ("A/B/C"), creating the missing elements.
        /// </summary>
        public void SetAtributos(string ruta, string atributos)
        {
            var nodo = raiz;
            foreach (var nombre in ruta.Split('/'))
            {
                var hijo = nodo.Element(nombre);
                if (hijo == null)
                    nodo.Add(hijo = new XElement(nombre));
                nodo = hijo;
            }
            Agregar(nodo, atributos);
        }

        public void AgregarConcepto(Concepto concepto)
        {
            conceptos.Add(concepto);
        }

        public override string ToString()
        {
            var documento = new XElement(raiz);
            documento.Add(Impuesto.ToXml());
            if (conceptos.Count > 0)
                documento.Add(new XElement("Conceptos", conceptos.Select(c => c.ToXml())));
            if (Adicional != null)
                documento.Add(Adicional.ToXml());
            return documento.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Taxes: the attributes of the tax block and its numbered withholdings and transfers.
        /// </summary>
        public class Impuestos
        {
            private string atributos = "";
            private readonly SortedDictionary<int, string> retenciones = new SortedDictionary<int, string>();
            private readonly SortedDictionary<int, string> traslados = new SortedDictionary<int, string>();

            public void setAtributos(string atributos)
            {
                this.atributos = atributos;
            }

            public void SetAtributosRetencion(string atributos, int numero)
            {
                retenciones[numero] = atributos;
            }

            public void SetAtributoTraslado(string atributos, int numero)
            {
                traslados[numero] = atributos;
            }

            internal XElement ToXml()
            {
                var nodo = new XElement("Impuestos");
                Agregar(nodo, atributos);
                nodo.Add(new XElement("Retenciones", retenciones.Select(r => Elemento("Retencion", r.Value))));
                nodo.Add(new XElement("Traslados", traslados.Select(t => Elemento("Traslado", t.Value))));
                return nodo;
            }
        }

        internal static XElement Elemento(string nombre, string atributos)
        {
            var nodo = new XElement(nombre);
            Agregar(nodo, atributos);
            return nodo;
        }

        /// <summary>
        /// Additional data: one element per name (a table or "Funciones") holding its attributes.
        /// </summary>
        public class Adicionales
        {
            private readonly XElement nodo;

            protected Adicionales(string nombre)
            {
                nodo = new XElement(nombre);
            }

            /// <summary>
            /// Replaces the attributes of the named element.
            /// </summary>
            public void setAtributos(string nombre, string atributos)
            {
                nodo.SetElementValue(nombre, null);
                nodo.Add(Elemento(nombre, atributos));
            }

            /// <summary>
            /// Adds attributes to the named element, creating it when missing.
            /// </summary>
            public void addAtributos(string nombre, string atributos)
            {
                var hijo = nodo.Element(nombre);
                if (hijo == null)
                    nodo.Add(hijo = new XElement(nombre));
                Agregar(hijo, atributos);
            }

            internal XElement ToXml()
            {
                return new XElement(nodo);
            }
        }

        /// <summary>
        /// Additional data of the document (header tables).
        /// </summary>
        public class AdicionalesADM : Adicionales
        {
            public AdicionalesADM() : base("Adicionales") { }
        }

        /// <summary>
        /// Additional data of one concept (detail tables).
        /// </summary>
        public class AdicionalesADMDET : Adicionales
        {
            public AdicionalesADMDET() : base("AdicionalesConcepto") { }
        }

        /// <summary>
        /// One concept (detail row): its attributes, totals, taxes and the XML fragments of its
        /// series, lots, customs entries and package detail.
        /// </summary>
        public class Concepto
        {
            private readonly string atributos;
            private readonly string atributosTotales;
            private readonly string[] fragmentos;
            public Impuestos impuesto = new Impuestos();
            public Adicionales Adicional;

            public Concepto(string atributos, string atributosTotales, string series, string lotes, string pedimentos, string detPaquete)
            {
                this.atributos = atributos;
                this.atributosTotales = atributosTotales;
                fragmentos = new[] { series, lotes, pedimentos, detPaquete };
            }

            public void agregarAtributosFunciones(string atributos)
            {
                Adicional.addAtributos("FUNCIONES", atributos);
            }

            internal XElement ToXml()
            {
                var nodo = Elemento("Concepto", atributos);
                nodo.Add(Elemento("Totales", atributosTotales));
                nodo.Add(impuesto.ToXml());
                foreach (var fragmento in fragmentos.Where(f => !string.IsNullOrEmpty(f)))
                    nodo.Add(XElement.Parse("<a>" + fragmento + "</a>").Elements());
                if (Adicional != null)
                    nodo.Add(Adicional.ToXml());
                return nodo;
            }
        }
    }
}
