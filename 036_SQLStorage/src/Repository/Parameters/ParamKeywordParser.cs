/*
 * Turns a search keyword string into a comma-separated list of single-quoted condition objects,
 * each with a column in 'C', values in 'V', an 'O' code and sometimes an 'I' flag. Parse first
 * tests the whole keyword for fixed status and document-type token combinations, appends their
 * preset conditions and strips those tokens, then pulls the remaining quoted name:value tokens out
 * with a regex and maps each known name to a column in one switch. Values are cut by fixed suffix
 * lengths and date ranges go through formatDateFieldValues. parserField is a separate
 * name-to-column lookup that Parse does not call.
 */
using DSLCommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SQLStorage.Repository.Parameters
{
    /// <summary>
    /// Keeps no fields, so every call works only on its arguments and one instance can be reused.
    /// </summary>
    public class ParamKeywordParser
    {
        /// <summary>
        /// Parse a Keyword.
        /// </summary>
        /// <param name="keyword">Keyword</param>
        /// <returns></returns>
        public string Parse(string keyword)
        {

            string condiciones = string.Empty;
            // Working copy of the keyword: the combination block tests the untouched keyword but
            // removes and renames tokens only here, and the regex then scans this copy, while the
            // final fallback goes back to the original.
            string keywordParser = keyword;
            // Receives the combination conditions first, each already followed by a comma, and the
            // per-token conditions after them.
            System.Text.StringBuilder condition = new System.Text.StringBuilder();

            #region combinaciones_en_keyword
            // Only the first matching branch of this chain runs. Each test is a literal substring
            // check, and a 'NOT [0 TO z{]*' token never contains the plain '[0 TO z{]*' one
            // because 'NOT ' sits between the colon and the bracket, so "ClaveDescripcion:NOT [0
            // TO z{]*" satisfies only the branches that ask for the NOT form.
            if ((keyword.Contains("appStatus:Recibido")) && (keyword.Contains("ClaveDescripcion:NOT [0 TO z{]*")) && (keyword.Contains("formadepagop:NOT [0 TO z{]*")))
            {
                condition.Append("{'C':'Type_Otro','V':['CFDI', 'CFD'],'O':3},");
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0},");
                // The matched tokens are removed from the copy so the per-token switch below does
                // not also handle them, since it has its own cases for appStatus, formadepagop,
                // Nom NumEmpleado and Mes.
                keywordParser = keywordParser.Replace("appStatus:Recibido", "").Replace("ClaveDescripcion:NOT [0 TO z{]*", "").Replace("formadepagop:NOT [0 TO z{]*", "");
            }
            else if
               ((keyword.Contains("appStatus:NOT Recibido")) && (keyword.Contains("Nom NumEmpleado:NOT [0 TO z{]*")) && (keyword.Contains("ClaveDescripcion:NOT [0 TO z{]*")) && (keyword.Contains("Mes:NOT [0 TO z{]*")) && (keyword.Contains("formadepagop:NOT [0 TO z{]*")))
            {
                condition.Append("{'C':'Type_Otro','V':['CFDI', 'CFD'],'O':3},");
                // Same two conditions as the first branch, with 'I':1 added to the status
                // condition for the 'NOT Recibido' form; this branch also needs the NOT tokens for
                // Nom NumEmpleado and Mes.
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0,'I':1},");
                keywordParser = keywordParser.Replace("appStatus:NOT Recibido", "").Replace("Nom NumEmpleado:NOT [0 TO z{]*", "").Replace("ClaveDescripcion:NOT [0 TO z{]*", "").Replace("Mes:NOT [0 TO z{]*", "").Replace("formadepagop:NOT [0 TO z{]*", "");
            }
            else if
                (
                (keyword.Contains("appStatus:NOT Recibido")) &&
                (keyword.Contains("Nom NumEmpleado:[0 TO z{]*"))
                )
            {
                // No status condition is emitted for this combination; the appStatus token is
                // still removed, so only the Nomina type condition comes from it.
                condition.Append("{'C':'Type_Otro','V':['Nomina'],'O':0},");
                keywordParser = keywordParser.Replace("appStatus:NOT Recibido", "").Replace("Nom NumEmpleado:[0 TO z{]*", "");
            }
            else if
                (
                (keyword.Contains("appStatus:Recibido")) &&
                (keyword.Contains("ClaveDescripcion:[0 TO z{]*"))
                )
            {
                condition.Append("{'C':'Type_Otro','V':['Retenciones'],'O':0},");
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0},");
                keywordParser = keywordParser.Replace("appStatus:Recibido", "").Replace("ClaveDescripcion:[0 TO z{]*", "");
                // These renames make the switch below reach the retention cases instead of the
                // general ones, e.g. a uuid token becomes UUIDRetenciones and is handled with
                // 'O':1 rather than by the uuid length rule. Replace works on any substring, so
                // every occurrence of the old text in the copy is renamed.
                keywordParser = keywordParser.Replace("fecha", "FechaExpRet").Replace("folioStr", "FolioRetencion");
                keywordParser = keywordParser.Replace("receptor rfc", "RFCReceptorRet").Replace("receptor nombre", "NomDenRazSocRRet");
                keywordParser = keywordParser.Replace("uuid", "UUIDRetenciones").Replace("ClaveDescripcion", "CveRetDesc");
                keywordParser = keywordParser.Replace("total#", "MontoTotRetRetencion");
            }
            else if
               (
               (keyword.Contains("appStatus:NOT Recibido")) &&
               (keyword.Contains("ClaveDescripcion:[0 TO z{]*"))
               )
            {
                condition.Append("{'C':'Type_Otro','V':['Retenciones'],'O':0},");
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0, 'I':1},");
                keywordParser = keywordParser.Replace("appStatus:NOT Recibido", "").Replace("ClaveDescripcion:[0 TO z{]*", "");
                // Same renames as the Recibido retention branch; only the status condition
                // differs, carrying 'I':1.
                keywordParser = keywordParser.Replace("fecha", "FechaExpRet").Replace("folioStr", "FolioRetencion");
                keywordParser = keywordParser.Replace("receptor rfc", "RFCReceptorRet").Replace("receptor nombre", "NomDenRazSocRRet");
                keywordParser = keywordParser.Replace("uuid", "UUIDRetenciones").Replace("ClaveDescripcion", "CveRetDesc");
                keywordParser = keywordParser.Replace("total#", "MontoTotRetRetencion");
            }
            else if
              (
              (keyword.Contains("appStatus:NOT Recibido")) &&
              (keyword.Contains("Mes:[0 TO z{]*"))
              )
            {
                // No type condition here, and PeriodoDec is compared with an empty value with
                // 'I':1, the same pairing the Mes case below uses for a plain '[0 TO z{]*' value.
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0, 'I':1},");
                condition.Append("{'C':'PeriodoDec','V':[''],'O':0,'I':1},");
                keywordParser = keywordParser.Replace("appStatus:NOT Recibido", "").Replace("Mes:[0 TO z{]*", "");
            }
            else if
                (
                (keyword.Contains("appStatus:Recibido")) &&
                (keyword.Contains("formadepagop:[0 TO z{]*"))
                )
            {
                // A plain '[0 TO z{]*' on formadepagop becomes a 'NULL' value with 'I':1 in this
                // branch, unlike the formadepagop case below, which uses an empty value.
                condition.Append("{'C':'ComplementoPagoFormaDePago','V':['NULL'],'O':0,'I':1},");
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0},");
                keywordParser = keywordParser.Replace("appStatus:Recibido", "").Replace("formadepagop:[0 TO z{]*", "");
            }
            else if
                (
                (keyword.Contains("appStatus:NOT Recibido")) &&
                (keyword.Contains("formadepagop:[0 TO z{]*"))
                )
            {
                condition.Append("{'C':'ComplementoPagoFormaDePago','V':['NULL'],'O':0,'I':1},");
                condition.Append("{'C':'MetadataEstatusApp','V':['Recibido'],'O':0, 'I':1},");
                keywordParser = keywordParser.Replace("appStatus:NOT Recibido", "").Replace("formadepagop:[0 TO z{]*", "");
            }
            else if
                (
                (keyword.Contains("type:Other"))
                )
            {
                // Applies only when none of the status combinations above matched.
                condition.Append("{'C':'Type_Otro','V':['Other'],'O':0},");
                keywordParser = keywordParser.Replace("type:Other", "");
            }

            #endregion

            // After a quoted token is removed its two quotes stay behind as an empty pair;
            // dropping them keeps the quotes paired, since otherwise the regex could match the
            // closing quote of the empty pair with the opening quote of the next token as one
            // quoted space and misread the rest.
            keywordParser = keywordParser.Replace("\"\"", string.Empty);
            List<string> _otrConditions = new List<string>();
            // Matches either a double-quoted run of non-quote characters, the form the name:value
            // tokens take, or a lone word bounded by whitespace. A lone word still ends in
            // whitespace after its first character is cut, so it matches no case and adds nothing.
            Regex regularExpretionTemporal = new Regex(@"""[^""]+""|\s?\w+?\s");
            MatchCollection _regularExpretions = regularExpretionTemporal.Matches(keywordParser);
            foreach (var item in _regularExpretions)
            {
                // For a quoted token serie:AB*, [0] holds the name with its opening quote and [1]
                // holds AB* followed by the closing quote; only the text up to a second colon
                // reaches [1].
                string[] proporties = item.ToString().Split(':');
                // Cuts the first character, which for a quoted token is the opening quote.
                string property = proporties[0].Remove(0, 1);

                // Values keep the closing quote, so cases remove 1 character when only the quote
                // follows the value and 2 when a '*' precedes it: AB*" minus 2 gives AB. Where a
                // case tests for '*' itself (Nom NumEmpleado, formadepagop) it pairs the '*' form
                // with 'O':1 and the exact form with 'O':0. Names with no case add nothing.
                switch (property)
                {
                    case "fecha":
                    case "timeStamp":
                    case "FechaExpRet":
                        string noformattedDateForFecha = formatDateFieldValues(proporties[1]);
                        // The column is the name with its first letter upper-cased: fecha gives
                        // Fecha, timeStamp gives TimeStamp, FechaExpRet stays as is. Date
                        // conditions use 'O':2 with the pipe-joined dates from
                        // formatDateFieldValues.
                        _otrConditions.Add("{'C':'" + property[0].ToString().ToUpper() + property.Remove(0, 1) + "','V':['" + noformattedDateForFecha + "'],'O':2}");
                        break;
                    case "EmisionDate":
                        string noformattedDateForEmision = formatDateFieldValues(proporties[1]);
                        _otrConditions.Add("{'C':'EmisionDateDec','V':['" + noformattedDateForEmision + "'],'O':2}");
                        break;
                    case "receptor rfc":
                    case "rfcreceptor":
                        // For rfcreceptor:ABC* the value ABC* plus closing quote loses 2
                        // characters and becomes ABC with 'O':1; the spaced and joined spellings
                        // map to the same column.
                        _otrConditions.Add("{'C':'RFCReceptor','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "emisor rfc":
                    case "rfcemisor":
                        _otrConditions.Add("{'C':'RFCEmisor','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "receptor nombre":
                    case "nombrereceptor":
                        _otrConditions.Add("{'C':'NombreReceptor','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "emisor nombre":
                    case "nombreemisor":
                        _otrConditions.Add("{'C':'NombreEmisor','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "referencia":
                        _otrConditions.Add("{'C':'ReferenceApp','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "observaciones":
                        _otrConditions.Add("{'C':'NotesApp','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "uuid":
                        // Drops the closing quote, then one more character when the value contains
                        // a '*'.
                        string result = proporties[1].Remove(proporties[1].Length - 1);
                        if (result.Contains("*"))
                            result = result.Remove(result.Length - 1);

                        // A value shorter than 36 characters gets 'O':1 and one of 36 or more gets
                        // 'O':0; e.g. abc* ends as abc with 'O':1.
                        if (result.Length < 36)
                            _otrConditions.Add("{'C':'UUID','V':['" + result + "'],'O':1}");
                        else
                            _otrConditions.Add("{'C':'UUID','V':['" + result + "'],'O':0}");
                        break;
                    case "total#":
                        // total# keeps the value exact with 'O':0 after dropping only the quote;
                        // folio# and folio below are handled the same way.
                        _otrConditions.Add("{'C':'Total','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        break;
                    case "folio#":
                        _otrConditions.Add("{'C':'Folio','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        break;
                    case "folio":
                        _otrConditions.Add("{'C':'Folio','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        break;
                    case "serie":
                        _otrConditions.Add("{'C':'Serie','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "guid":
                    case "GUID":
                        _otrConditions.Add("{'C':'GuidDocument','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        break;
                    case "usuarioresponsable":
                    case "NOT usuarioresponsable":
                        // The name may carry a leading 'NOT ' inside the quotes, which is why both
                        // spellings are cases; property.Contains("NOT") then picks the 'I' flag.
                        var userResponsible = proporties[1];
                        if (userResponsible.Contains("[0 TO z{]*"))
                        {
                            userResponsible = "";

                            // A '[0 TO z{]*' value becomes an empty-value condition whose flag is
                            // the reverse of the value form: 'I':1 without NOT and 'I':0 with it,
                            // the same pattern used for Nom NumEmpleado, formadepagop and Mes.
                            _otrConditions.Add("{'C':'UserResponsibleApp','V':[''],'O':0,'I':" + (property.Contains("NOT") ? "0}" : "1}"));
                        }
                        else
                        {
                            // Otherwise the value loses the '*' and the quote, with 'O':1 and
                            // 'I':1 only for the NOT form.
                            _otrConditions.Add("{'C':'UserResponsibleApp','V':['" + userResponsible.Remove(userResponsible.Length - 2) + "'],'O':1,'I':" + (property.Contains("NOT") ? "1}" : "0}"));
                        }
                        break;
                    case "hash":
                        _otrConditions.Add("{'C':'Hash','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "documentRefGuid":
                        _otrConditions.Add("{'C':'Guid_Rel','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "appTypeReference":
                        // Only the quote is removed, so the value still holds any 'NOT ' prefix
                        // and is matched whole; a NOT prefix gives 'I':1 on the flag column
                        // compared with '1'.
                        string appTypeReference = proporties[1].Remove(proporties[1].Length - 1);
                        switch (appTypeReference)
                        {
                            case "Contabilidad":
                            case "NOT Contabilidad":
                                _otrConditions.Add("{'C':'IsAsoContabilidad','V':['1'],'O':0,'I':" + (appTypeReference.Contains("NOT") ? "1}" : "0}"));
                                break;
                            case "Bancos":
                            case "NOT Bancos":
                                _otrConditions.Add("{'C':'IsAsoBancos','V':['1'],'O':0,'I':" + (appTypeReference.Contains("NOT") ? "1}" : "0}"));
                                break;
                            case "Comercial":
                            case "NOT Comercial":
                                _otrConditions.Add("{'C':'IsAsoComercial','V':['1'],'O':0,'I':" + (appTypeReference.Contains("NOT") ? "1}" : "0}"));
                                break;
                            // Any other value adds no condition.
                            default:
                                break;
                        }
                        break;
                    case "tipocomprobante":
                    case "TipoComprobante":
                        // The NOT marker is removed and the value trimmed before use, so NOT X
                        // becomes X with 'I':1.
                        string comprobante = proporties[1].Remove(proporties[1].Length - 1);

                        if (comprobante.Contains("NOT"))
                        {
                            comprobante = comprobante.Replace("NOT", "").Trim();
                            _otrConditions.Add("{'C':'TipoComprobante','V':['" + comprobante + "'],'O':0,'I':1}");
                        }
                        else
                        {
                            _otrConditions.Add("{'C':'TipoComprobante','V':['" + comprobante + "'],'O':0,'I':0}");
                        }
                        break;
                    case "type":
                        // With NOT, the 'NOT ' text and the quote are removed and the value is
                        // exact ('O':0, 'I':1); without it, 2 characters are cut and 'O':1 is
                        // used.
                        if (proporties[1].Contains("NOT"))
                        {
                            string _type = proporties[1].Replace("NOT ", "");
                            _type = _type.Remove(_type.Length - 1);
                            _otrConditions.Add("{'C':'Type_Ext','V':['" + _type + "'],'O':0,'I':1}");
                        }
                        else
                        {
                            _otrConditions.Add("{'C':'Type_Ext','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        }
                        break;
                    case "Nom NumEmpleado":
                        // Three forms: '[0 TO z{]*' gives an empty-value check with the reversed
                        // NOT flag, a value containing '*' loses 2 characters with 'O':1, and any
                        // other value loses only the quote with 'O':0.
                        if (proporties[1].Contains("[0 TO z{]*"))
                        {
                            _otrConditions.Add("{'C':'NominaReceptorNumEmpleado','V':[''],'O':0,'I':" + (proporties[1].Contains("NOT") ? "0}" : "1}"));
                        }
                        else
                        {
                            if (proporties[1].Contains("*"))
                                _otrConditions.Add("{'C':'NominaReceptorNumEmpleado','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                            else
                                _otrConditions.Add("{'C':'NominaReceptorNumEmpleado','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        }
                        break;
                    case "formadepagop":
                        // Same three-form handling as Nom NumEmpleado, applied to
                        // ComplementoPagoFormaDePago.
                        if (proporties[1].Contains("[0 TO z{]*"))
                        {
                            _otrConditions.Add("{'C':'ComplementoPagoFormaDePago','V':[''],'O':0,'I':" + (proporties[1].Contains("NOT") ? "0}" : "1}"));
                        }
                        else
                        {
                            if (proporties[1].Contains("*"))
                                _otrConditions.Add("{'C':'ComplementoPagoFormaDePago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                            else
                                _otrConditions.Add("{'C':'ComplementoPagoFormaDePago','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        }
                        break;
                    case "DocumentReferences":
                        // The value is taken as written: quote dropped, spaces trimmed, and one
                        // single quote removed from each end if present, so 'abc' ends as abc; the
                        // result goes out with 'O':3.
                        string referenciasValor = proporties[1];
                        referenciasValor = referenciasValor.Remove(referenciasValor.Length - 1, 1);
                        referenciasValor = referenciasValor.TrimEnd();
                        referenciasValor = referenciasValor.TrimStart();
                        if (referenciasValor.Substring(0, 1) == @"'")
                        {
                            referenciasValor = referenciasValor.Substring(1, referenciasValor.Length - 1);
                        }
                        if (referenciasValor.Substring(referenciasValor.Length - 1, 1) == @"'")
                        {
                            referenciasValor = referenciasValor.Substring(0, referenciasValor.Length - 1);
                        }

                        _otrConditions.Add("{'C':'GuidDocument','V':['" + referenciasValor + "'],'O':3}");
                        break;
                    // Reached only for appStatus tokens that none of the combinations removed.
                    case "appStatus":
                        _otrConditions.Add("{'C':'MetadataEstatusApp','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "proceso":
                        _otrConditions.Add("{'C':'ProcessApp','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "estado validacion":
                        _otrConditions.Add("{'C':'Validez','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':1}");
                        break;
                    case "archivo origen":
                        _otrConditions.Add("{'C':'SourceFile','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "numoperacion":
                        _otrConditions.Add("{'C':'NumOperacionPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "documentType":
                        _otrConditions.Add("{'C':'Type_Ext','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "moneda":
                        _otrConditions.Add("{'C':'MonedaPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "formapago":
                        _otrConditions.Add("{'C':'FormaPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "tipocambio":
                        _otrConditions.Add("{'C':'TipoCambio','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "monto":
                        _otrConditions.Add("{'C':'MontoPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "rfcemisorctaord":
                        _otrConditions.Add("{'C':'RfcEmisorCtaOrdPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "ctaordenante":
                        _otrConditions.Add("{'C':'CtaOrdenantePago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "rfcemisorctaben":
                        _otrConditions.Add("{'C':'RfcEmisorCtaBenPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "ctabeneficiario":
                        _otrConditions.Add("{'C':'CtaBeneficiarioPago','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "Nom Ejercicio":
                    case "Nom Ejercicio#":
                        // Year and period values drop only the quote and keep 'O':1; the '#' and
                        // plain spellings map to the same column.
                        _otrConditions.Add("{'C':'Year','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':1}");
                        break;
                    case "Nom Periodo#":
                    case "Nom Periodo":
                        _otrConditions.Add("{'C':'Period','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':1}");
                        break;
                    case "Nom FechaInicialPago":
                        string noformattedDateForNomFechaInicialPago = formatDateFieldValues(proporties[1]);
                        _otrConditions.Add("{'C':'ComplementoNominaFechaInicialPago','V':['" + noformattedDateForNomFechaInicialPago + "'],'O':2}");
                        break;
                    case "Nom FechaFinalPago":
                        string noformattedDateForNomFechaFinalPago = formatDateFieldValues(proporties[1]);
                        _otrConditions.Add("{'C':'ComplementoNominaFechaFinalPago','V':['" + noformattedDateForNomFechaFinalPago + "'],'O':2}");
                        break;
                    case "Nom Departamento":
                        _otrConditions.Add("{'C':'NominaReceptorDepartamento','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "Nom NumSeguridadSocial":
                        _otrConditions.Add("{'C':'NominaReceptorNumSeguridadSocial','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "Nom FechaPago":
                        string noformattedDateForNomFechaPago = formatDateFieldValues(proporties[1]);
                        _otrConditions.Add("{'C':'ComplementoNominaFechaPago','V':['" + noformattedDateForNomFechaPago + "'],'O':2}");
                        break;
                    case "Nom NetoRecibo#":
                    case "Nom NetoRecibo":
                        _otrConditions.Add("{'C':'TotalPayRoll','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "Anio":
                        _otrConditions.Add("{'C':'AnioDec','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "Mes":
                        // An empty-value check uses the reversed NOT flag; any other month value
                        // loses 2 characters with 'O':1.
                        if (proporties[1].Contains("[0 TO z{]*"))
                            _otrConditions.Add("{'C':'PeriodoDec','V':[''],'O':0,'I':" + (proporties[1].Contains("NOT") ? "0}" : "1}"));
                        else
                            _otrConditions.Add("{'C':'PeriodoDec','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "periodoDesc":
                        _otrConditions.Add("{'C':'PeriodDescDeclaracion','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "noOperacion":
                        _otrConditions.Add("{'C':'OperationNumDeclaracion','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "Nom RegistroPatronal":
                        _otrConditions.Add("{'C':'NominaEmisorRegistroPatronal','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "folioStr":
                        // folioStr and the cases below up to FolioRetencion serve tokens written
                        // with retention names, including those produced by the renames in the
                        // combination block.
                        _otrConditions.Add("{'C':'FolioRetencion','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "UUIDRetenciones":
                        _otrConditions.Add("{'C':'UUIDRetenciones','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "RFCReceptorRet":
                        _otrConditions.Add("{'C':'RFCReceptorRet','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "NomDenRazSocRRet":
                        _otrConditions.Add("{'C':'NomDenRazSocRRet','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "CveRetDesc":
                        _otrConditions.Add("{'C':'CveRetDesc','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                    case "MontoTotRetRetencion":
                        // The retention total, like total#, is kept exact with 'O':0.
                        _otrConditions.Add("{'C':'MontoTotRetRetencion','V':['" + proporties[1].Remove(proporties[1].Length - 1) + "'],'O':0}");
                        break;
                    case "FolioRetencion":
                        _otrConditions.Add("{'C':'FolioRetencion','V':['" + proporties[1].Remove(proporties[1].Length - 2) + "'],'O':1}");
                        break;
                }
            }

            // Joins the per-token conditions with commas, leaving none after the last one, and
            // appends them after any combination conditions.
            _otrConditions.ForEach((x) =>
            {
                condition.Append((x == _otrConditions.Last()) ? x : x + ",");
            });

            // Fallback when the copy held no token and no combination matched: the original
            // keyword is split on ':' and used as a raw column and value, so Folio:123 gives
            // {'C':'Folio','V':['123'],'O':0}. A keyword without a colon yields an empty string.
            if (_regularExpretions.Count == 0 && condition.Length == 0)
            {
                string[] aux = keyword.Split(':');
                if (aux.Length > 1)
                    condition.Append("{'C':'" + aux[0] + "','V':['" + aux[1] + "'],'O':0}");
            }

            return condition.ToString();
        }


        /// <summary>
        /// Maps a field name to its column name without building any condition; for the Retenciones
        /// type, uuid, total, folio and the receptor fields map to their retention columns, and an
        /// unknown name is returned unchanged.
        /// </summary>
        public string parserField(string field, string type)
        {
            string fieldResult = string.Empty;
            switch (field)
            {
                case "fecha":
                case "timeStamp":
                    fieldResult = "Fecha";
                    break;
                case "receptor rfc":
                case "rfcreceptor":
                    // type is compared with the enum member's name as text, so any other string,
                    // including null, takes the general column.
                    if (type == MetadataType.Retenciones.ToString())
                        fieldResult = "RFCReceptorRet";
                    else
                        fieldResult = "RFCReceptor";
                    break;
                case "emisor rfc":
                case "rfcemisor":
                    fieldResult = "RFCEmisor";
                    break;
                case "receptor nombre":
                case "nombrereceptor":
                    if (type == MetadataType.Retenciones.ToString())
                        fieldResult = "NomDenRazSocRRet";
                    else
                        fieldResult = "NombreReceptor";
                    break;
                case "emisor nombre":
                case "nombreemisor":
                    fieldResult = "NombreEmisor";
                    break;
                case "referencia":
                    fieldResult = "ReferenceApp";
                    break;
                case "observaciones":
                    fieldResult = "NotesApp";
                    break;
                case "uuid":
                    if (type == MetadataType.Retenciones.ToString())
                        fieldResult = "UUIDRetenciones";
                    else
                        fieldResult = "UUID";
                    break;
                // Here the name is plain total; Parse expects total# for the same column.
                case "total":
                    if (type == MetadataType.Retenciones.ToString())
                        fieldResult = "MontoTotRetRetencion";
                    else
                        fieldResult = "Total";
                    break;
                case "folio":
                    if (type == MetadataType.Retenciones.ToString())
                        fieldResult = "FolioRetencion";
                    else
                        fieldResult = "Folio";
                    break;
                case "serie":
                    fieldResult = "Serie";
                    break;
                case "guid":
                    fieldResult = "GuidDocument";
                    break;
                case "usuarioresponsable":
                    fieldResult = "UserResponsibleApp";
                    break;
                case "hash":
                    fieldResult = "Hash";
                    break;
                case "documentRefGuid":
                    fieldResult = "Guid_Rel";
                    break;
                // GuidAcusePDF, GuidAcuseXML and rfc have no case in Parse's switch and are mapped
                // only here.
                case "GuidAcusePDF":
                    fieldResult = "PdfAcknowledgementGuidDeclaracion";
                    break;
                case "GuidAcuseXML":
                    fieldResult = "XmlAcknowledgementGuidDeclaracion";
                    break;
                case "appStatus":
                    fieldResult = "MetadataEstatusApp";
                    break;
                case "type":
                    fieldResult = "Type_Ext";
                    break;
                case "rfc":
                    fieldResult = "RFCDec";
                    break;
                case "noOperacion":
                    fieldResult = "OperationNumDeclaracion";
                    break;
                case "Mes":
                    fieldResult = "PeriodoDec";
                    break;
                case "archivo origen":
                    fieldResult = "SourceFile";
                    break;
                case "proceso":
                    fieldResult = "ProcessApp";
                    break;
                case "documentType":
                    fieldResult = "Type_Ext";
                    break;
                case "numoperacion":
                    fieldResult = "NumOperacionPago";
                    break;
                case "moneda":
                    fieldResult = "MonedaPago";
                    break;
                case "formapago":
                    fieldResult = "FormaPago";
                    break;
                case "tipocambio":
                    fieldResult = "TipoCambio";
                    break;
                case "monto":
                    fieldResult = "MontoPago";
                    break;
                case "rfcemisorctaord":
                    fieldResult = "RfcEmisorCtaOrdPago";
                    break;
                case "ctaordenante":
                    fieldResult = "CtaOrdenantePago";
                    break;
                case "rfcemisorctaben":
                    fieldResult = "RfcEmisorCtaBenPago";
                    break;
                case "ctabeneficiario":
                    fieldResult = "CtaBeneficiarioPago";
                    break;
                case "Nom Ejercicio":
                    fieldResult = "Year";
                    break;
                case "Nom Periodo#":
                case "Nom Periodo":
                    fieldResult = "Period";
                    break;
                case "Nom FechaInicialPago":
                    fieldResult = "ComplementoNominaFechaInicialPago";
                    break;
                case "Nom FechaFinalPago":
                    fieldResult = "ComplementoNominaFechaFinalPago";
                    break;
                case "Nom Departamento":
                    fieldResult = "NominaReceptorDepartamento";
                    break;
                case "Nom NumEmpleado":
                    fieldResult = "NominaReceptorNumEmpleado";
                    break;
                case "Nom NumSeguridadSocial":
                    fieldResult = "NominaReceptorNumSeguridadSocial";
                    break;
                case "Nom FechaPago":
                    fieldResult = "ComplementoNominaFechaPago";
                    break;
                case "Nom NetoRecibo#":
                case "Nom NetoRecibo":
                    fieldResult = "TotalPayRoll";
                    break;
                case "estado validacion":
                    fieldResult = "Validez";
                    break;
                case "Anio":
                    fieldResult = "AnioDec";
                    break;
                case "periodoDesc":
                    fieldResult = "PeriodDescDeclaracion";
                    break;
                case "EmisionDate":
                    fieldResult = "EmisionDateDec";
                    break;
                case "Nom RegistroPatronal":
                    fieldResult = "NominaEmisorRegistroPatronal";
                    break;
                case "folioStr":
                    fieldResult = "FolioRetencion";
                    break;
                // Unknown names pass through unchanged, so callers get the input back rather than
                // an empty string.
                default:
                    fieldResult = field;
                    break;
            }

            return fieldResult;
        }


        /// <summary>
        /// Formatea los valores del campo fecha desde el index.
        /// </summary>
        /// <param name="value">Valor obtenido</param>
        /// <returns></returns>
        private string formatDateFieldValues(string value)
        {
            // Turns a range value such as [A TO B] followed by the closing quote into dd/MM/yyyy
            // dates joined by '|'. Brackets go first, then the last character, the quote. Trace:
            // [0 TO N] plus quote gives "0 TO N", split into "0 " and " N", producing 01/01/1900,
            // a '|', and the date for N.
            string result = value.Replace("[", "").Replace("]", "");
            result = result.Remove(result.Length - 1);
            // Splitting on the text TO leaves the surrounding spaces on each part, which the "0 "
            // test relies on and Convert.ToInt64 tolerates.
            string[] split = { "TO" };
            string[] _dates = result.Split(split, StringSplitOptions.None);

            string finalResult = string.Empty;
            for (int i = 0; i < _dates.Count(); i++)
            {
                DateTime date;
                if (_dates[i] == "0 ")
                {
                    // A lower bound of 0 is rendered as 01/01/1900; parsing it is unambiguous
                    // whatever the culture, since day and month are both 01.
                    date = DateTime.Parse("01/01/1900");
                }
                else
                {
                    // Other parts are read as a 64-bit DateTime binary value, as produced by
                    // DateTime.ToBinary, with surrounding spaces allowed; a non-numeric part such
                    // as '*' makes Convert.ToInt64 throw a FormatException.
                    date = DateTime.FromBinary(Convert.ToInt64(_dates[i]));
                }
                // In a .NET custom format the '/' is replaced by the current culture's date
                // separator.
                finalResult += date.ToString("dd/MM/yyyy");
                // Adds '|' after every part whose text differs from the last part, so a two-part
                // range gets one separator between its dates.
                if (_dates[i] != _dates[_dates.Count() - 1])
                {
                    finalResult += "|";
                }
            }

            return finalResult;
        }
    }
}
