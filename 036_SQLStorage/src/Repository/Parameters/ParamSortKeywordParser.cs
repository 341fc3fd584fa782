/*
 * Converts a sort field name and a direction flag into a sort fragment of the form
 * ,'SORT':{'A':['Column']}. The field name goes through a name-to-column table much like
 * parserField's in the keyword parser, but with no Retenciones variants, and timeStamp maps to
 * TimeStamp rather than Fecha. A reverse sort is marked by a ':' after the column name inside the
 * quotes, and a null or empty field name yields an empty string.
 */
namespace SQLStorage.Repository.Parameters
{
    /// <summary>
    /// Holds no state; Parse depends only on its arguments.
    /// </summary>
    public class ParamSortKeywordParser
    {
        /// <summary>
        /// Parsea una expresion solr.
        /// </summary>
        /// <param name="sortKeyword"></param> Orden
        /// <param name="sortReverse"></param> Dirección del orden
        /// <returns></returns>
        public string Parse(string sortKeyword, bool sortReverse)
        {
            // Stays empty when no sort field is given, so the caller gets an empty string rather
            // than a fragment.
            string condition = string.Empty;
            // Both null and empty skip the lookup; whitespace-only text does not, and falls to the
            // default case.
            if (sortKeyword != null && sortKeyword != string.Empty)
            {
                string condicion = string.Empty;
                // Several spellings lead to one column (rfcemisor and emisor rfc, Nom Periodo and
                // Nom Periodo#), and with no type argument uuid, total and folio always map to the
                // general columns.
                switch (sortKeyword)
                {
                    case "fecha":
                        condicion = "Fecha";
                        break;
                    case "serie":
                        condicion = "Serie";
                        break;
                    case "folio":
                        condicion = "Folio";
                        break;
                    case "emisor rfc":
                        condicion = "RFCEmisor";
                        break;
                    case "emisor nombre":
                        condicion = "NombreEmisor";
                        break;
                    // timeStamp sorts on TimeStamp, whereas parserField maps it to Fecha.
                    case "timeStamp":
                        condicion = "TimeStamp";
                        break;
                    case "total":
                        condicion = "Total";
                        break;
                    case "usuarioresponsable":
                        condicion = "UserResponsibleApp";
                        break;
                    case "proceso":
                        condicion = "ProcessApp";
                        break;
                    case "referencia":
                        condicion = "ReferenceApp";
                        break;
                    case "observaciones":
                        condicion = "NotesApp";
                        break;
                    case "uuid":
                        condicion = "UUID";
                        break;
                    case "appStatus":
                        condicion = "MetadataEstatusApp";
                        break;
                    case "archivo origen":
                        condicion = "SourceFile";
                        break;
                    case "documentType":
                        condicion = "Type_Ext";
                        break;
                    case "numoperacion":
                        condicion = "NumOperacionPago";
                        break;
                    case "nombreemisor":
                        condicion = "NombreEmisor";
                        break;
                    case "rfcemisor":
                        condicion = "RFCEmisor";
                        break;
                    case "moneda":
                        condicion = "MonedaPago";
                        break;
                    case "formapago":
                        condicion = "FormaPago";
                        break;
                    case "tipocambio":
                        condicion = "TipoCambio";
                        break;
                    case "monto":
                        condicion = "MontoPago";
                        break;
                    case "rfcemisorctaord":
                        condicion = "RfcEmisorCtaOrdPago";
                        break;
                    case "ctaordenante":
                        condicion = "CtaOrdenantePago";
                        break;
                    case "rfcemisorctaben":
                        condicion = "RfcEmisorCtaBenPago";
                        break;
                    case "ctabeneficiario":
                        condicion = "CtaBeneficiarioPago";
                        break;
                    case "rfcreceptor":
                    case "receptor rfc":
                        condicion = "RFCReceptor";
                        break;
                    case "nombrereceptor":
                    case "receptor nombre":
                        condicion = "NombreReceptor";
                        break;
                    // Only the plain Nom Ejercicio spelling is listed here, while Parse in the
                    // keyword parser also accepts Nom Ejercicio#.
                    case "Nom Ejercicio":
                        condicion = "Year";
                        break;
                    case "Nom Periodo#":
                    case "Nom Periodo":
                        condicion = "Period";
                        break;
                    case "Nom FechaInicialPago":
                        condicion = "ComplementoNominaFechaInicialPago";
                        break;
                    case "Nom FechaFinalPago":
                        condicion = "ComplementoNominaFechaFinalPago";
                        break;
                    case "Nom Departamento":
                        condicion = "NominaReceptorDepartamento";
                        break;
                    case "Nom NumEmpleado":
                        condicion = "NominaReceptorNumEmpleado";
                        break;
                    case "Nom NumSeguridadSocial":
                        condicion = "NominaReceptorNumSeguridadSocial";
                        break;
                    case "Nom FechaPago":
                        condicion = "ComplementoNominaFechaPago";
                        break;
                    case "Nom NetoRecibo#":
                    case "Nom NetoRecibo":
                        condicion = "TotalPayRoll";
                        break;
                    case "estado validacion":
                        condicion = "Validez";
                        break;
                    case "type":
                        condicion = "Type_Ext";
                        break;
                    case "Anio":
                        condicion = "AnioDec";
                        break;
                    case "Mes":
                        condicion = "PeriodoDec";
                        break;
                    case "periodoDesc":
                        condicion = "PeriodDescDeclaracion";
                        break;
                    case "noOperacion":
                        condicion = "OperationNumDeclaracion";
                        break;
                    case "EmisionDate":
                        condicion = "EmisionDateDec";
                        break;
                    case "Nom RegistroPatronal":
                        condicion = "NominaEmisorRegistroPatronal";
                        break;
                    // folioStr is the only name here that maps to a retention column.
                    case "folioStr":
                        condicion = "FolioRetencion";
                        break;
                    // An unknown name is used as the column name exactly as written.
                    default:
                        condicion = sortKeyword;
                        break;
                }
                // The fragment starts with a comma, so it is not a standalone object. Trace:
                // ("total", true) gives ,'SORT':{'A':['Total:']} and ("total", false) gives
                // ,'SORT':{'A':['Total']}.
                condition = ",'SORT':{'A':['" + condicion + (sortReverse ? ":" : "") + "']}";
            }
            return condition;
        }
    }
}
