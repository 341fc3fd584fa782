/*
 * Fetches a public certificate that the DigitalStorage repository lacks and turns it into a
 * DSLCommon.CertificadoPublico. SearchCertificate drives the flow: it rejects unusable serials,
 * tries a zip on a configured local path, falls back to an HTTPS download with up to three
 * attempts, decodes the downloaded bytes with CipUtility, then sends the certificate as base64 to
 * the DigitalStorage service and converts the reply with
 * PublicCertificateSAT.ParserPublicCertificate. The FTP helpers probe a server with SIZE and LIST
 * commands through an optional proxy from ProxyConfiguration. GetCSDStatus reads a status from a
 * CSD text document. Settings come from a static configuration client shared by all static
 * methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using DSLCommon;
using DSLCommon.Utilities;
using TorvoTo.ConfigurationServices;
using TorvoTo.DigitalStorageServices;
using UploadValidations.Entities;
using UtilsExtensions;

namespace UploadValidations.Certificate
{
    /// <summary>
    /// Outcome codes of fileExistInFtp, one for each way the FTP probe can end.
    /// </summary>
    public enum ErroFTP
    {
        NotError,
        NotNetworkAvailable,
        NotFTPAvailable,
        FileNotFound,
        Unknown
    }

    public class SearchOutsideCertificate
    {
        /// <summary>
        /// Each new instance replaces this shared client; the static methods use whichever one is
        /// current.
        /// </summary>
        private static ConfigurationClient config = new ConfigurationClient();

        public SearchOutsideCertificate()
        {
            config = new ConfigurationClient();
        }

        /// <summary>
        /// Busca el certificado por fuera del sistema DSL
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public static DSLCommon.CertificadoPublico SearchCertificate(String Serial)
        {
            DSLCommon.CertificadoPublico CS = null;
            
            //Validar que se pueda buscar el Serial
            if (validateSerialToDownload(Serial))
            {
                // Bytes from the local zip are used as they are, while bytes from the HTTPS
                // download pass through cipUtility.decode first.
                Byte[] byteCER = null;
                //Obtener el path
                var patch_ZipLocal = (String)config.GetValue("DigitalStorage", "AppSettings", "pathCerSAT");

                //Búsqueda en el ZIP local
                byteCER = getFileByZip(Path.Combine(patch_ZipLocal, "CertsSATPAC.zip"), patch_ZipLocal, Serial + ".cer");
                // Only a failed zip lookup leads to the network download; both a missing file and
                // an extraction error give null.
                if (byteCER == null)
                {
                    String PathPACService, patch_File;
                    //Obtener la ruta del PAC Service
                    PathPACService = (String)config.GetValue("Fiscal", "AppSettings", "URLPACService");
                    PathPACService = "https://dw1." + PathPACService + "/Descargas/";

                    var cipUtility = new CipUtility();

                    //Encriptar nombre del recurso para descargar
                    patch_File = cipUtility.encode(Serial + ".cer");
                    // The name Serial + .cer is encoded with CipUtility, and .txt is appended to
                    // the encoded name to form the resource URL.
                    patch_File = PathPACService + patch_File + ".txt";
                    int lAttempts = 0;
                    // Makes up to three attempts, pausing longer after each miss: 200 ms, 400 ms,
                    // then 600 ms, for 1.2 s in total on full failure. A WebException inside
                    // getFileByHttps is rethrown as a plain Exception and leaves the loop at once.
                    // Only other failures, which return null, lead to another try.
                    do
                    {
                        byteCER = getFileByHttps(patch_File);

                        lAttempts++;
                        if (byteCER == null)
                            Thread.Sleep(200 * lAttempts);

                    } while (byteCER == null && lAttempts < 3);
                    
                    // Reached after three null results; SearchPublicCerSATBySerie does not catch
                    // it.
                    if (byteCER == null)
                        throw new Exception("No fue posible descargar el certificado. Verifique su configuración de red.");


                    byteCER = cipUtility.decode(byteCER);
                }
                var ds_lient = new DigitalStorageClient();
                TorvoTo.DigitalStorageServices.ValidatePublicCerResponse res_dsl;
                try
                {
                    // The service parses the certificate and returns its metadata. The bytes go
                    // across as base64 whichever source they came from.
                    res_dsl = ds_lient.ValidatePublicCertificate(Convert.ToBase64String(byteCER));
                }
                finally
                {
                    PublicCertificateSAT.CloseClient(ds_lient);
                }

                //Obtengo el certificado
                CS = PublicCertificateSAT.ParserPublicCertificate(res_dsl.CertificadoPublico);

            }
            else
            {
                // An unusable serial ends in this exception rather than a null result.
                throw new Exception("EL certificado no fue encontrado en el FTP del SAT");
            }


            //Retornar la descarga
            return CS;
        }

        /// <summary>
        /// Valida que el serial sea diferente de nulo y de ceros
        /// </summary>
        /// <param name="Serial"></param>
        /// <returns></returns>
        private static bool validateSerialToDownload(String Serial)
        {
            // Rules are checked in order: null or empty fails, a serial made only of zeros fails,
            // and fewer than 20 characters fails. For example, twenty zeros fail the zero rule,
            // 12345 fails the length rule, and a 20-character serial with any non-zero character
            // passes.
            if (!string.IsNullOrEmpty(Serial))
            {
                if (Serial.Replace("0", "").Length == 0)
                    return false;

                //si el serial tiene una longitud menor de 20 no se descarga
                if (Serial.Length < 20)
                    return false;                             
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Obtiene la ruta del certificado en el FTP del SAT
        /// </summary>
        /// <param name="PathFtpSAT"></param>
        /// <param name="Serial"></param>
        /// <returns></returns>
        private static String getPathFTPSAT(String PathFtpSAT, String Serial)
        {
            String pathFile;
            // The serial is rewritten by a regular-expression replacement whose pattern and
            // replacement both come from configuration. The result is appended to the base path
            // with no separator added.
            var pattern = (String)config.GetValue("Fiscal", "AppSettings", "PatternCerFtpSAT");
            var evaluator = (String)config.GetValue("Fiscal", "AppSettings", "EvaluatorCerFtpSAT");
            pathFile = Regex.Replace(Serial, pattern, evaluator);
            pathFile = PathFtpSAT + pathFile;
            return pathFile;
        }

        /// <summary>
        /// Verifica que el archivo exista en el FTP
        /// </summary>
        /// <param name="pathFtp"></param>
        /// <param name="pathFtpFile"></param>
        /// <returns></returns>
        private static ErroFTP fileExistInFtp(String pathFtp, String pathFtpFile)
        {
            try
            {
                // Probes in this order: network availability, then SIZE on the file, then LIST on
                // the directory, but only when the file probe answers unavailable. If LIST also
                // answers unavailable the server counts as not available; otherwise the file is
                // reported missing. Any exception from the probes maps to Unknown.
                if (!NetworkInterface.GetIsNetworkAvailable())
                    return ErroFTP.NotNetworkAvailable;

                if (!isFtpAvaible(pathFtpFile, "SIZE"))
                {
                    if (!isFtpAvaible(pathFtp, "LIST"))
                        return ErroFTP.NotFTPAvailable;

                    return ErroFTP.FileNotFound;
                }
            }
            catch
            {
                return ErroFTP.Unknown;
            }
            return ErroFTP.NotError;
        }

        /// <summary>
        /// Obtiene la información del Server si se encuentra activo o no
        /// </summary>
        /// <param name="PathFtpFile"></param>
        /// <param name="typeValidation"></param>
        /// <returns></returns>
        private static Boolean isFtpAvaible(String PathFtpFile, String typeValidation)
        {
            FtpWebRequest request;
            FtpWebResponse response = null;
            try
            {
                //Realizar conexion para recibir 
                request = (FtpWebRequest)WebRequest.Create(PathFtpFile);
                // typeValidation is used directly as the FTP command, such as the SIZE or LIST
                // that fileExistInFtp passes.
                request.Method = typeValidation;
                SetProxyInformation(request);
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // Only status 550 (ActionNotTakenFileUnavailable) counts as a negative answer and
                // gives false. Any other WebException goes back to the caller.
                response = (FtpWebResponse)ex.Response;
                if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    return false;
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                // Closes the response both on success and on the 550 path.
                if (response != null)
                    response.Close();
            }
            // A response with no exception means the command succeeded.
            return true;
        }

        /// <summary>
        /// Descarga un archivo de ZIP
        /// </summary>
        /// <param name="pathZipFile"></param>
        /// <param name="pathToExtract"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static Byte[] getFileByZip(String pathZipFile, String pathToExtract, String fileName)
        {
            Byte[] byteCER = null;
            try
            {
                //Extraer archivo
                var dp = ZipExtensions.ExtractFileFromZip(pathZipFile, pathToExtract, "", fileName, "", true);

                //Decodificar archivo
                var pathExtractToOpen = Path.Combine(pathToExtract, fileName);
                if (File.Exists(pathExtractToOpen))
                {
                    // The whole file is read into a buffer of its length and then deleted, so the
                    // extracted copy does not remain in the directory.
                    var streamFs = new FileStream(pathExtractToOpen, FileMode.Open);
                    byteCER = new Byte[streamFs.Length];
                    streamFs.Read(byteCER, 0, (int)streamFs.Length);
                    streamFs.Close();
                    File.Delete(pathExtractToOpen);
                }
            }
            catch (Exception ex)
            {
            }
            // Null when the file was not extracted or any step threw; exceptions are swallowed so
            // SearchCertificate can fall back to the download.
            return byteCER;
        }

        /// <summary>
        /// Descarga un archivo de HTTPS
        /// </summary>
        /// <param name="PathFile"></param>
        /// <returns></returns>
        private static Byte[] getFileByHttps(String PathFile)
        {
            Byte[] result = null;

            try
            {
                // OR-ing adds TLS 1.1 and 1.2 to the process-wide protocol set without removing
                // what is already enabled, and affects every later connection in the process.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest wr = (HttpWebRequest)WebRequest.Create(PathFile);
                wr.ContentType = "multipart/form-data;";
                wr.Method = "GET";
                wr.KeepAlive = true;
                wr.ContentLength = 0;
                // Sends the credentials of the current security context.
                wr.Credentials = CredentialCache.DefaultCredentials;
                // 600000 ms is a ten-minute timeout for each attempt.
                wr.Timeout = 600000;
                var Response = wr.GetResponse();                
                var stream = Response.GetResponseStream();

                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    result = ms.ToArray();
                }
            }
            catch (WebException ex)
            {
                // Any WebException, including HTTP error statuses and timeouts, becomes this
                // generic exception, which SearchCertificate does not catch.
                throw new Exception("No fue posible descargar el certificado. El recurso no se encuentra disponible.");
            }
            catch (Exception ex)
            {
            }

            // Null only when a non-web exception occurred.
            return result;
        }

        /// <summary>
        /// Asigna el setting del Proxy
        /// </summary>
        /// <param name="request"></param>
        private static void SetProxyInformation(FtpWebRequest request)
        {
            // A null result means the proxy is switched off, and the request keeps its default
            // proxy. Configuration errors propagate from GetProxyConfiguration.
            var settings = UploadValidations.Config.ProxyConfiguration.GetProxyConfiguration();
            if (settings != null)
            {
                request.Proxy = new WebProxy(settings.Server, settings.Port);
                request.Proxy.Credentials = new NetworkCredential(settings.User, settings.Password);
            }
        }

        /// <summary>
        /// Builds a DSLCommon.CertificadoPublico straight from raw certificate bytes: base64 key,
        /// serial from Util.getCertNumber, validity dates, subject and issuer names, and a status
        /// from GetCSDStatus. Exceptions are swallowed after the object exists, so the result may
        /// be only partly filled. For example, it can hold LlavePublica but no CertificateInf when
        /// the bytes are not a readable certificate.
        /// </summary>
        private static DSLCommon.CertificadoPublico SetDocument(Byte[] byteCER)
        {
            DSLCommon.CertificadoPublico res_CP = null;
            try
            {
                res_CP = new DSLCommon.CertificadoPublico();
                //Información del Certificado
                res_CP.LlavePublica = Convert.ToBase64String(byteCER);
                var certificado = new X509Certificate2(byteCER);
                res_CP.CertificateInf = new DSLCommon.CertificateInfo();

                res_CP.CertificateInf.SerialNumber = Util.getCertNumber(certificado);
                res_CP.CertificateInf.NotBefore = certificado.NotBefore;
                res_CP.CertificateInf.NotAfter = certificado.NotAfter;
                res_CP.CertificateInf.SubjectName = certificado.SubjectName==null?"":certificado.SubjectName.Name;
                res_CP.CertificateInf.IssuerName = certificado.IssuerName == null ? "" : certificado.IssuerName.Name;
                var estado = GetCSDStatus(res_CP.CertificateInf.SerialNumber);
                // Converts by member name, so the DigitalStorage status name must also exist in
                // the DSLCommon enum.
                res_CP.CertificateInf.ActualCSDStatus = (DSLCommon.CertificateInfoActualCSDStatus)Enum.Parse(typeof(DSLCommon.CertificateInfoActualCSDStatus), estado.ToString());

            }
            catch (Exception)
            {
            }
            return res_CP;
        }

        /// <summary>
        /// Busca en el webservice de existcsd si el certificado es valido, marcado como no valido o si no existe
        /// </summary>
        /// <param name="SerialNumber"></param>
        /// <returns></returns>
        public static TorvoTo.DigitalStorageServices.CertificateInfoActualCSDStatus GetCSDStatus(String SerialNumber)
        {
            // Kept when no enum name matches the status text.
            var estado = TorvoTo.DigitalStorageServices.CertificateInfoActualCSDStatus.Invalid;
            try
            {
                var c = new TorvoTo.DigitalStorageServices.DigitalStorageClient();
                // Only the first returned document is examined. An empty result makes First throw,
                // which ends in the 12204 error below.
                var ListCFDs = c.SearchTextDocument("CSD", SerialNumber, TorvoTo.DigitalStorageServices.SearcherParamType.ParamDocumentCode);
                var CFDs = ListCFDs.First();
                var values = CFDs.Split(new[] { '|' });
                // The last pipe-separated field is taken as the status and matched as a prefix
                // against the enum names. The first name that starts with it is then parsed
                // ignoring case; for example, a line ending in |Inv selects the first name
                // beginning with Inv.
                var status = values[values.Count() - 1];
                var names = Enum.GetNames(typeof(TorvoTo.DigitalStorageServices.CertificateInfoActualCSDStatus));
                var enumerable = names.Where(x => x.StartsWith(status));
                if (enumerable.Count() > 0)
                {
                    estado = (TorvoTo.DigitalStorageServices.CertificateInfoActualCSDStatus)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.CertificateInfoActualCSDStatus), enumerable.First(), true);
                }
            }
            catch (Exception ex)
            {
                // Every failure in the lookup, parsing included, surfaces as an ExceptionDSL
                // carrying code 12204 and the message DSLErrorHandler gives for it.
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12204").SaciMessage, "12204");
            }
            return estado;
        }
    }
}
