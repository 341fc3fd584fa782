/*
 * Turns index-term lists into typed view rows and builds per-file status lines for an upload
 * batch. Each input string is a JSON array of name/value terms for one stored document.
 * GetHeaderFromDocuments deserializes each string and asks FactoryResult for an empty row of the
 * class tied to the view type. ProcessTerms then switches on that same view type and on each term
 * name to fill the row. The view type is fixed at construction and picks both the row class and
 * the mapping branch, so the casts inside ProcessTerms match the row FactoryResult built.
 * ProcessDocuments works on its own: it creates a temporary folder and reports one status string
 * per upload item.
 */
namespace StorageBaseEntities
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using DSLCommon;
    using DSLCommon.Add;
    using Newtonsoft.Json;
    using SaciEntities.Sessions.Etc;
    using TorvoTo.ConfigurationServices;
    public class ViewerProvider
    {
        /// <summary>
        /// directorio de los indices
        /// </summary>
        private string _pathIndex;

        /// <summary>
        /// Holds the path of the temporary folder made by the latest ProcessDocuments call. Each
        /// call replaces it with a new random folder name under the system temp path.
        /// </summary>
        private string _tempDirectory;
        /// <summary>
        /// Servicio de configuraciones
        /// </summary>
        private ConfigurationClient _config;

        /// <summary>
        /// Tipo de vista
        /// </summary>
        private ViewType _viewType;

        /// <summary>
        /// With this constructor _viewType keeps the enum's default (zero) value.
        /// GetHeaderFromDocuments then maps terms by whichever member has that value, or adds null
        /// rows if that value matches no case in FactoryResult.
        /// </summary>
        public ViewerProvider()
        {
            this._config = new ConfigurationClient();
            // Reads the index location setting from the DigitalStorage section, AppSettings group,
            // through the configuration client created just above. The client must exist before
            // this call.
            this._pathIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }

        /// <summary>
        /// The view type given here decides, for every later GetHeaderFromDocuments call, which row
        /// class is built and which term names are recognised. Nothing else in this class assigns
        /// _viewType.
        /// </summary>
        public ViewerProvider(ViewType viewType)
        {
            // Sets up the same configuration lookup as the parameterless constructor, so both
            // constructors leave _pathIndex set the same way.
            this._config = new ConfigurationClient();
            this._viewType = viewType;
            this._pathIndex = (string)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
        }


        /// <summary>
        /// Builds one row per input string, in input order, so index i of the result belongs to
        /// index i of indexTerms. An empty input list gives an empty result. Any exception while
        /// deserializing or mapping a single document is rethrown by the catch below, so one bad
        /// document aborts the whole call and no partial list is returned.
        /// </summary>
        public List<PVResult> GetHeaderFromDocuments(List<string> indexTerms)
        
        {
            List<PVResult> lstResult = new List<PVResult>();
            try
            {
                foreach (var item in indexTerms)
                {
                    // Each string must be a JSON array of IndexTerm objects. Malformed JSON makes
                    // Json.NET throw, and that ends the whole batch through the catch below.
                    List<IndexTerm> parsedTerms = JsonConvert.DeserializeObject<List<IndexTerm>>(item);
                    // A new row is made for every document so that values from one document never
                    // carry over into the next. The row's class follows _viewType, as
                    // FactoryResult shows.
                    PVResult result = FactoryResult();
                    // Passes the same _viewType that FactoryResult used, so every cast to
                    // PVAlmacenados, PVRetenciones and the rest matches the object just created.
                    // Passing a different view type here would raise InvalidCastException.
                    this.ProcessTerms(parsedTerms, ref result, this._viewType);
                    lstResult.Add(result);
                }
            }
            catch (Exception x)
            {
                // Rethrows the caught exception, so callers see the original exception type from
                // deserializing or mapping.
                throw x;
            }

            // Reached only when every document mapped without an exception.
            return lstResult;
        }

        /// <summary>
        /// factory pattern para controlar los resultados
        /// </summary>
        /// <returns></returns>
        private PVResult FactoryResult()
        {
            PVResult result = null;
            // Several view types share a row class: Almacenados and Descargas both build
            // PVAlmacenados, the two Retenciones views build PVRetenciones, and AdministradorPagos
            // and ConsultaPagos build PVPayments. Any value not listed returns null. ProcessTerms
            // casts to these classes per view type, so a change here must be matched in
            // ProcessTerms, or the casts there will throw.
            switch (this._viewType)
            {
                case ViewType.Almacenados: result = new PVAlmacenados(); break;
                case ViewType.Descargas: result = new PVAlmacenados(); break;
                case ViewType.OtherDocuments: result = new PVOthers(); break;
                case ViewType.ReciboNomina: result = new PVReciboNomina(); break;
                case ViewType.RetencionesRecibidas: result = new PVRetenciones(); break;
                case ViewType.RetencionesEmitidas: result = new PVRetenciones(); break;
                case ViewType.DoctosContabilidad: result = new PVDoctosContaBan(); break;
                case ViewType.AdministradorPagos: result = new PVPayments(); break;
                case ViewType.ConsultaPagos: result = new PVPayments(); break;
                default:
                    break;
            }

            // Null when the view type has no case above. ProcessTerms then matches no branch and
            // the null row is added unchanged.
            return result;
        }


        /// <summary>
        /// Procesa los terminos de los indices
        /// </summary>
        /// <param name="listIndexTerms"></param>
        /// <param name="result"></param>
        private void ProcessTerms(List<IndexTerm> listIndexTerms, ref PVResult result, ViewType viewType)
        {
            // Terms are applied in list order. When a name appears twice, the later value
            // overwrites the earlier one for plain fields, but association flags only ever switch
            // on and are never reset. Names not listed in the active branch are ignored. Matching
            // is exact and case-sensitive, so "fecha" does not reach the "Fecha" case. Many cases
            // pair an older lowercase or spaced name with a newer one that fills the same field.
            foreach (IndexTerm term in listIndexTerms)
            {
                // The view type is checked for every term. It is the same value for the whole list
                // because the caller passes the constructor's view type.
                switch (viewType)
                {
                    case ViewType.Almacenados:
                        // Almacenados rows take counterparty name and RFC from the receptor terms,
                        // whereas the Descargas branch takes them from the emisor terms.
                        switch (term.Name)
                        {
                            case "GuidDocument":((PVAlmacenados)result).GuidDocument = term.Value;break;
                            case "Fecha":
                                DateTime date;
                                // When TryParse fails, a value stored as a tick count is read as
                                // ticks. Otherwise date keeps its default value,
                                // DateTime.MinValue, and that is what Fecha receives. No exception
                                // is raised for an unreadable date in this branch.
                                if (!DateTime.TryParse(term.Value, out date))
                                {
                                    long lticks;
                                    // The range check stops the DateTime constructor from throwing
                                    // ArgumentOutOfRangeException. DateTime.MinValue.Ticks is 0,
                                    // so a value such as "-5" parses as a long but fails the
                                    // check, and Fecha receives MinValue. DateTime.TryParse above
                                    // uses the current culture, so the same text can give
                                    // different dates on machines with different culture settings.
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        date = new DateTime(lticks);
                                    }
                                }
                                ((PVAlmacenados)result).Fecha = date; break;
                            case "Serie":((PVAlmacenados)result).Serie = term.Value;break;
                            case "Folio": ((PVAlmacenados)result).Folio = term.Value;break;
                            case "TipoComprobante": ((PVAlmacenados)result).TipoComprobante = term.Value;break;
                            // The total is signed from the document's type term, wherever that
                            // term sits in the list, so the result does not depend on whether
                            // TipoComprobante comes before or after Total.
                            case "Total":
                                decimal total;

                                /**--para controlar que algunos tipos de documento llegarán con valor de string y generarán error**/
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out total);
                                // First throws InvalidOperationException when no TipoComprobante
                                // term exists; the bare catch then stores the unsigned total. Only
                                // "egreso" or "E" negate the amount. For example, Total "150.00"
                                // with TipoComprobante "E" gives -150.00, while "I" gives 150.00.
                                // The comparison is case-sensitive, and a null type value counts
                                // as not egreso.
                                try
                                {
                                    ((PVAlmacenados)result).Total = listIndexTerms.First(tipe => tipe.Name == "TipoComprobante").Value != "egreso" && listIndexTerms.First(tipe => tipe.Name == "TipoComprobante").Value != "E" ? total : decimal.Zero - total;
                                }
                                catch
                                {
                                    ((PVAlmacenados)result).Total = total;
                                }

                                break;
                            // NombreReceptor and RFCReceptor fill the generic RazonSocial and RFC
                            // fields, which the Descargas branch fills from the emisor terms
                            // instead.
                            case "NombreReceptor":((PVAlmacenados)result).RazonSocial = term.Value;break;
                            case "RFCReceptor": ((PVAlmacenados)result).RFC = term.Value;break;
                            case "UUID": ((PVAlmacenados)result).UUID = term.Value;break;
                            // Two term names feed EstatusDoc; if both are present, the one later
                            // in the list wins.
                            case "appStatus":
                            case "MetadataEstatusApp": ((PVAlmacenados)result).EstatusDoc = term.Value;break;
                            case "referencia":
                            case "ReferenceApp": ((PVAlmacenados)result).Referencia = term.Value; break;
                            case "observaciones":
                            case "NotesApp": ((PVAlmacenados)result).Observaciones = term.Value;break;
                            case "appNoPaymentStatus": ((PVAlmacenados)result).EstadoPagado = term.Value; break;
                            // References are read as a JSON array; null and empty values are
                            // skipped. Each reference switches on one flag by application type:
                            // Comercial sets Asociacion3, Contabilidad sets Asociacion1 and Bancos
                            // sets Asociacion2. Other types are ignored.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        // Invalid JSON here throws out of ProcessTerms and aborts
                                        // the whole GetHeaderFromDocuments call, not just this
                                        // document.
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {
                                            switch (v.ApplicationType)
                                            {
                                                case MetadataDocumentRefApplicationType.Comercial: ((PVAlmacenados)result).Asociacion3 = true; break;
                                                case MetadataDocumentRefApplicationType.Contabilidad: ((PVAlmacenados)result).Asociacion1 = true; break;
                                                case MetadataDocumentRefApplicationType.Bancos: ((PVAlmacenados)result).Asociacion2 = true; break;
                                            }
                                        }
                                    }
                                }
                                break;

                            // Only the exact text "1" sets a flag; "0", "true" or an empty value
                            // leave it as it was. Because flags are never cleared, these terms and
                            // DocumentReferences combine as a logical OR.
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVAlmacenados)result).Asociacion1 = true; break;
                            case "IsAsoBancos": if (term.Value == "1") ((PVAlmacenados)result).Asociacion2 = true; break;
                            case "IsAsoComercial": if (term.Value == "1") ((PVAlmacenados)result).Asociacion3 = true; break;

                        }
                        break;
                    // Downloaded documents use the same row class and date and total rules as
                    // Almacenados, but take RazonSocial and RFC from the emisor terms. They also
                    // fill Responsable, ValidationStatus and Proceso, which the Almacenados branch
                    // ignores.
                    case ViewType.Descargas:
                        switch (term.Name)
                        {
                            case "GuidDocument": ((PVAlmacenados)result).GuidDocument = term.Value; break;
                            case "Fecha":
                                DateTime date;
                                // Same date fallback as in the Almacenados branch: text date
                                // first, then a tick count within DateTime's range, otherwise
                                // DateTime.MinValue.
                                if (!DateTime.TryParse(term.Value, out date))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        date = new DateTime(lticks);
                                    }
                                }
                                ((PVAlmacenados)result).Fecha = date; break;
                            case "Serie": ((PVAlmacenados)result).Serie = term.Value; break;
                            case "Folio": ((PVAlmacenados)result).Folio = term.Value; break;
                            case "TipoComprobante": ((PVAlmacenados)result).TipoComprobante = term.Value; break;
                            // Negated only when the TipoComprobante term is "egreso" or "E". With
                            // no such term, the catch keeps the parsed, unsigned total. A total
                            // that fails to parse becomes 0.
                            case "Total":
                                decimal total;
                                // Invariant culture with NumberStyles.Number accepts a thousands
                                // comma and a dot decimal, so "1,234.50" becomes 1234.50. Text
                                // such as "N/A" or a null value leaves total at 0.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out total);
                                try
                                {
                                    ((PVAlmacenados)result).Total = listIndexTerms.First(tipe => tipe.Name == "TipoComprobante").Value != "egreso" && listIndexTerms.First(tipe => tipe.Name == "TipoComprobante").Value != "E" ? total : decimal.Zero - total;
                                }
                                catch
                                {
                                    ((PVAlmacenados)result).Total = total;
                                }

                                break;
                            // Here the emisor terms, not the receptor terms, fill RazonSocial and
                            // RFC.
                            case "NombreEmisor": ((PVAlmacenados)result).RazonSocial = term.Value; break;
                            case "RFCEmisor": ((PVAlmacenados)result).RFC = term.Value; break;
                            case "UUID": ((PVAlmacenados)result).UUID = term.Value; break;
                            case "appStatus":
                            case "MetadataEstatusApp": ((PVAlmacenados)result).EstatusDoc = term.Value; break;
                            case "referencia":
                            case "ReferenceApp": ((PVAlmacenados)result).Referencia = term.Value; break;
                            case "observaciones":
                            case "NotesApp": ((PVAlmacenados)result).Observaciones = term.Value; break;
                            case "usuarioresponsable":
                            case "UserResponsibleApp": ((PVAlmacenados)result).Responsable = term.Value; break;
                            case "estado validacion":
                            case "Validez":
                                // A null or empty value leaves ValidationStatus untouched. Only
                                // the exact text "OK" gives "Válido"; anything else, such as "ok"
                                // or "ERROR", gives "Inválido".
                                if (term.Value != "" && term.Value != null)
                                    ((PVAlmacenados)result).ValidationStatus = (term.Value == "OK") ? "Válido" : "Inválido";
                                break;
                            case "appNoPaymentStatus": ((PVAlmacenados)result).EstadoPagado = term.Value; break;

                            #region PAC:Asociaciones    
                            // Same three-way mapping of reference types to Asociacion1, 2 and 3 as
                            // in the Almacenados branch.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {

                                            switch (v.ApplicationType)
                                            {
                                                case MetadataDocumentRefApplicationType.Comercial: ((PVAlmacenados)result).Asociacion3 = true; break;
                                                case MetadataDocumentRefApplicationType.Contabilidad: ((PVAlmacenados)result).Asociacion1 = true; break;
                                                case MetadataDocumentRefApplicationType.Bancos: ((PVAlmacenados)result).Asociacion2 = true; break;
                                            }

                                        }
                                    }
                                }
                                break;
                            // As elsewhere, these flags switch on only for the exact value "1" and
                            // are never turned off.
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVAlmacenados)result).Asociacion1 = true; break;
                            case "IsAsoBancos": if (term.Value == "1") ((PVAlmacenados)result).Asociacion2 = true; break;
                            case "IsAsoComercial": if (term.Value == "1") ((PVAlmacenados)result).Asociacion3 = true; break;
                            #endregion
                            // Both the older and the newer process term names fill Proceso; the
                            // later term in the list wins.
                            case "proceso":
                            case "ProcessApp": ((PVAlmacenados)result).Proceso = term.Value; break;

                        }
                        break;
                    // Other documents have no Fecha term: the date comes from timeStamp or
                    // TimeStamp, with the same text-then-ticks fallback. The display name comes
                    // from the source file term.
                    case ViewType.OtherDocuments:
                        switch (term.Name)
                        {
                            case "GuidDocument": ((PVOthers)result).GuidDocument = term.Value; break;
                            case "timeStamp":
                            case "TimeStamp":
                                DateTime date;
                                // A value that is neither a readable date nor an in-range tick
                                // count leaves Fecha at DateTime.MinValue.
                                if (!DateTime.TryParse(term.Value, out date))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        date = new DateTime(lticks);
                                    }
                                }
                                ((PVOthers)result).Fecha = date; break;
                            case "archivo origen":
                            case "SourceFile":
                                // The source file value is stored as given, with no path or
                                // extension handling.
                                var filename = term.Value;
                                ((PVOthers)result).Nombre = filename;
                                
                                break;

                            case "documentType":
                            case "Type_Ext":
                                {
                                    // Tipo is set only when the value is the name of a
                                    // DocumentType member. Enum.IsDefined with a string compares
                                    // names case-sensitively, so a different casing or a numeric
                                    // text is rejected and Tipo keeps its previous value. Null is
                                    // replaced by an empty string first because Enum.IsDefined
                                    // throws on null.
                                    string temp = term.Value != null ? term.Value : "";
                                    if (Enum.IsDefined(typeof(DocumentType), temp))
                                        ((PVOthers)result).Tipo = temp;
                                }
                                break;
                            case "referencia":
                            case "ReferenceApp": ((PVOthers)result).Referencia = term.Value; break;
                            case "observaciones":
                            case "NotesApp": ((PVOthers)result).Observaciones = term.Value; break;
                            case "usuarioresponsable":
                            case "UserResponsibleApp": ((PVOthers)result).Responsable = term.Value; break;
                            case "proceso":
                            case "ProcessApp": ((PVOthers)result).Proceso = term.Value; break;
                        }
                        break;

                    // Payroll receipts keep amounts unsigned and take the employee's name and RFC
                    // from the receptor terms. Payment-period codes are translated by
                    // periodicidadPagoDesc.
                    case ViewType.ReciboNomina:
                        switch (term.Name)
                        {
                            case "GuidDocument":((PVReciboNomina)result).GuidDocument = term.Value;break;
                            case "Fecha":
                                DateTime date;
                                // Same tolerant date fallback as the other views; unlike the
                                // payment-date cases below, it never throws on unreadable text.
                                if (!DateTime.TryParse(term.Value, out date))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        date = new DateTime(lticks);
                                    }
                                }
                                ((PVReciboNomina)result).Fecha = date; break;
                            case "Total":
                                decimal total;
                                // Parse failures leave the amount at 0. Payroll totals are never
                                // negated, whatever the document type.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out total);
                                ((PVReciboNomina)result).Total = total;
                                break;
                            case "Nom SubTotal":
                                decimal subTotal;
                                // Same invariant parse as Total, so "1,000.00" becomes 1000.00 and
                                // unreadable text becomes 0.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out subTotal);
                                ((PVReciboNomina)result).SubTotal = subTotal;
                                break;
                            case "Nom Descuento":
                                decimal descuento;
                                // Same invariant parse, with 0 on failure.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out descuento);
                                ((PVReciboNomina)result).Descuento = descuento;
                                break;
                            case "UUID": ((PVReciboNomina)result).UUID = term.Value;break;
                            case "appStatus":
                            case "MetadataEstatusApp": ((PVReciboNomina)result).EstatusDoc = term.Value;break;
                            // NombreReceptor fills NombreEmpleado here, not RazonSocial as in the
                            // invoice views.
                            case "NombreReceptor": ((PVReciboNomina)result).NombreEmpleado = term.Value;break;
                            case "RFCReceptor": ((PVReciboNomina)result).RFC = term.Value;break;
                            case "Nom FechaPago":
                            case "ComplementoNominaFechaPago":
                                // The TryParse result is not checked; a failed parse leaves
                                // DateTime.MinValue, whose Ticks is 0, and the next test catches
                                // that. Convert.ToInt64 then reads the value as ticks. Non-numeric
                                // text throws FormatException, and a negative count makes the
                                // DateTime constructor throw. Either exception leaves
                                // GetHeaderFromDocuments and aborts the batch. A null value
                                // converts to 0 and gives DateTime.MinValue.
                                DateTime fechaPago;
                                DateTime.TryParse(term.Value, out fechaPago);
                                if (fechaPago.Ticks == 0)
                                {
                                    long lticks = Convert.ToInt64(term.Value);
                                    fechaPago = new DateTime(lticks);
                                }
                                ((PVReciboNomina)result).FechaPago = fechaPago;
                                break;
                            case "Nom FechaInicialPago":
                            case "ComplementoNominaFechaInicialPago":
                                DateTime fechaInicialPago;
                                // Same parse-then-ticks rule as the payment date: unreadable
                                // non-numeric text throws and stops the whole batch rather than
                                // falling back to DateTime.MinValue.
                                DateTime.TryParse(term.Value, out fechaInicialPago);
                                if (fechaInicialPago.Ticks == 0)
                                {
                                    long lticks = Convert.ToInt64(term.Value);
                                    fechaInicialPago = new DateTime(lticks);
                                }
                                ((PVReciboNomina)result).FechaInicialPago = fechaInicialPago;
                                break;
                            case "Nom FechaFinalPago":
                            case "ComplementoNominaFechaFinalPago":
                                DateTime fechaFinalPago;
                                // Same parse-then-ticks rule, with the same exceptions on
                                // unreadable or negative values.
                                DateTime.TryParse(term.Value, out fechaFinalPago);
                                if (fechaFinalPago.Ticks == 0)
                                {
                                    long lticks = Convert.ToInt64(term.Value);
                                    fechaFinalPago = new DateTime(lticks);
                                }
                                ((PVReciboNomina)result).FechaFinalPago = fechaFinalPago;
                                break;
                            
                            #region PAC:Asociaciones    
                            // Payroll rows only have flags for accounting and banks. Comercial
                            // references are ignored, and there is no IsAsoComercial case.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {
                                            switch (v.ApplicationType)
                                            {
                                                case MetadataDocumentRefApplicationType.Contabilidad: ((PVReciboNomina)result).Asociacion1 = true; break;
                                                case MetadataDocumentRefApplicationType.Bancos: ((PVReciboNomina)result).Asociacion2 = true; break;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVReciboNomina)result).Asociacion1 = true; break;
                            case "IsAsoBancos": if (term.Value == "1") ((PVReciboNomina)result).Asociacion2 = true; break;
                            #endregion
                            case "Nom Departamento":
                            case "NominaReceptorDepartamento": ((PVReciboNomina)result).Departamento = term.Value;break;
                            case "Nom NumEmpleado":
                            case "NominaReceptorNumEmpleado": ((PVReciboNomina)result).NumEmpleado = term.Value;break;
                            case "Nom NumSeguridadSocial":
                            case "NominaReceptorNumSeguridadSocial": ((PVReciboNomina)result).NumSeguridadSocial = term.Value;break;
                            case "Nom RegistroPatronal":
                            case "NominaEmisorRegistroPatronal": ((PVReciboNomina)result).RegistroPatronal = term.Value;break;
                            case "Nom PeriodicidadPago":
                            // The two-digit code is replaced by its Spanish label, for example
                            // "04" becomes "Quincenal". Unknown codes are kept as they are.
                            case "NominaReceptorPeriodicidadPago": ((PVReciboNomina)result).PeriodicidadPago = this.periodicidadPagoDesc(term.Value);break;
                            case "observaciones":
                            case "NotesApp": ((PVReciboNomina)result).Observaciones = term.Value;break;
                            case "Nom Periodo":
                            // Periodo and Ejercicio are stored as raw strings, not parsed as
                            // numbers.
                            case "Period": ((PVReciboNomina)result).Periodo = term.Value; break;
                            case "Nom Ejercicio":
                            case "Year": ((PVReciboNomina)result).Ejercicio = term.Value;break;
                            case "Nom NetoRecibo":
                            // The net amount is stored as the raw string, unlike Total, SubTotal
                            // and Descuento, which are parsed to decimals.
                            case "TotalPayRoll": ((PVReciboNomina)result).NetoRecibo = term.Value;break;
                            // Parsed with invariant culture; unreadable text stores 0 as the
                            // withheld tax total.
                            case "Nom Retencion": decimal retencion;
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out retencion);
                                ((PVReciboNomina)result).TotalImpuestosRetenidos = retencion;break;
                        }
                        break;
                    // Received retention vouchers take their date from FechaExpRet and their total
                    // from MontoTotRetRetencion, unsigned. Both retention views read RFC and name
                    // from the same RFCReceptorRet and NomDenRazSocRRet terms.
                    case ViewType.RetencionesRecibidas:
                        switch (term.Name)
                        {
                            case "GuidDocument":
                                ((PVRetenciones)result).GuidDocument = term.Value;
                                break;
                            case "FechaExpRet":
                                DateTime fechaExpRet;
                                // Same text-then-ticks fallback as Fecha in the other views; if
                                // both fail, the row gets DateTime.MinValue.
                                if (!DateTime.TryParse(term.Value, out fechaExpRet))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        fechaExpRet = new DateTime(lticks);
                                    }
                                }
                                ((PVRetenciones)result).Fecha = fechaExpRet;
                                break;
                            case "FolioRetencion":
                                ((PVRetenciones)result).Folio = term.Value;
                                break;
                            case "RFCReceptorRet":
                                ((PVRetenciones)result).RFC = term.Value;
                                break;
                            case "NomDenRazSocRRet":
                                ((PVRetenciones)result).RazonSocial = term.Value;
                                break;
                            case "MontoTotRetRetencion":
                                decimal montoTotal;
                                // No sign rule applies to retention totals; unreadable text stores
                                // 0.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out montoTotal);
                                ((PVRetenciones)result).Total = montoTotal;
                                break;
                            case "usuarioresponsable":
                            case "UserResponsibleApp":
                                ((PVRetenciones)result).Responsable = term.Value;
                                break;
                            // In this view only ClaveDescripcion fills TipoComplemento; the issued
                            // view also accepts CveRetDesc.
                            case "ClaveDescripcion":
                                ((PVRetenciones)result).TipoComplemento = term.Value;
                                break;
                            case "referencia":
                            case "ReferenceApp":
                                ((PVRetenciones)result).Referencia = term.Value;
                                break;
                            case "observaciones":
                            case "NotesApp":
                                ((PVRetenciones)result).Observaciones = term.Value;
                                break;

                            #region PAC:Asociaciones    
                            // Only the Contabilidad and Bancos types set flags here; Comercial
                            // references are ignored.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {
                                            switch (v.ApplicationType)
                                            {

                                                case MetadataDocumentRefApplicationType.Contabilidad: ((PVRetenciones)result).Asociacion1 = true; break;
                                                case MetadataDocumentRefApplicationType.Bancos: ((PVRetenciones)result).Asociacion2 = true; break;
                                            }
                                        }
                                    }

                                }
                                break;
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVRetenciones)result).Asociacion1 = true; break;
                            case "IsAsoBancos": if (term.Value == "1") ((PVRetenciones)result).Asociacion2 = true; break;
                            #endregion
                            case "UUIDRetenciones":
                                ((PVRetenciones)result).UUID = term.Value;
                                break;
                            // This view reads validity only from Validez, not from "estado
                            // validacion". An empty value leaves the field unset, and only "OK"
                            // maps to "Válido".
                            case "Validez":
                                if (term.Value != "" && term.Value != null)
                                    ((PVRetenciones)result).ValidationStatus = (term.Value == "OK") ? "Válido" : "Inválido";
                                break;
                            case "appNoPaymentStatus": ((PVRetenciones)result).EstadoPagado = term.Value; break;

                }
                        break;
                    // Issued retention vouchers map the same terms as received ones, plus the
                    // CveRetDesc alias. Validez is not handled here, so ValidationStatus is never
                    // set for this view.
                    case ViewType.RetencionesEmitidas:
                        switch (term.Name)
                        {
                            case "GuidDocument":
                                ((PVRetenciones)result).GuidDocument = term.Value;
                                break;
                            case "FechaExpRet":
                                DateTime fechaExpRet;
                                // A date that fails both the text and tick parses leaves Fecha at
                                // DateTime.MinValue.
                                if (!DateTime.TryParse(term.Value, out fechaExpRet))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        fechaExpRet = new DateTime(lticks);
                                    }
                                }
                                ((PVRetenciones)result).Fecha = fechaExpRet;
                                break;
                            case "FolioRetencion":
                                ((PVRetenciones)result).Folio = term.Value;
                                break;
                            case "RFCReceptorRet":
                                ((PVRetenciones)result).RFC = term.Value;
                                break;
                            case "NomDenRazSocRRet":
                                ((PVRetenciones)result).RazonSocial = term.Value;
                                break;
                            case "MontoTotRetRetencion":
                                decimal montoTotal;
                                // Invariant parse, unsigned, 0 on failure, as in the received
                                // view.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out montoTotal);
                                ((PVRetenciones)result).Total = montoTotal;
                                break;
                            case "usuarioresponsable":
                            case "UserResponsibleApp":
                                ((PVRetenciones)result).Responsable = term.Value;
                                break;
                            case "ClaveDescripcion":
                            case "CveRetDesc":
                                ((PVRetenciones)result).TipoComplemento = term.Value;
                                break;
                            case "referencia":
                            case "ReferenceApp":
                                ((PVRetenciones)result).Referencia = term.Value;
                                break;
                            case "observaciones":
                            case "NotesApp":
                                ((PVRetenciones)result).Observaciones = term.Value;
                                break;
                            #region PAC:Asociaciones    
                            // Same two-flag mapping as the received retention view.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {
                                            switch (v.ApplicationType)
                                            {

                                                case MetadataDocumentRefApplicationType.Contabilidad: ((PVRetenciones)result).Asociacion1 = true; break;
                                                case MetadataDocumentRefApplicationType.Bancos: ((PVRetenciones)result).Asociacion2 = true; break;
                                            }
                                        }
                                    }

                                }
                                break;
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVRetenciones)result).Asociacion1 = true; break;
                            case "IsAsoBancos": if (term.Value == "1") ((PVRetenciones)result).Asociacion2 = true; break;
                            #endregion
                            case "UUIDRetenciones":
                                ((PVRetenciones)result).UUID = term.Value;
                                break;
                            case "appNoPaymentStatus": ((PVRetenciones)result).EstadoPagado = term.Value; break;

                        }
                        break;

                    // Accounting documents take their date from EmisionDateDec and keep year,
                    // month and period description as raw strings. This branch has no association
                    // terms.
                    case ViewType.DoctosContabilidad:
                        switch (term.Name)
                        {
                            case "GuidDocument":
                                ((PVDoctosContaBan)result).GuidDocument = term.Value;
                                break;
                            case "EmisionDateDec":
                                DateTime emisionDateDec;
                                // Same tolerant date fallback; if nothing matches,
                                // DateTime.MinValue is stored.
                                if (!DateTime.TryParse(term.Value, out emisionDateDec))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        emisionDateDec = new DateTime(lticks);
                                    }
                                }
                                ((PVDoctosContaBan)result).Fecha = emisionDateDec;
                                break;
                            case "Type_Otro":
                                ((PVDoctosContaBan)result).Tipo = term.Value;
                                break;
                            case "AnioDec":
                                ((PVDoctosContaBan)result).Anio = term.Value;
                                break;
                            case "PeriodoDec":
                                ((PVDoctosContaBan)result).Mes = term.Value;
                                break;
                            case "PeriodDescDeclaracion":
                                ((PVDoctosContaBan)result).PeriodoDescripcion = term.Value;
                                break;
                            case "OperationNumDeclaracion":
                                ((PVDoctosContaBan)result).NoOperacion = term.Value;
                                break;
                            // The XML and PDF acknowledgement GUIDs are stored as text and are not
                            // checked here.
                            case "XmlAcknowledgementGuidDeclaracion":
                                ((PVDoctosContaBan)result).GuidAcuseXML = term.Value;
                                break;
                            case "PdfAcknowledgementGuidDeclaracion":
                                ((PVDoctosContaBan)result).GuidAcusePDF = term.Value;
                                break;
                            case "referencia":
                            case "ReferenceApp":
                                ((PVDoctosContaBan)result).Referencia = term.Value;
                                break;
                            case "observaciones":
                            case "NotesApp":
                                ((PVDoctosContaBan)result).Observaciones = term.Value;
                                break;
                            case "appStatus":
                            case "MetadataEstatusApp":
                                ((PVDoctosContaBan)result).EstatusDoc = term.Value;
                                break;

                        }
                        break;
                    // The payments administrator reads the issuer's RFC and name, while
                    // ConsultaPagos reads the receiver's. The rest of the mapping is the same in
                    // both views.
                    case ViewType.AdministradorPagos:
                        switch (term.Name)
                        {
                            case "GuidDocument":
                                ((PVPayments)result).GuidDocument = term.Value;
                                break;
                            case "RFCEmisor":
                                ((PVPayments)result).RFC = term.Value;
                                break;
                            case "NombreEmisor":
                                ((PVPayments)result).RazonSocial = term.Value;
                                break;
                            case "Serie":
                                ((PVPayments)result).Serie = term.Value;
                                break;
                            case "Folio":
                                ((PVPayments)result).Folio = term.Value;
                                break;
                            case "Fecha":
                                DateTime fechafac;
                                // Same text-then-ticks fallback; unreadable values give
                                // DateTime.MinValue.
                                if (!DateTime.TryParse(term.Value, out fechafac))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        fechafac = new DateTime(lticks);
                                    }
                                }
                                ((PVPayments)result).Fecha = fechafac;
                                break;
                            case "MonedaPago":
                                ((PVPayments)result).Moneda = term.Value;
                                break;
                            case "ComplementoPagoFormaDePago":
                                ((PVPayments)result).FormaPago = term.Value;
                                break;
                            // The exchange rate is stored as the raw string, not as a number.
                            case "TipoCambioPago":
                                ((PVPayments)result).TipoCambio = term.Value;
                                break;
                            case "Total":
                                decimal total;
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out total);
                                // This view looks for the lowercase term name "tipocomprobante"
                                // and negates only for "egreso", not for "E". When that term is
                                // absent, First throws and the catch keeps the positive total. For
                                // example, Total "200" next to a TipoComprobante term
                                // (capitalised) stays 200.
                                try
                                {
                                    ((PVPayments)result).Total = listIndexTerms.First(tipe => tipe.Name == "tipocomprobante").Value != "egreso" ? total : decimal.Zero - total;
                                }
                                catch
                                {
                                    ((PVPayments)result).Total = total;
                                }
                                break;
                            case "MontoPago":
                                decimal monto;
                                // The payment amount is parsed like Total but is never negated.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out monto);
                                ((PVPayments)result).Monto = monto;
                                break;                            
                            case "RfcEmisorCtaOrdPago":
                                    ((PVPayments)result).RfcEmisorCtaOrd = term.Value;
                                break;          
                            case "CtaOrdenantePago":
                                    ((PVPayments)result).CtaOrdenante = term.Value;
                                break;   
                            case "RfcEmisorCtaBenPago":
                                    ((PVPayments)result).RfcEmisorCtaBen = term.Value;
                                break;          
                            case "CtaBeneficiarioPago":
                                    ((PVPayments)result).CtaBeneficiario = term.Value;
                                break;    
                            case "UUID":
                                    ((PVPayments)result).UUID =  term.Value;
                                break;            
                            case "NumOperacionPago":
                                ((PVPayments)result).NumOperacion = term.Value;
                                break;
                            case "appStatus":
                            case "MetadataEstatusApp":
                                ((PVPayments)result).EstatusDoc = term.Value;
                                break;
                            // Payments read validity only from "estado validacion". Empty keeps
                            // the previous value, "OK" gives "Válido", and any other text gives
                            // "Inválido".
                            case "estado validacion":
                                if (term.Value != "" && term.Value != null)
                                    ((PVPayments)result).ValidationStatus = (term.Value == "OK") ? "Válido" : "Inválido";
                                break;
                            case "referencia":
                            case "ReferenceApp":
                                ((PVPayments)result).Referencia = term.Value;
                                break;
                            case "observaciones":
                            case "NotesApp":
                                ((PVPayments)result).Observaciones = term.Value;
                                break;
                            // Payment rows keep only the accounting flag, so Bancos and Comercial
                            // references are ignored.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {
                                            if (v.ApplicationType == MetadataDocumentRefApplicationType.Contabilidad)
                                            {
                                                ((PVPayments)result).Asociacion1 = true;
                                            }

                                        }
                                    }

                                }
                                break;
                            // Only the exact value "1" sets Asociacion1.
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVPayments)result).Asociacion1 = true; break;

                        }
                        break;
                    // Payment queries fill RFC and RazonSocial from the receptor terms; otherwise
                    // the mapping matches AdministradorPagos, including the lowercase
                    // tipocomprobante lookup for the sign.
                    case ViewType.ConsultaPagos:
                        switch (term.Name)
                        {
                            case "GuidDocument":
                                ((PVPayments)result).GuidDocument = term.Value;
                                break;
                            case "RFCReceptor":
                                ((PVPayments)result).RFC = term.Value;
                                break;
                            case "NombreReceptor":
                                ((PVPayments)result).RazonSocial = term.Value;
                                break;
                            case "Serie":
                                ((PVPayments)result).Serie = term.Value;
                                break;
                            case "Folio":
                                ((PVPayments)result).Folio = term.Value;
                                break;
                            case "Fecha":
                                DateTime fechafac;
                                // Same date fallback as the other views.
                                if (!DateTime.TryParse(term.Value, out fechafac))
                                {
                                    long lticks;
                                    if (long.TryParse(term.Value, out lticks) && lticks >= DateTime.MinValue.Ticks && lticks <= DateTime.MaxValue.Ticks)
                                    {
                                        fechafac = new DateTime(lticks);
                                    }
                                }
                                ((PVPayments)result).Fecha = fechafac;
                                break;
                            case "MonedaPago":
                                ((PVPayments)result).Moneda = term.Value;
                                break;
                            case "ComplementoPagoFormaDePago":
                                ((PVPayments)result).FormaPago = term.Value;
                                break;
                            case "TipoCambioPago":
                                ((PVPayments)result).TipoCambio = term.Value;
                                break;
                            case "Total":
                                decimal total;
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out total);
                                // Negated only when a term named exactly "tipocomprobante" has the
                                // value "egreso"; with no such term, the catch stores the unsigned
                                // total.
                                try
                                {
                                    ((PVPayments)result).Total = listIndexTerms.First(tipe => tipe.Name == "tipocomprobante").Value != "egreso" ? total : decimal.Zero - total;
                                }
                                catch
                                {
                                    ((PVPayments)result).Total = total;
                                }
                                break;
                            case "MontoPago":
                                decimal monto;
                                // Unsigned, with invariant parsing and 0 on failure.
                                decimal.TryParse(term.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out monto);
                                ((PVPayments)result).Monto =  monto;
                                break;
                            case "RfcEmisorCtaOrdPago":
                                ((PVPayments)result).RfcEmisorCtaOrd = term.Value;
                                break;
                            case "CtaOrdenantePago":
                                ((PVPayments)result).CtaOrdenante = term.Value;
                                break;
                            case "RfcEmisorCtaBenPago":
                                ((PVPayments)result).RfcEmisorCtaBen = term.Value;
                                break;
                            case "CtaBeneficiarioPago":
                                ((PVPayments)result).CtaBeneficiario = term.Value;
                                break;
                            case "UUID":
                                ((PVPayments)result).UUID = term.Value;
                                break;
                            case "NumOperacionPago":
                                ((PVPayments)result).NumOperacion = term.Value;
                                break;
                            case "appStatus":
                            case "MetadataEstatusApp":
                                ((PVPayments)result).EstatusDoc = term.Value;
                                break;
                            // Only "estado validacion" is read here; an empty or null value leaves
                            // ValidationStatus unset.
                            case "estado validacion":
                                if (term.Value != "" && term.Value != null)
                                    ((PVPayments)result).ValidationStatus = (term.Value == "OK") ? "Válido" : "Inválido";
                                break;
                            case "referencia":
                            case "ReferenceApp":
                                ((PVPayments)result).Referencia = term.Value;
                                break;
                            case "observaciones":
                            case "NotesApp":
                                ((PVPayments)result).Observaciones = term.Value;
                                break;
                            // Only Contabilidad references matter for payments; they set
                            // Asociacion1.
                            case "DocumentReferences":
                                string jsonstr = term.Value;
                                if (jsonstr != null)
                                {
                                    if (jsonstr.Length > 0)
                                    {
                                        var valueTemp = JsonConvert.DeserializeObject<List<MetadataDocumentRef>>(jsonstr);
                                        foreach (var v in valueTemp)
                                        {
                                            if (v.ApplicationType == MetadataDocumentRefApplicationType.Contabilidad)
                                            {
                                                ((PVPayments)result).Asociacion1 = true;
                                            }

                                        }
                                    }

                                }
                                break;
                            // Combined with DocumentReferences as a logical OR, because the flag
                            // is never cleared.
                            case "IsAsoContabilidad": if (term.Value == "1") ((PVPayments)result).Asociacion1 = true; break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Procesa un conjunto de documentos y devuelve el estatus de cada uno
        /// </summary>
        /// <param name="listToProcess"></param>
        /// <returns></returns>
        public List<string> ProcessDocuments(List<UploadDocument> listToProcess, ControlTagSaci ct)
        {
            // Gets one status string per item, in input order, whether the item succeeded or
            // failed.
            List<string> respuesta = new List<string>();
            int ok = 0;

            // A new random folder under the system temp path is created on each call, before the
            // try, so a failure to create it propagates to the caller. Only this path is shown
            // being created; the loop below does not write into it.
            _tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_tempDirectory); 
            
            try
            {
                // Errors are caught per item, so one failing item adds an error line and the loop
                // moves on. A null listToProcess throws when enumerated; the outer catch swallows
                // that and returns the list built so far.
                foreach (UploadDocument item in listToProcess)
                {
                    try
                    {                                             
                        // Only MetadataType.Imagen throws; every other type, listed or not, falls
                        // through and is reported as OK with no further work.
                        switch (item.type)
                        {
                            case MetadataType.OtherDocuments:
                                break;
                            case MetadataType.OthersComprobanesRetencion:
                                break;
                            case MetadataType.ComprobantesPagoNoEstandarizados:
                                break;
                            case MetadataType.Imagen:
                                // Thrown as an ExceptionDSL with code "0000", so the catch below
                                // reports it with the code mapped from "0000" instead of 0.
                                throw new ExceptionDSL("Not implemented", "0000", new Exception("Method not implemented OtherDocuments"));
                            default:
                                break;
                        }
                        // Success line format: "File:<name>|Estatus: OK |Tipo:<type>|GuidDocument:
                        // <guid>". Fields are separated by '|'.
                        respuesta.Add("File:" + item.fileName + "|Estatus: OK |Tipo:" + item.type.ToString() + "|GuidDocument: " + item.guidDocument);                                               
                        ok++;                     
                    }
                    catch (Exception ex)
                    {
                        // The error line starts with "File :" (space before the colon), unlike the
                        // success line. Code that parses these strings has to allow for both
                        // forms.
                        System.Text.StringBuilder errormemsg = new System.Text.StringBuilder();
                        string msg = ex.Message + " | ";
                        // The detailed message from DSLErrorHandler is what goes into the line.
                        msg = DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                        errormemsg.Append("File :" + item.fileName);
                        // For ExceptionDSL errors, the reported code is the RalvoTor code mapped
                        // from the exception's own code. Any other exception is reported with code
                        // 0 and the detailed message.
                        if (ex is ExceptionDSL)
                        {
                            // Resulting line: "File :<name>|Error: <mapped code>|<exception
                            // message>|<detailed message>".
                            string admPAQCode = DSLErrorHandler.DSLErrorConvert(((ExceptionDSL)ex).CodeError).RalvoTorCode;
                            errormemsg.Append("|Error: " + admPAQCode + "|" + ((ExceptionDSL)ex).Message + "|" + msg);
                        }
                        else
                        {
                            string admPAQCode = DSLErrorHandler.DSLErrorConvert("12499").RalvoTorCode;
                            // Any exception other than ExceptionDSL writes the literal code 0
                            // followed only by the detailed message: "File :<name>|Error:
                            // 0|<detailed message>".
                            errormemsg.Append("|Error: 0|" + msg);

                        }                     
                        // Each failed item still adds exactly one entry, so the result has as many
                        // entries as items were reached.
                        respuesta.Add(errormemsg.ToString());
                    }
                }
            }
            catch (Exception)
            {}
            // Any exception not handled per item is swallowed by the empty catch above, so callers
            // get whatever entries were added before it.
            return respuesta;
        }

        /// <summary>
        /// Turns a two-digit payment-period code into a Spanish label, with "01" to "10" and "99"
        /// recognised. Codes are matched as exact strings, so "1" without the leading zero, any
        /// other text and null come back unchanged.
        /// </summary>
        private string periodicidadPagoDesc(string value)
        {
            switch (value)
            {
                case "01":
                    return "Diario";
                case "02":
                    return "Semanal";
                case "03":
                    return "Catorcenal";
                case "04":
                    return "Quincenal";
                case "05":
                    return "Mensual";
                case "06":
                    return "Bimestral";
                case "07":
                    return "Unidad obra";
                case "08":
                    return "Comisión";
                case "09":
                    return "Precio alzado";
                case "10":
                    return "Decenal";
                case "99":
                    return "Otra Periodicidad";
            }
            return value;
        }
    }

}
