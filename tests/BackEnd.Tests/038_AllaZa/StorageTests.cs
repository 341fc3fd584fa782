/*
 * Tests the storage service and its backup and restore libraries by running each scenario inside
 * one child application domain. The tests reach that domain through Runner, whose methods return
 * only strings or string arrays across the boundary. The domain is created lazily, once, with a
 * copy of AllaZa.dll.config. In that copy the configuration-service address is rewritten to a free
 * loopback port and SQL Server is moved to port 1. Runner scenarios that need settings first open
 * an in-process configuration service on that port, drive the code under test, and close the host
 * when they leave their using block. inDomain serialises every call on a lock, so only one
 * scenario at a time holds the shared port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Text;
using BackupStorage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests.AllaZa
{
    /// <summary>
    /// The storage service (038) and its backup (042) and restore (016) libraries, each run in an application domain
    /// that reads the storage's settings (AllaZa.dll.config) with the configuration service moved to a free port on
    /// 127.0.0.1 and SQL Server to a closed one.
    /// </summary>
    public class StorageTests
    {
        /// <summary>
        /// Created inside the child domain and used through a proxy, so its methods run with that
        /// domain's rewritten configuration file; results come back as plain strings so only
        /// primitive data crosses the boundary.
        /// </summary>
        public class Runner : MarshalByRefObject
        {
            /// <summary>
            /// Hosts a SaciConfig.Configuration service on the given port at the path the rewritten
            /// settings point to, preloaded with the DigitalStorage index location and the Backup
            /// database settings; the caller owns the returned host and must dispose it so the port
            /// is free for the next scenario.
            /// </summary>
            private ServiceHost configuration(int port, string indexPath)
            {
                SaciConfig.Configuration values = new SaciConfig.Configuration();
                values.SetValues("DigitalStorage", "AppSettings", new Dictionary<string, SaciConfig.entry> { { "indexLocationPath", new SaciConfig.entry { value = indexPath } } });
                values.SetValues("Backup", "AppSettings", new Dictionary<string, SaciConfig.entry> { { "dbDirectory", new SaciConfig.entry { value = "DB_Directory" } }, { "dbMaster", new SaciConfig.entry { value = "master" } } });
                ServiceHost host = new ServiceHost(typeof(SaciConfig.Configuration));
                host.AddServiceEndpoint(typeof(SaciConfig.IConfiguration), new BasicHttpBinding(), "http://127.0.0.1:" + port + "/saci/ConfigurationServices");
                host.Open();
                return host;
            }

            /// <summary>
            /// Sends one POST carrying the ApplicationType header and returns a pair of status code
            /// and body, for example {"400", "{...}"}; an error status raises WebException, whose
            /// Response is read instead, so refusals can be asserted the same way as successes.
            /// </summary>
            private static string[] post(string url, string contentType, byte[] body)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = contentType;
                request.Headers.Add("ApplicationType", "ADD");
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e)
                {
                    // Only a WebException that carries an HTTP answer has a Response, so this path
                    // relies on the service having answered.
                    response = (HttpWebResponse)e.Response;
                }
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The status is converted through its integer value, so BadRequest becomes
                    // "400".
                    return new[] { ((int)response.StatusCode).ToString(), reader.ReadToEnd() };
                }
            }

            /// <summary>The storage REST service on 127.0.0.1: a CFDI uploaded and validated for a company that is no guid.</summary>
            public string[][] Upload(int port)
            {
                // The configuration host and the storage host share one port under different
                // paths, and both close when the using blocks end.
                using (ServiceHost config = configuration(port, Path.GetTempPath()))
                using (WebServiceHost host = new WebServiceHost(typeof(global::AllaZa.Storage), new Uri("http://127.0.0.1:" + port + "/saci/storageRestServices")))
                {
                    // An empty relative address puts the web endpoint at the host's base URI, so
                    // the addapi routes resolve below /saci/storageRestServices.
                    host.AddServiceEndpoint(typeof(IStorageRestService.IWebApiConfig), new WebHttpBinding(), "");
                    host.Open();
                    string addapi = "http://127.0.0.1:" + port + "/saci/storageRestServices/addapi/";
                    // A single-part multipart body with boundary frontera, carrying an empty CFDI
                    // 4.0 root element; the same bytes go to both routes.
                    byte[] multipart = Encoding.UTF8.GetBytes("--frontera\r\nContent-Disposition: form-data; name=\"factura.xml\"; filename=\"factura.xml\"\r\nContent-Type: text/xml\r\n\r\n<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\"/>\r\n--frontera--\r\n");
                    // The company segment empresa-1 is not a guid, so both the upload route and
                    // the validation route are expected to refuse it.
                    return new[]
                    {
                        post(addapi + "documentos/files/empresa-1/CFDI", "multipart/form-data; boundary=frontera", multipart),
                        post(addapi + "servicios/documentos/validacion/empresa-1/EKU9003173C9/Recibido", "multipart/form-data; boundary=frontera", multipart)
                    };
                }
            }

            /// <summary>The duplicate check of a file that is no CFDI, for a company whose databases are on a closed port.</summary>
            public string OtherDocument(string guidCompany, string fileName)
            {
                // Builds the connection string for the Otros database from the domain's settings,
                // where SQL Server was rewritten to port 1. It then registers that string for the
                // company as both its document and its other metadata store.
                string database = DigitalStorage.SQL.QM.Execution.SqlExecuter.Instance.CreateConnectionString("Otros");
                DSLCommon.SQLStorage.ProviderConnectionString.setConnectionString(guidCompany, new DSLCommon.SQLStorage.Entities.DbConnectionString { documentMetadata = database, otherMetadata = database });
                global::AllaZa.Repository.Entities.ValidateDocEntity result = new global::AllaZa.Repository.ValidateRepository(guidCompany).validateOtherDoc(fileName);
                // Joined with a space so the caller compares one string; a file a.pdf that is not
                // a duplicate gives "a.pdf False".
                return result.filename + " " + result.isDuplicate;
            }

            /// <summary>
            /// A backup folder as BackupStorage leaves it (controlDocument.json and the databases' files) saved to the
            /// backups' zip by 042, then read back by 016; and a backup name that leaves the backups' folder.
            /// </summary>
            public string[] BackupAndRestore(int port, string indexPath, string guidCompany)
            {
                using (ServiceHost config = configuration(port, indexPath))
                {
                    // Laid out as indexPath/<guid>_SQL/<guid>, the folder that gets zipped; its
                    // parent is the target of the path-escape probe further down.
                    string temp = Path.Combine(indexPath, guidCompany + "_SQL", guidCompany);
                    Directory.CreateDirectory(temp);
                    // Two backup options, metadata and content, each naming a .bak file that the
                    // loop below fills with "backup of " plus its data type, for example "backup
                    // of content".
                    JsonBackup backup = new JsonBackup
                    {
                        GuidCompany = guidCompany,
                        RFC = "EKU9003173C9",
                        NombreEmpresa = "Escuela Kemper Urgate",
                        StorageType = "SQL",
                        ProductVersion = "15.0.2000.5",
                        Owners = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "guidOwner", "owner-1" }, { "applicationType", "ADD" }, { "memberType", "User" }, { "read", "1" }, { "write", "1" } } },
                        BackupOptions = new List<JsonBackupOptions>
                        {
                            new JsonBackupOptions { backup = "document_" + guidCompany + "_metadata.bak", storageType = Types.document.ToString(), dataType = Types.metadata.ToString(), backupType = "database", TotalReg = 2, VersionSchema = "1.0" },
                            new JsonBackupOptions { backup = "document_" + guidCompany + "_content.bak", storageType = Types.document.ToString(), dataType = Types.content.ToString(), backupType = "database", TotalReg = 2, VersionSchema = "1.0" }
                        }
                    };
                    // Serialised with default Json.NET settings, so property names stay as
                    // declared in JsonBackup; the test reads GuidCompany, ProductVersion,
                    // BackupOptions and Owners back under those names.
                    using (StreamWriter controlDocument = File.CreateText(Path.Combine(temp, "controlDocument.json")))
                    {
                        new JsonSerializer().Serialize(controlDocument, backup);
                    }
                    foreach (JsonBackupOptions option in backup.BackupOptions)
                    {
                        File.WriteAllText(Path.Combine(temp, option.backup), "backup of " + option.dataType);
                    }

                    string guidProcess = Guid.NewGuid().ToString();
                    // Zips temp into indexPath/Respaldos under the name respaldo; the test then
                    // checks that respaldo.zip exists there, so the name is passed without its
                    // extension.
                    bool saved = new BackupStorage.BackupStorage().saveBackupFile(guidCompany, Guid.NewGuid(), temp, Path.Combine(indexPath, "Respaldos"), guidProcess, 90, "respaldo");

                    RestoreStorage.RestoreSQLStorage restore = new RestoreStorage.RestoreSQLStorage();
                    string read = Path.Combine(indexPath, "leido");
                    // The restore side gets only the backup name and an output folder, so it has
                    // to locate the zip written above without being handed its folder.
                    bool extracted = restore.extractFile("respaldo", read, false);
                    // Later reads happen only when extraction succeeded and are null otherwise;
                    // the test asserts result[1] before it parses these values.
                    string control = extracted ? restore.getContentFile(Path.Combine(read, "controlDocument.json")) : null;
                    string bak = extracted ? File.ReadAllText(Path.Combine(read, "document_" + guidCompany + "_content.bak")) : null;
                    // A name that climbs out with ../ into the company's _SQL folder; the test
                    // expects False for it.
                    bool outside = restore.extractFile("../" + guidCompany + "_SQL/respaldo", Path.Combine(indexPath, "fuera"), false);
                    // Booleans come back as "True"/"False" text, in the order saved, extracted,
                    // control JSON, content file text, escape attempt.
                    return new[] { saved.ToString(), extracted.ToString(), control, bak, outside.ToString() };
                }
            }

            /// <summary>The directory row of a restored company (016's updateDatabaseDirectory), with SQL Server on a closed port.</summary>
            public string UpdateDirectory(int port, string guidCompany)
            {
                using (ServiceHost config = configuration(port, Path.GetTempPath()))
                {
                    // A minimal control object holding the company guid, RFC and name; it is built
                    // by concatenation, which stays valid JSON because a guid contains no quotes.
                    JObject control = JObject.Parse("{\"GuidCompany\":\"" + guidCompany + "\",\"RFC\":\"EKU9003173C9\",\"NombreEmpresa\":\"Escuela Kemper Urgate\"}");
                    try
                    {
                        // The method is non-public, so it is reached by reflection; Invoke wraps
                        // anything it throws in TargetInvocationException, and the inner message
                        // becomes the result.
                        typeof(RestoreStorage.RestoreSQLStorage).GetMethod("updateDatabaseDirectory", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new RestoreStorage.RestoreSQLStorage(), new object[] { guidCompany, control });
                        return "actualizado";
                    }
                    catch (TargetInvocationException e)
                    {
                        return e.InnerException.Message;
                    }
                }
            }
        }

        // One domain for the class, left loaded: unloading a domain whose WCF and SqlClient threads have run can
        // crash Mono.
        private static readonly Lazy<Tuple<Runner, int>> domain = new Lazy<Tuple<Runner, int>>(() =>
        {
            // The port is chosen once and written both into the settings copy and the tuple, so
            // every Runner call must open its configuration host on this same port.
            int port = Loopback.FreePort();
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Named by port, so runs that picked different ports do not overwrite each other's
            // copy.
            string clientConfig = Path.Combine(Path.GetTempPath(), "AllaZa" + port + ".config");
            File.WriteAllText(clientConfig, File.ReadAllText(Path.Combine(baseDirectory, "AllaZa.dll.config"))
                .Replace("127.0.0.1:9080", "127.0.0.1:" + port).Replace("127.0.0.1\\SQLEXPRESS", "127.0.0.1,1"));
            // ApplicationBase stays the test folder so the same assemblies load; only
            // ConfigurationFile differs, which is what makes the child domain read the rewritten
            // settings.
            AppDomain child = AppDomain.CreateDomain("AllaZa" + port, null, new AppDomainSetup { ApplicationBase = baseDirectory, ConfigurationFile = clientConfig });
            return Tuple.Create((Runner)child.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName), port);
        });

        /// <summary>
        /// Runs a job against the shared domain while holding a lock on the Lazy, so calls from
        /// different threads never run two scenarios on the one port at once; the first caller also
        /// creates the domain.
        /// </summary>
        private static T inDomain<T>(Func<Runner, int, T> job)
        {
            lock (domain)
            {
                return job(domain.Value.Item1, domain.Value.Item2);
            }
        }

        [Fact]
        public void An_upload_for_a_company_that_is_no_guid_is_refused_with_its_error()
        {
            // Two answers, one per route; each must be a 400 with the invalid-company error code
            // and its client message.
            string[][] answers = inDomain((runner, port) => runner.Upload(port));

            foreach (string[] answer in answers)
            {
                Assert.Equal("400", answer[0]);
                JObject error = JObject.Parse(answer[1]);
                Assert.Equal((int)DSLCommon.ErrorHandling.ADDERRORCODE.INVALID_GUID_COMPANY, (int)error["code"]);
                Assert.Equal("El GUID de la empresa es inválido", (string)error["clientMessage"]);
            }
        }

        [Fact]
        public void A_file_name_with_an_apostrophe_is_checked_for_duplicates()
        {
            // The apostrophe in the file name is the case under test; the check must return the
            // name unchanged and not flag it as a duplicate.
            Assert.Equal("O'Brien.pdf False", inDomain((runner, port) => runner.OtherDocument(Guid.NewGuid().ToString(), "O'Brien.pdf")));
        }

        [Fact]
        public void A_restore_whose_directory_row_cannot_be_written_fails()
        {
            Assert.Equal("No se pudo actualizar el directorio de empresas", inDomain((runner, port) => runner.UpdateDirectory(port, Guid.NewGuid().ToString())));
        }

        [Fact]
        public void A_backup_zip_written_by_042_is_read_back_by_016()
        {
            // A fresh folder for each run, removed in finally whatever the outcome.
            string indexPath = Path.Combine(Path.GetTempPath(), "ADD" + Guid.NewGuid().ToString("N"));
            string guidCompany = Guid.NewGuid().ToString();
            try
            {
                string[] result = inDomain((runner, port) => runner.BackupAndRestore(port, indexPath, guidCompany));

                Assert.Equal("True", result[0]);
                Assert.True(File.Exists(Path.Combine(indexPath, "Respaldos", "respaldo.zip")));
                Assert.Equal("True", result[1]);
                JObject control = JObject.Parse(result[2]);
                Assert.Equal(guidCompany, (string)control["GuidCompany"]);
                Assert.Equal("15.0.2000.5", (string)control["ProductVersion"]);
                // Order matters: metadata then content, as BackupOptions was built.
                Assert.Equal(new[] { "metadata", "content" }, control["BackupOptions"].Select(o => (string)o["dataType"]));
                Assert.Equal("owner-1", (string)control["Owners"][0]["guidOwner"]);
                Assert.Equal("backup of content", result[3]);
                // The name with ../ must not be extracted.
                Assert.Equal("False", result[4]);
            }
            finally
            {
                if (Directory.Exists(indexPath))
                {
                    Directory.Delete(indexPath, true);
                }
            }
        }
    }
}
