/*
 * Produces the original string of an XML tax document by applying an XSLT to it. GetCadenaOriginal
 * picks a stylesheet file name from the document type and version and compiles it on every call; a
 * null or empty folder is logged and thrown as DSL error 12024. generaCadenaOriginal takes a full
 * stylesheet path and caches compiled transforms in a shared dictionary. It logs any failure and
 * returns an empty string instead of throwing. Both trim the transform output.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Security.Cryptography;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Diagnostics;

using SaciLog;
using DSLCommon;
using UploadValidations.Common;
using UploadValidations.Entities;
using UploadValidations.Utilities;

namespace UploadValidations.Utilities
{
    public static class ComprobanteXML
    {
        public const string XSLT_ACCOUNTING = "ComprobanteAccounting.xslt";
        public const string XSLT_BRIEF_ACCOUNTING = "ComprobanteBriefAccounting.xslt";

        /// <summary>
        /// Realiza la construccion de la cadena original usando un XSLT el MetadataType indica si se generará de tipo
        /// CFDI o CFD.
        /// </summary>
        /// <param name="pathXSLT">Directorio donde se encuentran los archivos XSLT para generaer la cadena original</param>
        /// <param name="strToParse">XML que se utilizará para generar la cadena original</param>
        /// <param name="version">Versión del documento de entrada.</param>
        /// <param name="documentType">CFDI | CFD</param>
        /// <returns>Regresa la cadena del XSLT aplicado al XML de entrada.</returns>
        public static string GetCadenaOriginal(string pathXSLT, string strToParse, string version, MetadataType documentType)
        {
            string _dataString = "";
            if (pathXSLT != null && pathXSLT != "")
            {
                XslCompiledTransform myXslTrans = new XslCompiledTransform();
                // The default when nothing below matches, e.g. CFDI "3.0" or "3.1", CFD "1.0", or
                // any other MetadataType.
                string cadenaOriginalXslt = "cadenaoriginal_3_0.xslt";
                switch (documentType)
                {
                    case MetadataType.CFDI:

                        if (version == "3.3")
                            cadenaOriginalXslt = "cadenaoriginal_3_3.xslt"; //CFDI33
                        else if(version == "3.2")
                            cadenaOriginalXslt = "cadenaoriginal_3_2.xslt";
                        else if (version == "4.0")
                            cadenaOriginalXslt = "cadenaoriginal_4_0.xslt";

                        break;
                    case MetadataType.CFD:
                        if (version == "2.2")
                            cadenaOriginalXslt = "cadenaoriginal_2_2.xslt";
                        else if (version == "2.0")
                            cadenaOriginalXslt = "cadenaoriginal_2_0.xslt";
                        break;
                    case MetadataType.Retenciones:
                        // Any Retenciones version other than "2.0" falls to the else branch and
                        // uses retenciones.xslt.
                        if (version == "2.0")
                            cadenaOriginalXslt = "retenciones_2_0.xslt";
                        else // Version 1.0
                            cadenaOriginalXslt = "retenciones.xslt";
                        break;

                }
                // The folder is joined to the file name with no separator added, so it must end
                // with one.
                string path = pathXSLT + cadenaOriginalXslt;
                myXslTrans.Load(path);
                StringWriter _strWrite = new StringWriter();
                XmlReader reader = XmlReader.Create(new StringReader(strToParse));
                myXslTrans.Transform(reader, null, _strWrite);
                // Trim drops leading and trailing whitespace that the stylesheet emits around the
                // string.
                _dataString = _strWrite.ToString().Trim();
                _strWrite.Close();
            }
            else
            {
                Logger.Write(new LogEntry(DSLErrorHandler.DSL_ERROR_CODE_12024, SaciLogTools.g_categoryHandlingName, (int)SaciLogCategoryNo.GenericMessage, (int)SaciLogEventID.SaciEvent, (SaciLog.TraceEventType)(int)SaciLogSeverity.Error, "GetCadenaOriginal", (IDictionary<string, Object>)null));
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.DSL_ERROR_CODE_12024).SaciMessage, DSLErrorHandler.DSL_ERROR_CODE_12024);
            }
            return _dataString;
        }


        /// <summary>
        /// One cache shared by all callers, with keys that ignore case, so "C:\X.xslt" and
        /// "c:\x.xslt" share one compiled transform.
        /// </summary>
        private static volatile System.Collections.Concurrent.ConcurrentDictionary<string, System.Xml.Xsl.XslCompiledTransform> _xslt =
        new System.Collections.Concurrent.ConcurrentDictionary<string, System.Xml.Xsl.XslCompiledTransform> ( comparer: StringComparer.OrdinalIgnoreCase);

        public static string generaCadenaOriginal(string xsltPath, string strToParse)
        {
            var result = "";
            var detalle = "";
            try
            {
                if (xsltPath != null && xsltPath != "")
                {
                    // Two threads can both miss the key and both compile the file; AddOrUpdate
                    // keeps whichever call runs last, and later calls reuse that entry.
                    if (!_xslt.ContainsKey(xsltPath))
                    {
                        var xslt = new System.Xml.Xsl.XslCompiledTransform();
                        xslt.Load(xsltPath);
                        _xslt.AddOrUpdate(xsltPath, xslt, (k, v) => xslt);
                    }
                    var sw = new StringWriter();
                    using (var reader = XmlReader.Create(new StringReader(strToParse)))
                    {
                        // A loaded XslCompiledTransform can run Transform from several threads, so
                        // one cached instance serves concurrent calls.
                        _xslt[xsltPath].Transform(reader, null, sw);
                        result = sw.ToString().Trim();
                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with details and stack trace but not rethrown, so the caller
                // gets "", the same result as an empty path.
                detalle = DSLErrorHandler.GetDetailErrorMessageExeption(ex);
                detalle = detalle + " || " +  ex.StackTrace;
                SaciLog.Logger.Write(new LogEntry(DSLErrorHandler.DSL_ERROR_CODE_12024 + " | " + detalle, SaciLogTools.g_categoryHandlingName, (int)SaciLogCategoryNo.GenericMessage, (int)SaciLogEventID.SaciEvent, (SaciLog.TraceEventType)(int)SaciLogSeverity.Error, "generaCadenaOriginal", (IDictionary<string, Object>)null));
                
            }
           
            return result;
        }

       
    }

}
