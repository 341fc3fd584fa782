/*
 * Stores a company's document content in one of two ways: as text rows in a per-category SQL
 * database, or as files through the content file system, depending on document type and whether a
 * connection string exists. When a write finds the database nearly full, it first moves the oldest
 * stored rows out to files. This happens through a background task, an inline run, or a
 * synchronous loop that frees room for the incoming file, and only then is the new row inserted.
 * Reads split requested GUIDs by storage category, query them with one OR-joined condition, and
 * rebuild each stream from row text or from a file. Configuration limits are static and loaded
 * once, while per-company worker flags and tasks live in TaskDictionary and are written back after
 * every change.
 */
using DSLCommon.ErrorHandling;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using ContentManager.ContentFileSystem;
using ContentManager.Entities;
using ContentManager.Common;

using SaciLog;
using System.Threading.Tasks;
using System.ServiceModel;

namespace ContentManager.Database{
    /// <summary>
    /// Each instance is bound to one company GUID, and every DefaultDatabase, ContentFSUtil,
    /// TaskDictionary and SizeDBDictionary call made through it is keyed by that GUID. The file
    /// system helper, configuration client and size limits are static, so all instances share them.
    /// </summary>
    public class ContentDatabase {
        /// <summary>
        /// Key passed to every per-company lookup; it is also the first part of the process key
        /// built in moveDocumentToFSWorker.
        /// </summary>
        private string guidCompany = string.Empty;
        private DefaultDatabase defaultDB = null;
        /// <summary>
        /// Assigned only inside writeContentDoc when the space check triggers;
        /// moveDocumentToFSWorker reads its own copy from TaskDictionary instead of this field.
        /// </summary>
        private TaskManager taskManager = null;
        private static ContentFSUtil contentFS = null;
        /// <summary>
        /// Margin in MB, compared directly against freeSpaceMb. It stays 0 when loading fails, and
        /// then the worker check in writeContentDoc passes only when free space is zero or
        /// negative.
        /// </summary>
        private static double BACKUPSPACE = 0;
        /// <summary>
        /// Free-space threshold in MB for the synchronous move loop in writeContentDoc; for
        /// example, 8 MB free with the size border reached starts the loop, while 12 MB free does
        /// not.
        /// </summary>
        private static double SYNCLIMITMB = 10;
        private static double SIZEFILE = 8396.8;
        /// <summary>
        /// Configured data and log size limits, passed to the SQL provider by getMaxSizeDB and
        /// getFreeSpaceAndUsedSpace. Note that writeContentDoc declares a local double with the
        /// same name that hides this field.
        /// </summary>
        private static int maxSizeDB = 0;
        private static int maxSizeLogDB = 0;
        private static object syncRoot = new Object();
        private static object syncRoot2 = new Object();
        private static TorvoTo.ConfigurationServices.ConfigurationClient _config = null;

        /// <summary>
        /// Runs once before the first use of the type, so the configuration is read a single time
        /// for the whole process.
        /// </summary>
        static ContentDatabase() {
            contentFS = ContentFSUtil.Instance;
            _config = new TorvoTo.ConfigurationServices.ConfigurationClient();
            // All three reads share one try block, so an exception on an earlier read leaves the
            // later values at their defaults of 0.
            try {
                BACKUPSPACE = Convert.ToDouble((string)_config.GetValue("ContentManager", "AppSettings", "backupSpace"));
                // A missing AppSettings key yields null, and the ToString call then throws; the
                // catch below only logs it.
                maxSizeDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeDB"].ToString());
                maxSizeLogDB = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeLogDB"].ToString());
            }
            catch (Exception e) {
                SaciLog.Logger.Write(new LogEntry(String.Format("Error al cargar los config - {0}", e.Message)));
            }
        }

        /// <summary>
        /// Contructor inicializado con guid de la empresa
        /// Inicializa el unico objeto de la base de datos por defecto
        /// </summary>
        public ContentDatabase(string guidCompany) {
            // Stores the company key before the default database lookup below uses it.
            this.guidCompany = guidCompany;
            defaultDB = DefaultDatabase.Instance;
            // The return value of getDatabaseDirectory is discarded; only the call itself is made
            // here.
            defaultDB.getDatabaseDirectory(guidCompany);
        }

        /// <summary>
        /// Se encarga de procesar el guardado del documento dependiendo de las reglas al respecto
        /// </summary>
        /// <param name="guidDoc">GUID del documento</param>
        /// <param name="content">Stream del documento</param>
        /// <param name="filename">Nombre Del archivo</param>
        /// <returns>Estatus del proceso</returns>
        public bool writeContentDoc(string guidDoc, Stream content, string filename
            , string docType, string documentDate) {
            // Picks the storage for the incoming document. A typed document with a connection
            // string goes into the database, after space-driven moves to files if needed. Anything
            // else, including OTHER documents and types with no database, is written as a file,
            // and only its location is recorded in a row. Returns false on any exception or failed
            // insert, and the content stream is disposed on every exit path.
            LoggerMessage<ContentDatabase>.loggerStart(MethodInfo.GetCurrentMethod().Name, "Inicia el proceso de guardar el contenido", this);
            SQLProvider sqlProvider = SQLProvider.Instance;
            bool bReturn = true;
            DBDetails freeSpaceDetails = null;
            double maxSizeDB;
            double usedSpaceDB;
            double sizeBorder;
            double initSpaceDB;
            DBDetails freeSpaceDetails2 = null;
            double freeSpace;
            double fileSizeMB = 0;
            double fileSizeByte = 0;
            double finSpaceDB;
            try {

                // Lowercased before mapping; the result (DOCUMENT or OTHER) selects which worker
                // flag and task slot is used below.
                DBDocumentType dbDocType = this.getDBDocumentType(docType.ToLower());
                // Null when SqlConnector maps the type to an empty name or the lookup throws; an
                // empty result also sends the document down the file system branch.
                string connString = getConnStringByDocumentType(docType.ToLower());

                if ((connString != null) && (!connString.Equals("")) && (!docType.ToLower().Equals(DocumentType.OTHER.ToString().ToLower()))) {
                    freeSpaceDetails = this.getFreeSpaceInDB(docType);
                    // Maximum size of the data plus log limits, obtained through the Master
                    // connection.
                    maxSizeDB = getMaxSizeDB();

                    // Twice the backup margin is held in reserve: with BACKUPSPACE 500 and a max
                    // size of 10000, sizeBorder becomes 9000.
                    usedSpaceDB = BACKUPSPACE * 2;


                    sizeBorder = maxSizeDB - usedSpaceDB;

                    LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "El espacio libre en la DB es de " + freeSpaceDetails.freeSpaceMb.ToString(), this);

                    // The worker starts only when both hold: free space is at or below the margin,
                    // and the database has reached the border. With the numbers above, 400 MB free
                    // and a size of 9200 trigger it, but 400 MB free and a size of 8000 do not.
                    if (BACKUPSPACE >= freeSpaceDetails.freeSpaceMb && freeSpaceDetails.databaseSize >= sizeBorder) {
                        LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia validación del worker", this);
                        // Worker state is fetched per company and written back with setTaskManager
                        // after each change, so concurrent callers for the same company see the
                        // flags.
                        this.taskManager = TaskDictionary.getTaskManager(this.guidCompany);
                        if (dbDocType == DBDocumentType.DOCUMENT) {
                            LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia el worker del CFDI", this);
                            // With a token source present and no inline move running, the move
                            // runs on this thread and blocks the write until it ends. The flag is
                            // cleared only when no cancellation was requested, so after a cancel
                            // it stays true and later calls fall to the task branch.
                            if (taskManager.tokenSource != null && !taskManager.isMoveDocument) {
                                taskManager.isMoveDocument = true;
                                TaskDictionary.setTaskManager(guidCompany, taskManager);
                                moveDocumentToFSWorker(docType);
                                if (!taskManager.tokenSource.Token.IsCancellationRequested) {
                                    taskManager.isMoveDocument = false;
                                    TaskDictionary.setTaskManager(guidCompany, taskManager);
                                }
                            }
                            else if (taskManager.taskDocument == null || taskManager.taskDocument.Status == TaskStatus.RanToCompletion) {
                                // The lambda captures this call's docType, so the task moves
                                // documents from the database of that type.
                                taskManager.taskDocument = new Task(() => moveDocumentToFSWorker(docType));
                                taskManager.taskDocument.Start();
                                TaskDictionary.setTaskManager(guidCompany, taskManager);
                            }
                        } else if (dbDocType == DBDocumentType.OTHER) {
                            LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia el worker de Otros", this);
                            if (taskManager.tokenSource != null && !taskManager.isMoveOther) {
                                taskManager.isMoveOther = true;
                                TaskDictionary.setTaskManager(guidCompany, taskManager);
                                moveDocumentToFSWorker(docType);
                                if (!taskManager.tokenSource.Token.IsCancellationRequested) {
                                    taskManager.isMoveOther = false;
                                    TaskDictionary.setTaskManager(guidCompany, taskManager);
                                }
                            }
                            else if (taskManager.taskOther == null || taskManager.taskOther.Status == TaskStatus.RanToCompletion) {
                                taskManager.taskOther = new Task(() => moveDocumentToFSWorker(docType));
                                taskManager.taskOther.Start();
                                TaskDictionary.setTaskManager(guidCompany, taskManager);
                            }
                        }
                    }// fin validación worker

                    // Independent of the worker branch above: when free space is at or below
                    // SYNCLIMITMB and the border is reached, documents are moved on this thread
                    // before the insert.
                    if (freeSpaceDetails.freeSpaceMb <= SYNCLIMITMB && freeSpaceDetails.databaseSize >= sizeBorder) {

                        DBDetails freeSpaceDetails3 = null;
                        fileSizeMB = 0;
                        fileSizeByte = 0;
                        initSpaceDB = 0;
                        freeSpace = 0;
                        finSpaceDB = 0;

                        LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia a pasar archivos de manera sincrona", this);

                        freeSpaceDetails3 = this.getFreeSpaceInDB(docType);

                        // dataSize before any move; each pass measures space released relative to
                        // this baseline.
                        initSpaceDB = freeSpaceDetails3.dataSize;

                        do {
                            // A null result means no row with inline content remains, so the loop
                            // stops and the insert still runs.
                            DocContent oldDocument = getOldestDocument(connString);
                            if (oldDocument == null) {
                                break;
                            }

                            // A failed move ends the loop without retrying, and the new document
                            // is inserted anyway.
                            bool isOK = this.moveDocumentToFS(oldDocument);
                            if (!isOK) {
                                break;
                            }

                            // The target is the incoming stream length inflated by 1.5 and
                            // converted to MB. For example, 2,097,152 bytes becomes 3,145,728,
                            // which is 3 MB. Reading Length requires a stream that supports it.
                            fileSizeMB = calculateSizeFile(content.Length);


                            freeSpaceDetails2 = this.getFreeSpaceInDB(docType);

                            finSpaceDB = freeSpaceDetails2.dataSize;
                            // Released MB so far. With a baseline of 900 and a current value of
                            // 898.5, freeSpace is 1.5, which is still at or below 3, so another
                            // document is moved.
                            freeSpace = initSpaceDB - finSpaceDB;
                        } while (freeSpace <= fileSizeMB);
                    } // fin pasar archivos síncronamente

                    // The stream is read into text and disposed by insertDocumentContent; the row
                    // holds the full content and an empty subdirectory.
                    bReturn = insertDocumentContent(connString, guidDoc, docType, filename
                        , content, documentDate);
                }
                else {
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Guarda el documento en el file system", this);

                    // comprobamos el nombre del archivo para asiganar el nuevo nombre
                    string nameDoc = (!docType.ToLower().Equals(DocumentType.OTHER.ToString().ToLower()) && !docType.ToLower().Equals(DocumentType.CERTIFICATE.ToString().ToLower()) ? guidDoc + ".xml" : filename);


                    // Regular documents are named by GUID with .xml, while OTHER and CERTIFICATE
                    // keep the caller's file name.
                    string nameDocument = nameDoc;
                    // Returns the subdirectory holding the file and overwrites the filename
                    // parameter with the name the file system used, so the row records the stored
                    // name.
                    string subDirectory = contentFS.writeContent(this.guidCompany, nameDocument, content, dbDocType, out filename);

                    // A null subdirectory means the file was not written; because the return sits
                    // inside the try, the finally block still disposes the content.
                    if (subDirectory == null) {
                        LoggerMessage<ContentDatabase>.loggerError(MethodInfo.GetCurrentMethod().Name, "No se encontró un subdirectorio para el archivo", this);
                        return false;
                    }

                    // Content is passed as null, so the row records only the file name, date and
                    // subdirectory. The connection string here can be null when no database was
                    // resolved for the type.
                    bReturn = insertDocumentContent(connString, guidDoc, docType, filename
                        , null, documentDate, subDirectory);
                }
            }
            catch (Exception e) {
                // Any exception, including one from the space queries or the move loop, turns the
                // result into false after logging.
                LoggerMessage<ContentDatabase>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
                bReturn = false;
            }
            finally {
                sqlProvider = null;
                // Runs after insertDocumentContent has already disposed the same stream.
                content.Dispose();
            }

            LoggerMessage<ContentDatabase>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina el proceso de guardar el contenido", this);
            return bReturn;
        }

        /// <summary>
        /// Recupera una lista de Stream dependiendo de los guid que se envíen
        /// </summary>
        public IEnumerable<ContentDocument> getContentsDocuments(List<DocumentSearch> guidDocs) {
            // Requests whose category is neither DOCUMENT nor OTHER are in neither list and are
            // left out of the result. Results list all DOCUMENT content first, then OTHER content.
            LoggerMessage<ContentDatabase>.loggerStart(MethodInfo.GetCurrentMethod().Name, "Incia la busqueda del documento", this);
            IEnumerable<DocumentSearch> documentsCFDI = guidDocs.Where(p => p.dbDocumentType == DBDocumentType.DOCUMENT);
            IEnumerable<DocumentSearch> documentsOther = guidDocs.Where(p => p.dbDocumentType == DBDocumentType.OTHER);

            List<ContentDocument> contentDocCFDI = new List<ContentDocument>();
            List<ContentDocument> contentDocOther = new List<ContentDocument>();

            // Count forces the deferred Where to run; getContentByType needs a non-empty sequence
            // to build its condition.
            if (documentsCFDI.Count() > 0) {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Recupera el contenido de los documentos CFDI", this);
                contentDocCFDI = getContentByType(documentsCFDI, DBDocumentType.DOCUMENT);
            }

            if (documentsOther.Count() > 0) {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Recupera el contenido de los documentos Otros", this);
                contentDocOther = getContentByType(documentsOther, DBDocumentType.OTHER);
            }
            // Concat is deferred but both sources are already materialized lists, so no database
            // work happens when the caller enumerates.
            IEnumerable<ContentDocument> contentDoc = contentDocCFDI.Concat(contentDocOther);

            LoggerMessage<ContentDatabase>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina la busqueda del documento", this);
            return contentDoc;
        }

        /// <summary>
        /// Elimina el documento y su contenido de la base de datos
        /// </summary>
        /// <param name="guidDoc">GUID del documento</param>
        public bool deleteDocument(string guidDoc, string docType, bool keepFile = false) {
            // Deletes a document row and, depending on keepFile, either removes its file or moves
            // inline content to a file first. Returns false when no connection string is found or
            // a requested move fails; otherwise it returns the provider's delete result.
            SQLProvider sqlProvider = SQLProvider.Instance;
            bool bResult = false;

            string typeDoc = docType.ToLower();
            DBDocumentType dbDocType = this.getDBDocumentType(typeDoc);
            string connString = this.getConnStringByDocumentType(typeDoc);
            LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "Se obtuvo la cadena de conexion a la base de datos", this);
            // IsNullOrEmpty covers both the null and the empty result of the string lookup.
            if (string.IsNullOrEmpty(connString)) {
                LoggerMessage<ContentDatabase>.loggerError(MethodInfo.GetCurrentMethod().Name, "No se encontro una cadena de conexion a la base de datos", this);
                return false;
            }

            // The row is read first because its subDirectory tells whether the content lives in a
            // file and under which folder.
            DocContent docCont = sqlProvider.getDocumentContenByGuid(guidDoc, connString);

            // El contenido esta en el file system 
            if (!docCont.subDirectory.Equals("") && !keepFile) {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Elimina el contenido del documento del File System", this);

                // Uses the same naming rule as writeContentDoc so the deleted name matches the
                // stored file, for example a GUID with .xml for a CFDI.
                string nameDoc =(!typeDoc.Equals(DocumentType.OTHER.ToString().ToLower()) && !typeDoc.Equals(DocumentType.CERTIFICATE.ToString().ToLower()) ? guidDoc + ".xml" : docCont.filename);


                string nameDocument = nameDoc;
                contentFS.delete(guidCompany, nameDocument, docCont.subDirectory, dbDocType);
                LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "El nombre del archivo a eliminar es "+nameDocument, this);
            }

            // With keepFile set, the row's text content is written to the file system before the
            // row goes away; moveDocumentToFS also updates the row's subdirectory just before it
            // is deleted.
            if (keepFile) {
                if (!this.moveDocumentToFS(docCont)) {
                    return false;
                }
            }
            // The row is deleted even if the file deletion did not succeed; a failed move keeps the row.
            bResult = sqlProvider.deleteDocument(guidDoc, connString);

            return bResult;
        }

        /// <summary>
        /// Mueve un documento de la base de datos al file system
        /// </summary>
        /// <param name="document">Objeto DocContent</param>
        public bool moveDocumentToFS(DocContent document) {
            // Writes a row's text content to a file and then records the returned subdirectory on
            // the row through updateDocument. Returns true only when that update succeeds; a
            // failed write, missing connection or exception yields false.
            SQLProvider sqlProvider = SQLProvider.Instance;
            bool isOK = false;
            Stream stream = null;
            try {
                string typeDoc = document.documentType.ToLower();

                DBDocumentType dbDocType = this.getDBDocumentType(typeDoc);
                string connString = this.getConnStringByDocumentType(typeDoc);
                LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "Se obtuvo la cadena de conexion a la base de datos", this);

                // Same naming rule as the write and delete paths: a GUID with .xml, except OTHER
                // and CERTIFICATE, which keep the stored file name.
                string nameDocument = (!typeDoc.Equals(DocumentType.OTHER.ToString().ToLower()) && !typeDoc.Equals(DocumentType.CERTIFICATE.ToString().ToLower()) ? document.guidDocument + ".xml" : document.filename);
                LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "El documento a mover al File System es " + nameDocument, this);

                // The row text is re-encoded as UTF-8 into a fresh MemoryStream positioned at 0.
                stream = convertStringToStream(document.content);
                string filename = "";
                // The out file name is not kept; only the subdirectory is stored on the row.
                string subDirectory = contentFS.writeContent(this.guidCompany, nameDocument, stream, dbDocType, out filename);

                // A null connection string makes the Equals call throw, which the catch below
                // turns into false.
                if (subDirectory != null && !connString.Equals("")) {
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Se actualiza los datos del contenido en DB", this);
                    isOK = sqlProvider.updateDocument(document.guidDocument, subDirectory, connString);
                }
            }
            catch (Exception e) {
                // Errors are only logged, and the method returns false. Callers that loop over the
                // oldest documents stop on a false result.
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            finally {
                // The MemoryStream is released whether or not the write or update succeeded.
                if (stream != null) {
                    stream.Dispose();
                }
            }

            return isOK;
        }

        /// <summary>
        /// Moves oldest rows to files until the released space exceeds a target, checking for
        /// cancellation before each move. The run is registered and finished in ProviderDictionary
        /// under a key made of the company GUID and a new GUID. The target starts at twice
        /// BACKUPSPACE. After the first move, if that target is at or above the used space, it
        /// becomes BACKUPSPACE plus half the used space: with a margin of 500 and 800 MB used, 1000
        /// is at or above 800, so the target becomes 900.
        /// </summary>
        public void moveDocumentToFSWorker(string docType) {

            // Both GUIDs are new on every call, so each run gets its own dictionary key and id.
            Guid identifier = Guid.NewGuid();
            Guid id = Guid.NewGuid();
            bool isFirstTime = true;

            // docType is used as received here, without the ToLower applied on the other paths.
            DBDocumentType dbDocType = this.getDBDocumentType(docType);
            string connString = this.getConnStringByDocumentType(docType);
            TaskManager taskManager = TaskDictionary.getTaskManager(this.guidCompany);

            LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "Se obtuvo la cadena de conexion a la base de datos", this);
            // This check is outside the try, so anything it raises is not caught by this method.
            if (connString.Equals("")) {
                LoggerMessage<ContentDatabase>.loggerError(MethodInfo.GetCurrentMethod().Name, "No se encontro una cadena de conexion a la base de datos", this);
                return;
            }

            DBDetails freeSpaceDetails = null;
            DBDetails freeSpaceDetails3 = null;
            double initSpaceDB = 0;
            double finSpaceDB = 0;
            // Here freeSpace holds the target MB to release, not free space in the database.
            double freeSpace = BACKUPSPACE * 2;

            string keyDictionaryProcess = string.Format("{0}:{1}", guidCompany, identifier.ToString());
            // The provider process follows the storage category: DOCUMENT maps to CFDI, and
            // anything else maps to OTHERS.
            DSLCommon.semaphore.ProviderProcess providerProcess = (dbDocType == DBDocumentType.DOCUMENT ? DSLCommon.semaphore.ProviderProcess.CFDI : DSLCommon.semaphore.ProviderProcess.OTHERS);
            try {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Se inician a mover los documentos al file system", this);

                // Called before any document is moved; if it throws, control goes to the catch and
                // nothing is moved.
                DSLCommon.semaphore.ProviderDictionary.canProcessProviderException(keyDictionaryProcess, providerProcess, id.ToString(), DSLCommon.semaphore.ProviderADD.NotAdd);

                freeSpaceDetails3 = this.getFreeSpaceInDB(docType);
                // Baseline dataSize; finSpaceDB below is measured against it.
                initSpaceDB = freeSpaceDetails3.dataSize;

                do {
                    DocContent oldDocument = getOldestDocument(connString);

                    double finSpaceDBs = 0;

                    if (oldDocument == null) {
                        break;
                    }

                    // Cancellation is honoured only when a token source exists, and it is checked
                    // between moves, never during one.
                    if (taskManager.tokenSource != null) {
                        if (taskManager.tokenSource.Token.IsCancellationRequested) {
                            LoggerMessage<ContentDatabase>.loggerError(MethodInfo.GetCurrentMethod().Name, "Cancelación del proceso", this);
                            break;
                        }
                    }

                    bool isOK = this.moveDocumentToFS(oldDocument);
                    if (!isOK) {
                        break;
                    }
                    // Space is re-queried after every move because the released amount comes from
                    // the database, not from document sizes.
                    freeSpaceDetails = this.getFreeSpaceInDB(docType);

                    finSpaceDBs = freeSpaceDetails.dataSize;
                    // MB released since the run began; the loop continues while this stays at or
                    // below the target.
                    finSpaceDB = initSpaceDB - finSpaceDBs;

                    // The single & evaluates both operands; with bool operands the result is the
                    // same as &&, and the adjustment can happen only once per run.
                    if (freeSpace >= freeSpaceDetails.usedSpaceMb & isFirstTime) {
                        double half = freeSpaceDetails.usedSpaceMb / 2;
                        freeSpace = BACKUPSPACE + half;
                        isFirstTime = false;
                    }
                } while (finSpaceDB <= freeSpace);

                string value = "0|0|0|||";

                // Recorded on normal completion, including runs that stopped for cancellation, a
                // failed move or no remaining rows.
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(keyDictionaryProcess, value, providerProcess, id.ToString());

                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Termina de mover los documentos al file system", this);
            }
            catch (Exception e) {
                // The failure path records the same value with the exception message appended, so
                // the entry is completed on both paths.
                DSLCommon.semaphore.ProviderDictionary.setValueDictionaryProcess(keyDictionaryProcess, "0|0|0|||" + e.Message, providerProcess, id.ToString());
                LoggerMessage<ContentDatabase>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "Error el worker no se pudo ejecutar " + e.Message, this);
            }
        }

        /// <summary>
        /// Recupera el documento mas antiguo de la base de datos
        /// </summary>
        /// <param name="connString">Cadena de conexion a la base de datos</param>
        /// <returns>DocContent</returns>
        private DocContent getOldestDocument(string connString) {
            // Calls the provider repeatedly, skipping rows whose content is null or empty (content
            // already in a file), until a row with inline text or null is returned.
            SQLProvider sqlProvider = SQLProvider.Instance;
            DocContent docContent = null;

            do {
                docContent = sqlProvider.getOldestContentDocument(connString);
            } while (docContent != null && (docContent.content == null || docContent.content.Equals("")));

            return docContent;
        }

        /// <summary>
        /// Guarda el tamaño del archivo procesado
        /// </summary>
        /// <param name="docType">Tipo de Documento que se proceso</param>
        /// <param name="sizeFile">Tamaño del archivo procesado</param>
        private void saveFileSize(string docType, long sizeFile, DBDocumentType dbType) {
            // Adds an inflated file size to the company's cached usage, seeding the cache from the
            // database first when either total is zero. Leading letters of docType pick the enum:
            // "cfdi33" matches "cfdi", giving CFDI. A name that does not parse, or a docType
            // starting with a non-letter (empty match), makes Enum.Parse throw, and nothing here
            // catches it.
            double usedSpace = 0.0;
            // Regex que extrae unicamente las letras de la cadena que define el tipo de documento\
            Regex rx = new Regex("([a-zA-Z]*)");
            Match match = rx.Match(docType);
            DocumentType docTypeEnum = (DocumentType)System.Enum.Parse(typeof(DocumentType), match.Value.Trim().ToUpper());

            // Si el tipo de documento es OTRO no se lleva el registro
            if (docTypeEnum != DocumentType.OTHER) {
                SizeDBEntity sizeDB = SizeDBDictionary.getSizeDB(guidCompany);
                // Seeding uses the database's used space in MB converted to bytes: 2.5 MB becomes
                // 2,621,440 bytes.
                if (sizeDB.sizeDocContent == 0.0 || sizeDB.sizeOtherContent == 0.0) {
                    double freeSpace = getFreeSpaceAndUsedSpace(docType, out usedSpace);
                    double usedSpaceByte = (usedSpace != 0.0 ? (usedSpace * 1024 * 1024) : 0);
                    if (dbType == DBDocumentType.DOCUMENT) {
                        sizeDB.sizeDocContent = usedSpaceByte;
                    } else {
                        sizeDB.sizeOtherContent = usedSpaceByte;
                    }
                }

                // The file size is inflated by 1.5 before it is added, matching what
                // removeFileSize subtracts.
                double convertFileSize = convertSizeFile(sizeFile);

                // Le sumamos el tamaño del archivo al espacio utilizado
                if (docType.ToLower().Equals("cfdi") || docType.ToLower().Equals("cfd")) {
                    sizeDB.sizeDocContent += convertFileSize;
                } else {
                    sizeDB.sizeOtherContent += convertFileSize;
                }
                // The updated entity is stored back so later calls for the company see the new
                // totals.
                SizeDBDictionary.setSizeDB(guidCompany, sizeDB);
            }
        }

        /// <summary>
        /// Elimina de SizeDBEntity el tamaño del archivo presente en sizeFile
        /// </summary>
        /// <param name="docType">Tipo de documento a eliminar</param>
        /// <param name="sizeFile">Tamaño del archivo a liberar</param>
        private void removeFileSize(string docType, long sizeFile) {
            // Reverse of saveFileSize: subtracts 1.5 times the size from the same total that
            // saveFileSize would have increased. It uses the same letter-prefix parse, which
            // throws for names that are not in the enum.
            Regex rx = new Regex("([a-zA-Z]*)");
            Match match = rx.Match(docType);

            DocumentType docTypeEnum = (DocumentType)System.Enum.Parse(typeof(DocumentType), match.Value.Trim().ToUpper());
            if (docTypeEnum != DocumentType.OTHER) {
                SizeDBEntity sizeDB = SizeDBDictionary.getSizeDB(guidCompany);
                // Le restamos el tamaño del archivo al espacio utilizado
                double convertFileSize = convertSizeFile(sizeFile);
                if (docType.ToLower().Equals("cfdi") || docType.ToLower().Equals("cfd")) {
                    sizeDB.sizeDocContent -= convertFileSize;
                } else {
                    sizeDB.sizeOtherContent -= convertFileSize;
                }
                SizeDBDictionary.setSizeDB(guidCompany, sizeDB);
            }
        }

        /// <summary>
        /// Recupera el espacio libre en la base de datos
        /// </summary>
        /// <param name="docType">Tipo de doc que sera aguardado es para saber en que db se ejecutara la consulta</param>
        /// <returns>DBDetails</returns>
        private DBDetails getFreeSpaceInDB(string docType) {
            // Returns the provider's space details for the database of this type; writeContentDoc
            // and the worker read freeSpaceMb, databaseSize, dataSize and usedSpaceMb from it.
            LoggerMessage<ContentDatabase>.loggerStart(MethodInfo.GetCurrentMethod().Name, "Inicia el proceso para recuperar el espacio libre", this);

            SQLProvider sqlProvider = SQLProvider.Instance;
            string connString = getConnStringByDocumentType(docType.ToLower());
            DBDetails dbDetails = sqlProvider.getSpaceUsed(connString);

            LoggerMessage<ContentDatabase>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina el proceso para recuperar el espacio libre", this);
            return dbDetails;
        }

        /// <summary>
        /// Recupera el tamaño máximo que tiene la base de datos
        /// </summary>
        private double getMaxSizeDB() {
            // Size limits are resolved through the Master connection using the two statically
            // configured values.
            double size = 0.0;
            SQLProvider sqlProvider = SQLProvider.Instance;
            string connectionString = DSLCommon.SQLStorage.SqlConnector.getConnectionString("Master");

            size = sqlProvider.getMaxSizeDB(maxSizeDB, maxSizeLogDB, connectionString);

            sqlProvider = null;
            return size;
        }

        /// <summary>
        /// Recupera el espacio libre de la base de datos por su tipo logico.
        /// </summary>
        /// <returns>Tamaño en MB del espacio libre de la base de datos</returns>
        private double getFreeSpaceAndUsedSpace(string docType, out double usedSpace) {
            // Returns free MB, and sets usedSpace through the out parameter, for the database of
            // this type, as computed by the provider from the configured limits.
            double freeSpace = 0.0;
            usedSpace = 0.0;
            SQLProvider sqlProvider = SQLProvider.Instance;
            string connString = getConnStringByDocumentType(docType.ToLower());
            freeSpace = sqlProvider.getFreeSpaceInDB(connString, maxSizeDB, maxSizeLogDB, out usedSpace);

            sqlProvider = null;
            return freeSpace;
        }

        /// <summary>
        /// Recupera espacio usado por los documentos en la base de datos por su tipo logico.
        /// </summary>
        /// <returns>Tamaño en MB del espacio usado por los documentos en la base de datos</returns>
        private double getUsedSpace(string docType) {
            // Uses cached byte totals when either is non-zero and otherwise asks the database. For
            // example, 3,145,728 cached bytes gives 3.0 MB. If only the other category is cached,
            // the result for this one is 0 rather than a database query.
            double usedSpace = 0;
            // Verificamos si esta dentro del Dictionary el espacio utilizado por la base de datos
            SizeDBEntity size = SizeDBDictionary.getSizeDB(guidCompany);
            if (size.sizeDocContent != 0 || size.sizeOtherContent != 0) {
                DBDocumentType dbDocType = this.getDBDocumentType(docType.ToLower());

                // Tomamos el espacio utilizado segun el tipo
                double spaceByte = (dbDocType == DBDocumentType.DOCUMENT ? size.sizeDocContent : size.sizeOtherContent);
                // Covertimos el espacio en Bytes a MB
                double spaceMB = spaceByte / 1024 / 1024;
                // Redondeamos a 4 decimales el espacio utilizado
                usedSpace = Math.Round(spaceMB, 4);
            } else {
                // No nos interesa el valor del espacio libre
                getFreeSpaceAndUsedSpace(docType, out usedSpace);
            }

            return usedSpace;
        }

        /// <summary>
        /// Recupera la lista de ContentDocument que contenga el GUID de los documentos y el tipo de la BD solicitada
        /// </summary>
        private List<ContentDocument> getContentByType(IEnumerable<DocumentSearch> guidDocs, DBDocumentType DBDocType) {
            // Builds one query for all requested GUIDs of a category. Two GUIDs A and B give:
            // GuidDocument = 'A' OR GuidDocument = 'B'. Aggregate without a seed throws on an
            // empty sequence, so callers pass only non-empty lists.
            SQLProvider sqlProvider = SQLProvider.Instance;
            List<ContentDocument> contentDocs = new List<ContentDocument>();
            string connString = getConnStringByDocumentType(DBDocType);

            ContentDocument content = null;

            LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, "Se obtuvo la cadena de conexion a la base de datos", this);

            if (!connString.Equals("")) {
                string whereSQL = guidDocs.Select(p => getConditionFormat(p.guidDocument)).Aggregate((i, j) => i + " OR " + j);
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Recupera los datos de los documentos CFDI", this);
                List<DocContent> docContents = sqlProvider.getContentDocument(whereSQL, connString);

                if (docContents.Count > 0) {
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Inicia el proceso para obtener el contenido", this);
                    foreach (DocContent docContent in docContents) {
                        content = new ContentDocument();

                        DocumentType docType = getDocumentType(docContent.documentType);
                        DBDocumentType dbDocType = this.getDBDocumentType(docContent.documentType);

                        // The returned name follows the same rule used when storing, so it matches
                        // the file written for the document.
                        string filename = (!docContent.documentType.ToLower().Equals(DocumentType.OTHER.ToString().ToLower()) && !docContent.documentType.ToLower().Equals(DocumentType.CERTIFICATE.ToString().ToLower()) ? docContent.guidDocument + ".xml" : docContent.filename);
                        string contentType = getContentType(docType, docContent.filename);

                        content.documentType = docType.ToString();
                        content.filename = filename;
                        content.guidDocument = docContent.guidDocument;
                        content.documentDate = docContent.documentDate;

                        content.contentType = !contentType.Equals("") ? contentType : "*/*";

                        // Empty row text means the content was stored as a file; it is read from
                        // the subdirectory recorded on the row.
                        if (docContent.content.Equals("")) {
                            content.content = contentFS.getContentFile(guidCompany, filename, docContent.subDirectory, dbDocType);
                        }
                        else {
                            content.content = convertStringToStream(docContent.content);
                        }
                        contentDocs.Add(content);
                    }
                    LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Termina el proceso para obtener el contenido", this);
                }
            } else {
                LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "No se encontro una base de datos definida", this);
                foreach (DocumentSearch docSearch in guidDocs) {
                    content = new ContentDocument();

                    string filename = docSearch.guidDocument + ".xml";
                    content.guidDocument = docSearch.guidDocument;
                    content.filename = filename;
                    content.content = contentFS.getContentFile(guidCompany, docSearch.guidDocument, docSearch.dbDocumentType);
                    contentDocs.Add(content);
                }
            }
            return contentDocs;
        }

        /// <summary>
        /// Da formato al where de la sentencia de selección
        /// </summary>
        private string getConditionFormat(string guidDoc) {
            // Doubles single quotes and treats null as empty, so a value like O'B becomes 'O''B'
            // inside the condition.
            return string.Format("GuidDocument = '{0}'", (guidDoc ?? string.Empty).Replace("'", "''"));
        }

        /// <summary>
        /// Inserta documento, o solo el GUID dentro de la base de datos por defecto
        /// </summary>
        /// <param name="guidDoc">GUID del Documento</param>
        /// <param name="docType">Tipo de documento</param>
        /// <param name="filename">Nombre del archivo</param>
        /// <param name="content">Contenido en Stream</param>
        /// <param name="documentDate">cfdi/@fecha</param>
        /// <returns>Si se inserto correctamente el registro en la base de datos</returns>
        private bool insertDocumentContent(string connString, string guidDoc, string docType, string filename
            , Stream content = null, string documentDate = "", string subDirectory = "") {
            // Inserts a row with either text content or a file location. Returns true only for
            // SUCCESS; WARNING and ERROR are logged and return false. Exceptions are logged and
            // also return false. The stream, when present, is disposed in every case.
            try {
                SQLProvider sqlProvider = SQLProvider.Instance;
                LoggerMessage<ContentDatabase>.loggerStart(MethodInfo.GetCurrentMethod().Name, "Incia la insercion en la base de datos", this);

                // A null stream stores null content, which is how file-backed rows are written.
                string contentString = (content != null ? convertStreamToString(content) : null);

                int result = sqlProvider.insertDocumentContent(connString, guidDoc, docType, filename, contentString, subDirectory, documentDate);

                if (result == (int)BDSQLStatus.ERROR) {
                    LoggerMessage<ContentDatabase>.loggerError(MethodInfo.GetCurrentMethod().Name, String.Format("Error al insertar el documento {0}", filename), this);
                } else if (result == (int)BDSQLStatus.WARNING) {
                    LoggerMessage<ContentDatabase>.loggerError(MethodInfo.GetCurrentMethod().Name, String.Format("Warning al insertar el documento {0}", filename), this);
                }

                LoggerMessage<ContentDatabase>.loggerStop(MethodInfo.GetCurrentMethod().Name, "Termina la insercion en la base de datos", this);
                return (result == (int)BDSQLStatus.SUCCESS);
            }
            catch (Exception e) {
                LoggerMessage<ContentDatabase>.loggerStop(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }
            finally {
                if (content != null) {
                    content.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Convierte el Stream en un string apartir del encoding del documento
        /// </summary>
        /// <param name="content">Stream del documento</param>
        /// <returns>Devuelve el string con la codificacion establecida</returns>
        private string convertStreamToString(Stream content) {
            // Rewinds to the start so a stream already read elsewhere is read in full; this needs
            // a seekable stream. The reader detects a byte-order mark and otherwise decodes as
            // UTF-8, and disposing it also closes the stream.
            content.Position = 0;
            LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Obtiene el contenido del documento desde el Stream", this);
            using(var reader = new StreamReader(content))
            {
                string contentStr = reader.ReadToEnd();
                content.Dispose();
                return contentStr;
            }

        }

        /// <summary>
        /// Convierte el Stream en un Stream a partir de un string con encoding definido
        /// </summary>
        /// <param name="content">Contenido del archivo</param>
        /// <returns>Devuelve un MemoryStream con la codificacion establecida</returns>
        private Stream convertStringToStream(string content) {
            LoggerMessage<ContentDatabase>.loggerInfo(MethodInfo.GetCurrentMethod().Name, "Obtiene un Stream desde el contenido del documento", this);
            // UTF8Encoding.UTF8 writes a byte-order mark at the start of the stream. The writer is
            // flushed but not disposed, so the MemoryStream stays open, and the position is reset
            // to 0 so readers start at the beginning.
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms, UTF8Encoding.UTF8);
            sw.Write(content);
            sw.Flush();
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// Recupera la cadena de conexion por el tipo de documento a través de la enumeración
        /// atravez de las reglas de almacenamiento con DefaultDatabase
        /// </summary>
        /// <param name="DBdocType">DocumentType</param>
        /// <returns>Cadena de conexion de la base de datos definida</returns>
        private string getConnStringByDocumentType(DBDocumentType DBdocType) {
            // Returns the stored connection string, or an empty string when none exists; callers
            // of this overload check for empty, not null.
            string connString = this.defaultDB.getContentConnStrByType(this.guidCompany, DBdocType); // if do not exists the string it may be an empty string ""
            return (!connString.Equals("") ? connString : "");
        }

        /// <summary>
        /// Recupera la cadena de conexion por el tipo de documento
        /// atravez de las reglas de almacenamiento con DefaultDatabase
        /// </summary>
        /// <param name="typeDocument">Tipo de documento CFDI, NOMINA</param>
        /// <returns>Cadena de conexion de la base de datos definida</returns>
        private string getConnStringByDocumentType(string typeDocument) {
            // Maps the type name to a storage category, ignoring case, then looks up the company's
            // connection string. It returns null when the mapping is empty or the parse or lookup
            // throws, so callers must handle null as well as empty.
            string connectionsString = null;
            string bdType = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(typeDocument);

            if (bdType.Equals("")) {
                return null;
            }

            try {
                DBDocumentType docType = (DBDocumentType)System.Enum.Parse(typeof(DBDocumentType), bdType, true);

                connectionsString = this.defaultDB.getContentConnStrByType(this.guidCompany, docType);
            }
            catch (Exception e) {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
                return null;
            }

            return connectionsString;
        }

        /// <summary>
        /// Recupera el tipo de documento DBDocumentType
        /// </summary>
        /// <param name="docType">DocumentType</param>
        /// <returns>DBDocumentType</returns>
        private DBDocumentType getDBDocumentType(DocumentType docType) {
            // Groups document types into the two storage categories; a type not listed in either
            // group keeps UNDEFINED.
            DBDocumentType dbDocType = DBDocumentType.UNDEFINED;

            switch (docType) {
                case DocumentType.CFD:
                case DocumentType.CFDI:
                case DocumentType.RETENCIONES:
                case DocumentType.NOMINA:
                case DocumentType.PAGO:
                    dbDocType = DBDocumentType.DOCUMENT;
                    break;
                case DocumentType.NA:
                case DocumentType.CERTIFICATE:
                case DocumentType.METADATA:
                case DocumentType.ACUSE:
                case DocumentType.TIMBREFISCAL:
                case DocumentType.VALIDATIONRESULT:
                case DocumentType.OTHER:
                case DocumentType.POLIZAS:
                case DocumentType.BALANZA:
                case DocumentType.CATALOGOCUENTAS:
                case DocumentType.AUXILIARFOLIOS:
                case DocumentType.AUXILIARCTAS:
                case DocumentType.DPIVA:
                case DocumentType.ACUSEDPIVA:
                case DocumentType.UNDEFINED:
                    dbDocType = DBDocumentType.OTHER;
                    break;
            }

            return dbDocType;
        }

        /// <summary>
        /// Recupera el tipo de documento DBDocumentType
        /// </summary>
        private DBDocumentType getDBDocumentType(string typeDocument) {
            // Falls back to UNDEFINED, after logging, when the mapped name is not a DBDocumentType
            // value.
            DBDocumentType dbDocType = DBDocumentType.UNDEFINED;
            string bdType = DSLCommon.SQLStorage.SqlConnector.getBDDocumentType(typeDocument);
            try {
                dbDocType = (DBDocumentType)System.Enum.Parse(typeof(DBDocumentType), bdType, true);
            }
            catch (Exception e) {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodInfo.GetCurrentMethod().Name, e.Message, this);
            }

            return dbDocType;
        }

        /// <summary>
        /// Convierte un string a tipo de documento usando una enumeracion
        /// </summary>
        /// <param name="docTypeStr">Tipo de documento</param>
        /// <returns>DocumentType</returns>
        private DocumentType getDocumentType(string docTypeStr) {
            // Case-sensitive parse: "CFDI" gives CFDI, while "cfdi" or an unknown name gives
            // UNDEFINED.
            DocumentType docType = DocumentType.UNDEFINED;
            try {
                docType = (DocumentType)Enum.Parse(typeof(DocumentType), docTypeStr);
            }
            catch (Exception) {
                docType = DocumentType.UNDEFINED;
            }
            return docType;
        }

        /// <summary>
        /// Get de Content-Type apartir del tipo de documento
        /// </summary>
        /// <param name="docType">Tipo de Documento</param>
        /// <param name="filename">Nombre del Archivo</param>
        /// <returns>Content Type del tipo de documento</returns>
        private string getContentType(DocumentType docType, string filename) {
            string contentType = String.Empty;
            switch (docType) {
                case DocumentType.CFD:
                case DocumentType.CFDI:
                case DocumentType.ACUSE:
                case DocumentType.VALIDATIONRESULT:
                case DocumentType.POLIZAS:
                case DocumentType.BALANZA:
                case DocumentType.CATALOGOCUENTAS:
                case DocumentType.RETENCIONES:
                case DocumentType.AUXILIARFOLIOS:
                case DocumentType.AUXILIARCTAS:
                case DocumentType.DPIVA:
                case DocumentType.ACUSEDPIVA:
                case DocumentType.NOMINA:
                case DocumentType.PAGO:
                    contentType = "application/xml";
                    break;
                case DocumentType.OTHER:
                    contentType = getOtherContentType(filename);
                    break;
            }
            return contentType;
        }

        /// <summary>
        /// Get de Content-Type apartir de un archivo OTHER
        /// </summary>
        /// <param name="filename">Nombre del archivo</param>
        /// <returns>Content Type de tipo de documento Other</returns>
        private string getOtherContentType(string filename) {
            // The switch is case-sensitive, so "report.PDF" yields the extension PDF, which
            // matches no case and returns empty.
            string contentType = String.Empty;
            string extension = getExtension(filename);

            switch (extension) {
                case "pdf":
                    contentType = "application/pdf";
                    break;
                case "doc":
                case "docx":
                    contentType = "application/msword";
                    break;
                case "txt":
                    contentType = "text/plain";
                    break;
                case "xls":
                case "xlsx":
                    contentType = "application/vnd.ms-excel";
                    break;
            }
            return contentType;
        }

        /// <summary>
        /// Recupera la extension del archivo
        /// </summary>
        /// <param name="filename">Nombre del documento</param>
        /// <returns>Extension del archivo</returns>
        private string getExtension(string filename) {
            // Captures the letters after the last dot at the end of the name. "archive.tar.gz"
            // gives gz, while "report.v2" and "file." give an empty string because digits do not
            // match and an empty capture is returned as empty.
            Match mt = Regex.Match(filename, @"(\.)([a-zA-Z]*)$", RegexOptions.IgnoreCase);

            string msg = String.Format("La extension del documento es - {0}", filename);
            LoggerMessage<ContentDatabase>.loggerVerbose(MethodInfo.GetCurrentMethod().Name, msg, this);

            try {
                return (mt.Success ? mt.Groups[2].Value : "");
            }
            catch (Exception e) {
                LoggerMessage<ContentDatabase>.loggerCritical(MethodInfo.GetCurrentMethod().Name, "No se puede recuperar la extension del documento" + e.Message, this);
                return "";
            }
        }

        /// <summary>
        /// Recupera el tamaño del archivo pasado en Bytes a MB
        /// </summary>
        /// <param name="sizeFile">Tamaño de archivo en Bytes</param>
        /// <returns>Tamaño en MB</returns>
        private double calculateSizeFile(long sizeFile) {
            // Bytes are inflated by 1.5, converted to MB and rounded to four decimals: 1,000,000
            // bytes becomes 1,500,000, which is 1.4305 MB.
            double fileSizeMB = 0;

            double convertFileSize = convertSizeFile(sizeFile);

            fileSizeMB = convertFileSize / 1024 / 1024;

            return Math.Round(fileSizeMB, 4);
        }

        /// <summary>
        /// The result stays in bytes; the 1.5 factor is applied to every size added, removed or
        /// compared against released space.
        /// </summary>
        private double convertSizeFile(long sizeFile) {
            double addFileSize = (sizeFile * 1.5);

            return addFileSize;
        }

    }
}
