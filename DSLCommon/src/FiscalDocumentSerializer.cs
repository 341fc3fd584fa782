/*
 * Turns the storage's fiscal document classes into XML text with XmlSerializer: each public method
 * picks the prefix and namespace of its schema and hands off to Serialize. GetComprobanteXML
 * strips addenda from XML that already exists. Only the two Comprobante methods pass the
 * document's fecha through ToSessionTime before serializing, and they write the converted date
 * back into the object they were given.
 */
using DSLCommon.CFDI;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using TimeZone = SaciEntities.Sessions.Etc.TimeZone;

namespace DSLCommon
{
    /// <summary>
    /// The XML text of the fiscal documents as the SAT writes them: UTF-8, with the prefixes of
    /// their schemas (cfdi, retenciones, PLZ, BCE, ...). A date that the program made (UTC or
    /// local, not read from a document) is written in the session's time zone, offset minutes from
    /// UTC, since the schemas take local dates without an offset.
    /// </summary>
    public static class FiscalDocumentSerializer
    {
        public static string SerializeComprobante(DSLCommon.CFDI.Comprobante document, TimeZone timeZone)
        {
            // fecha is overwritten in place. A second call with the same object therefore sees an
            // Unspecified date and leaves it unchanged.
            document.fecha = ToSessionTime(document.fecha, timeZone);
            return Serialize(document, "cfdi", DSLCommon.CFDI.Comprobante.XmlNamespace);
        }

        public static string SerializeComprobante(DSLCommon.CFD.Comprobante document, TimeZone timeZone)
        {
            document.fecha = ToSessionTime(document.fecha, timeZone);
            // An empty prefix binds the CFD namespace as the default one, so its elements are
            // written without a prefix.
            return Serialize(document, string.Empty, DSLCommon.CFD.Comprobante.XmlNamespace);
        }

        public static string SerializeRetenciones(Retenciones document, TimeZone timeZone)
        {
            return Serialize(document, "retenciones", Retenciones.XmlNamespace);
        }

        public static string SerializeAccounting(Polizas_1_1 document, TimeZone timeZone)
        {
            return Serialize(document, "PLZ", Polizas_1_1.XmlNamespace);
        }

        public static string SerializeAccounting_1_3(PolizasSACI_1_3 document, TimeZone timeZone)
        {
            return Serialize(document, "PLZ", PolizasSACI_1_3.XmlNamespace);
        }

        public static string SerializeAccountingCatalog(Catalogo_1_1 document, TimeZone timeZone)
        {
            return Serialize(document, "catalogocuentas", Catalogo_1_1.XmlNamespace);
        }

        public static string SerializeAccountingCatalog_1_3(CatalogoSACI_1_3 document, TimeZone timeZone)
        {
            return Serialize(document, "catalogocuentas", CatalogoSACI_1_3.XmlNamespace);
        }

        public static string SerializeBriefAccounting(Balanza_1_1 document, TimeZone timeZone)
        {
            return Serialize(document, "BCE", Balanza_1_1.XmlNamespace);
        }

        public static string SerializeBriefAccounting_1_3(BalanzaSACI_1_3 document, TimeZone timeZone)
        {
            return Serialize(document, "BCE", BalanzaSACI_1_3.XmlNamespace);
        }

        public static string SerializeAuxiliarCtas(AuxiliarCtas document, TimeZone timeZone)
        {
            return Serialize(document, "AuxiliarCtas", AuxiliarCtas.XmlNamespace);
        }

        public static string SerializeAuxiliarCtas_1_3(AuxiliarCtasSACI_1_3 document, TimeZone timeZone)
        {
            return Serialize(document, "AuxiliarCtas", AuxiliarCtasSACI_1_3.XmlNamespace);
        }

        public static string SerializeAuxiliarFolios(RepAuxFol document, TimeZone timeZone)
        {
            return Serialize(document, "RepAux", RepAuxFol.XmlNamespace);
        }

        public static string SerializeAuxiliarFolios_1_3(RepAuxFolSACI_1_3 document, TimeZone timeZone)
        {
            return Serialize(document, "RepAux", RepAuxFolSACI_1_3.XmlNamespace);
        }

        public static string SerializeDoctoDigital_1_0(DoctoDigital_1_0 document, TimeZone timeZone)
        {
            // With a null namespace, Serialize declares only the xsi prefix.
            return Serialize(document, null, null);
        }

        /// <summary>The document's XML without its addenda (the SAT's schemas leave the addenda free).</summary>
        public static string GetComprobanteXML(string xml, TimeZone timeZone)
        {
            // PreserveWhitespace keeps the text between elements as it was given, so only the
            // removed addenda change the output.
            XmlDocument document = new XmlDocument() { PreserveWhitespace = true };
            document.LoadXml(xml);
            // ToList copies the matches first, since removing nodes from the live ChildNodes list
            // while enumerating it would break the loop. Only direct children of the root whose
            // local name is Addenda are removed, in any namespace; deeper ones stay.
            foreach (XmlElement addenda in document.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Addenda").ToList())
            {
                document.DocumentElement.RemoveChild(addenda);
            }
            using (MemoryStream stream = new MemoryStream())
            {
                // UTF8Encoding(false) writes no byte order mark, so the returned string doesn't
                // begin with U+FEFF.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    document.Save(writer);
                }
                // The writer must be disposed before ToArray so that its buffered output has been
                // flushed into the stream.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static DateTime ToSessionTime(DateTime date, TimeZone timeZone)
        {
            // A date with no kind is taken as already in local session time and is returned as it
            // is.
            if (date.Kind == DateTimeKind.Unspecified)
            {
                return date;
            }
            // Example: 18:00 UTC with offset -360 gives 12:00, and a Local date is moved to UTC
            // first. A null time zone leaves the UTC time. Marking the result Unspecified keeps
            // XmlSerializer from writing a Z or an offset after it.
            return DateTime.SpecifyKind(date.ToUniversalTime().AddMinutes(timeZone == null ? 0 : timeZone.offset), DateTimeKind.Unspecified);
        }

        private static string Serialize(object document, string prefix, string xmlNamespace)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // xsi is declared for every document, and the schema's prefix only when a namespace is
            // given.
            namespaces.Add("xsi", System.Xml.Schema.XmlSchema.InstanceNamespace);
            if (xmlNamespace != null)
            {
                namespaces.Add(prefix, xmlNamespace);
            }
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    // The XmlSerializer is built from the runtime type, so the document's own
                    // class decides the element names.
                    new XmlSerializer(document.GetType()).Serialize(writer, document, namespaces);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
