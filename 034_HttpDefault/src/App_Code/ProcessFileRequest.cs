/*
 * Checks the session and the company RFC, then keeps the posted files whose extension matches a
 * DocumentType name and compresses each one. It writes the list to a temporary binary file with
 * FileUtils and passes that file's path to StampServiceClient.SetDocuments_web, together with the
 * session Guid, the isIssued flag and the metadata. Every failure is reported through
 * result.ObError rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Ext.Net;
using DSLCommon;
using DSLCommon.Utilities;
using SaciEntities.Sessions.Etc;
using TorvoTo.FiscalServices;
using System.IO;
using System.IO.Compression;
using TorvoTo.SessionsServices;


namespace HttpDefault.App_Code
{
    public class ProcessFileRequest
    {
        public static AjaxResult FileUpload(HttpFileCollection files, ObSession session, int isIssued=0, MetadataChargingProcess metaData = null) {

            AjaxResult result = new AjaxResult();

            List<string> docTypes = new List<string>();

            // Each enum name becomes a lowercase extension with a leading dot; for example, a
            // member named Abc gives ".abc".
            foreach (string dType in Enum.GetNames(typeof(DocumentType)))
            {
                docTypes.Add("." + dType.ToLower());
            }

            try
            {
                if (session != null)
                {

                    // If ControlTagSaci is null, this throws, and the outer catch reports it as a
                    // load failure.
                    string rfc = session.ControlTagSaci.Rfc;
                    if (String.IsNullOrWhiteSpace(rfc))
                    {
                        result.ObError = "La empresa no cuenta con un RFC asignado, no es posible trabajar con esta empresa. \n Favor de asignar un RFC desde la redefinición de su aplicación.";

                        return result;
                    }

                    StampServiceClient ServicioFiscalProxy = new StampServiceClient();
                    List<UploadDocument> listDocuments = new List<UploadDocument>();
                    if (files.Count > 0) {
                        for (int i = 0; i < files.Count; i++) {
                            HttpPostedFile postedFile = files[i];
                            string name = postedFile.FileName;
                            FileInfo file = new FileInfo(name);
                            // The extension is lowercased before the lookup, so the match ignores
                            // case: "file.ABC" gives ".abc".
                            if (docTypes.Contains(file.Extension.ToLower())) {
                                // A file that fails to read or compress is skipped, and the
                                // remaining files still upload.
                                try {
                                    UploadDocument carga = new UploadDocument();
                                    carga.fileCompressed = Serializer.Compress(ReadFully(postedFile.InputStream));
                                    carga.fileName = name;
                                    listDocuments.Add(carga);
                                }
                                catch (Exception) {
                                }
                            }
                        }
                        if (listDocuments.Count() > 0 && String.IsNullOrEmpty(result.ObError)) {
                            // GetTempFileName creates an empty file and returns its path. Only
                            // that path is passed to the service, not the bytes.
                            string binFileTemp = Path.GetTempFileName();
                            FileUtils fu = new FileUtils("", binFileTemp);
                            fu.WriteBinary(listDocuments);
                            result.Result = ServicioFiscalProxy.SetDocuments_web(session.Guid, binFileTemp,isIssued,metaData);
                        }
                        else {
                            // Files were posted, but none had a listed extension or all of them
                            // failed to read.
                            result.ObError = "No Existen Documentos Válidos para Procesar.";
                        }
                    }
                    else {
                        result.ObError = "No Existen Documentos Válidos para Procesar.";
                    }
                }
                else
                {
                    result.ObError = "No Existe una Sesión Activa";
                }

            }
            catch (Exception ex)
            {
                // The exception message is appended, so the caller sees the underlying cause.
                result.ObError = "No fue Posible Cargar los Documentos. "+ ex.Message;
            }

            return result;
        }

        private static byte[] ReadFully(Stream input) {
            using (MemoryStream ms = new MemoryStream()) {
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

    }
}
