/*
 * Looks up a public certificate by serial number and checks base64 certificates against the
 * DigitalStorage service, storing certificates back into that repository when configuration
 * allows. SearchPublicCerSATBySerie asks the repository first. Only when the stored key is empty
 * and the DownloadPublicCertificate setting is true does it hand the serial to
 * SearchOutsideCertificate.SearchCertificate, which calls back into ParserPublicCertificate and
 * CloseClient. Each method opens its own DigitalStorageClient and releases it through CloseClient
 * in a finally block, and settings come from a static configuration client shared by all static
 * methods.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using DSLCommon;
using DSLCommon.Utilities;
using TorvoTo.ConfigurationServices;
using TorvoTo.DigitalStorageServices;
using ValidatePublicCerResponse = TorvoTo.DigitalStorageServices.ValidatePublicCerResponse;

namespace UploadValidations.Certificate
{
    public class PublicCertificateSAT
    {
        /// <summary>
        /// Shared by the static methods, which work without any instance; each new instance
        /// replaces it with a fresh client.
        /// </summary>
        private static ConfigurationClient config = new ConfigurationClient();

        public PublicCertificateSAT()
        {
            config = new ConfigurationClient();
        }

        /// <summary>
        /// Buscar un certificado publico por el numero de serie
        /// </summary>
        /// <param name="Serial">Numero de serie del certificado public</param>
        /// <returns></returns>
        public static DSLCommon.CertificadoPublico SearchPublicCerSATBySerie(String Serial)
        {
            // Read before the serial is checked, so a missing or non-boolean value makes
            // Boolean.Parse throw even for an empty serial.
            var DP_DownloadPublicOutside = Boolean.Parse((string)config.GetValue("Fiscal", "AppSettings", "DownloadPublicCertificate"));

            DSLCommon.CertificadoPublico CP = null;
            // A null or empty serial skips every lookup and returns null.
            if (!string.IsNullOrEmpty(Serial))
            {
                var DS_Client = new TorvoTo.DigitalStorageServices.DigitalStorageClient();
                try
                {
                //Buscar en repositorio de DSL el certificado publico
                var CP_DS = DS_Client.SearchPublicCertificateBySerie(Serial);

                //No debe romper si se envia nulo
                if (CP_DS != null && ((CP_DS.LlavePublica != null) && (CP_DS.LlavePublica != string.Empty)))
                {
                    //Parsearlo a DSLCommon de tipo CertificadorPublico
                    CP = ParserPublicCertificate(CP_DS);
                }
                else if (DP_DownloadPublicOutside)
                {
                    // Read only on the download path; a repository hit never consults it.
                    var DP_savePublicInternally = Boolean.Parse((string)config.GetValue("Fiscal", "AppSettings", "SavePublicCertificatesDownloaded"));
                    //Buscar fuera del repositorio
                    CP = SearchOutsideCertificate.SearchCertificate(Serial);

                    //Guardar el certificado publico encontrado
                    if (DP_savePublicInternally)
                    {
                        // The certificate has already been obtained, so a storage failure is
                        // swallowed and CP is still returned.
                        try
                        {
                            DS_Client.SetPublicCertificate(CP.LlavePublica);
                        }
                        catch
                        {
                            //Ante problemas al guardar no deben fallar las validaciones
                        }
                    }
                }
                }
                finally
                {
                    // Runs on success and when the search or download throws, so the client is
                    // closed or aborted on every path.
                    CloseClient(DS_Client);
                }
            }

            //Retornar el certificado public
            return CP;
        }

        /// <summary>
        /// Valida que el certificado publico existe en el repositorio de llaves publicas
        /// </summary>
        /// <param name="cerBase64"></param>
        /// <returns></returns>
        public static ValidatePublicCerResponse validateCertificate(String cerBase64)
        {
            // Uses a different key from the serial search (SavePublicCertificatesDocument instead
            // of SavePublicCertificatesDownloaded), so the two kinds of saving are switched
            // separately.
            var DP_savePublicInternally = Boolean.Parse((string)config.GetValue("Fiscal", "AppSettings", "SavePublicCertificatesDocument"));

            ValidatePublicCerResponse response = null;
            var DS_Client = new TorvoTo.DigitalStorageServices.DigitalStorageClient();
            try
            {

            response = DS_Client.ValidatePublicCertificate(cerBase64);

            // Stores the certificate only when the service reports it as not in the repository;
            // storage errors are swallowed so the response still reaches the caller.
            if (DP_savePublicInternally && (response.isInDSLPublicCertificate == false))
            {
                try
                {
                    DS_Client.SetPublicCertificate(cerBase64);
                }
                catch (Exception)
                {
                }
            }
            }
            finally
            {
                CloseClient(DS_Client);
            }

            return response;
        }

        /// <summary>
        /// Parsea el certificado publico a información que requiere el chequeo
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        public static DSLCommon.CertificadoPublico ParserPublicCertificate(TorvoTo.DigitalStorageServices.CertificadoPublico res)
        {

            // Copies each field across and converts both enums by member name: the service value's
            // ToString is parsed into the DSLCommon enum, so a name that the DSLCommon enum lacks
            // makes Enum.Parse throw ArgumentException.
            DSLCommon.CertificadoPublico res_CP = new DSLCommon.CertificadoPublico()
            {
                CertificateInf = new DSLCommon.CertificateInfo()
                        {
                            ActualCSDStatus = (DSLCommon.CertificateInfoActualCSDStatus) Enum.Parse(typeof(DSLCommon.CertificateInfoActualCSDStatus), res.CertificateInf.ActualCSDStatus.ToString()),
                            IssuerName = res.CertificateInf.IssuerName,
                            IsTestingCertificate = res.CertificateInf.IsTestingCertificate,
                            NotAfter = res.CertificateInf.NotAfter,
                            NotBefore = res.CertificateInf.NotBefore,
                            SerialNumber = res.CertificateInf.SerialNumber,
                            SubjectName = res.CertificateInf.SubjectName,
                        },
                LlavePublica = res.LlavePublica,
                Version = res.Version,
                CertificateSATType = (DSLCommon.CertificateSATType)Enum.Parse(typeof(DSLCommon.CertificateSATType), res.CertificateSATType.ToString())
            };

            return res_CP;
        }

        /// <summary>
        /// Also used by SearchOutsideCertificate. Close is tried first; if it throws, Abort tears
        /// the client down so the close failure does not escape to the caller.
        /// </summary>
        internal static void CloseClient(TorvoTo.DigitalStorageServices.DigitalStorageClient client)
        {
            try
            {
                client.Close();
            }
            catch
            {
                client.Abort();
            }
        }

    }

}
