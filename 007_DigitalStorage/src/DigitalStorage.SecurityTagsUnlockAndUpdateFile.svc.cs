using Indexer.Implement.Index;
using UtilsExtensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Activation;
using StorageBaseEntities;
namespace DigitalStorage
{
    public partial class DigitalStorage : IDigitalStorage
    {
        #region rest_metod
        /// <summary>
        /// Metodo que inserta una permiso asociado a un índice
        /// <param name="indexSecurity">Objeto con la información necesaria para llevar a cabo la operación</param>
        /// </summary>
        public void SetSecurityIndex(Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            // The storage name is resolved only while the field is still empty, so the first index
            // resolved on this instance decides the Lucene or other branch for every later call on
            // it.
            if (storageName == string.Empty)
            {
                //Devuelve el storage del indice
                storageName = StorageTypeList.getActualStorageName(indexSecurity.index, STR_COMPANY, false);
            }
            //lucene no requiere políticas de seguridad
            if (storageName.Equals("Lucene"))
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                    StorageTypeList.getStorage(indexSecurity.index, STR_COMPANY).SetSecurityIndex(indexSecurity);
               
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
            else
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                //Conversiones para que las clases tengan la misma estructura y se puedan comunicar entre si
                List<StorageBaseEntities.MemberTag> MemberTags = new List<StorageBaseEntities.MemberTag>();
                // The tag list is rebuilt in the storage entity types. The two enums are matched
                // by member name, not by numeric value.
                foreach (Indexer.Implement.Index.MemberTag x in indexSecurity.member.MemberTags)
                {
                    // Enum.Parse throws when the tag type name has no member of the same name in
                    // StorageBaseEntities.MemberTagType, so both enums must keep matching names.
                    StorageBaseEntities.MemberTag tag = new StorageBaseEntities.MemberTag
                    {
                        type = (StorageBaseEntities.MemberTagType)System.Enum.Parse(typeof(StorageBaseEntities.MemberTagType), x.type.ToString()),
                        text = x.text
                    };
                    MemberTags.Add(tag);
                }

                // Application and member type are also mapped by name, and the same name-matching
                // rule applies to them.
                StorageBaseEntities.IndexSecurityMember indexSecurityStorage = new StorageBaseEntities.IndexSecurityMember
                {
                    application = (StorageBaseEntities.ApplicationType)System.Enum.Parse(typeof(StorageBaseEntities.ApplicationType), indexSecurity.application.ToString()),
                    index = indexSecurity.index,
                    member = new StorageBaseEntities.Member
                    {
                        guid = indexSecurity.member.guid,
                        type = (StorageBaseEntities.MemberType)System.Enum.Parse(typeof(StorageBaseEntities.MemberType), indexSecurity.member.type.ToString()),
                        MemberTags = MemberTags
                    },
                    read = indexSecurity.read,
                    write = indexSecurity.write
                };

                StorageTypeList.getStorage(indexSecurity.index, STR_COMPANY).SetSecurityIndex(indexSecurityStorage);

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
            }
        }

        /// <summary>
        /// Metodo que inserta una permiso asociado a un índice con la metadata de la sesion asociada
        /// <param name="guidSession">Sesion con la que está realizando la operación</param>
        /// <param name="indexSecurity">Objeto con la información necesaria para llevar a cabo la operación</param>
        /// </summary>
        public void SetSecurityIndexMetadata(string guidSession, Indexer.Implement.Index.IndexSecurityMember indexSecurity)
        {
            string memberUsername = string.Empty;
            string memberUserEmail = string.Empty;
           
            // Resolved only while empty, as in SetSecurityIndex, so an earlier call on this
            // instance may already have fixed which branch runs here.
            if (storageName == string.Empty)
            {
                //Devuelve el storage del indice
                storageName = StorageTypeList.getActualStorageName(indexSecurity.index, STR_COMPANY, false);
            }
            //Obtiene el userName y userMail que son las tags
            if (indexSecurity.member.MemberTags.Count() > 0)
            {
                // The first username tag wins when several are present, and a missing one leaves
                // an empty string rather than null, so the storage list always gets a non-null
                // name.
                memberUsername = indexSecurity.member.MemberTags.Where(x => x.type == Indexer.Implement.Index.MemberTagType.username).Count() > 0 ?
                    indexSecurity.member.MemberTags.Where(x => x.type == Indexer.Implement.Index.MemberTagType.username).Select(j => j.text).FirstOrDefault() :
                    string.Empty;

                // The same rule applies to email: the first email tag is used, or an empty string
                // when there is none.
                memberUserEmail = indexSecurity.member.MemberTags.Where(x => x.type == Indexer.Implement.Index.MemberTagType.email).Count() > 0 ?
                    indexSecurity.member.MemberTags.Where(x => x.type == Indexer.Implement.Index.MemberTagType.email).Select(j => j.text).FirstOrDefault() :
                    string.Empty;
            }

            //los índices de lucene no tienen políticas de seguridad
            if (storageName.Equals("Lucene"))
            {
                // The Lucene branch registers the index with the user data before the storage
                // call, and it does so without any existence check.
                StorageTypeList.addStorageToTypesList(indexSecurity.index, "Lucene", memberUserEmail, memberUsername);

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                    // Lucene receives the caller's own object unchanged, because only the other
                    // storages need the converted entity types.
                    StorageTypeList.getStorage(indexSecurity.index, STR_COMPANY).SetSecurityIndexMetadata(guidSession, indexSecurity);
            
            }
            else
            {
                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                //Compruebo si el indice existe, el metodo de seguridad usa metadata
                if (!StorageTypeList.getStorage(indexSecurity.index, STR_COMPANY).localIndexExists(indexSecurity.index))
                        {
                            // The index must already exist locally before security metadata is
                            // written; otherwise the call stops here, before any conversion or
                            // registration happens.
                            throw new InvalidOperationException("No existe una empresa con ese identificador");
                }
                //Conversiones para que las clases tengan la misma estructura y se puedan comunicar entre si
                List<StorageBaseEntities.MemberTag> MemberTags = new List<StorageBaseEntities.MemberTag>();
                // This is the same name-based conversion of tags into the storage entity types as
                // in SetSecurityIndex.
                foreach (Indexer.Implement.Index.MemberTag x in indexSecurity.member.MemberTags)
                {
                    StorageBaseEntities.MemberTag tag = new StorageBaseEntities.MemberTag
                    {
                        type = (StorageBaseEntities.MemberTagType)System.Enum.Parse(typeof(StorageBaseEntities.MemberTagType), x.type.ToString()),
                        text = x.text
                    };
                    MemberTags.Add(tag);
                }

                StorageBaseEntities.IndexSecurityMember indexSecurityStorage = new StorageBaseEntities.IndexSecurityMember
                {
                    application = (StorageBaseEntities.ApplicationType)System.Enum.Parse(typeof(StorageBaseEntities.ApplicationType), indexSecurity.application.ToString()),
                    index = indexSecurity.index,
                    member = new StorageBaseEntities.Member
                    {
                        guid = indexSecurity.member.guid,
                        type = (StorageBaseEntities.MemberType)System.Enum.Parse(typeof(StorageBaseEntities.MemberType), indexSecurity.member.type.ToString()),
                        MemberTags = MemberTags
                    },
                    read = indexSecurity.read,
                    write = indexSecurity.write
                };

                // The existence check always goes to the "SQL" storage, whatever storage the index
                // itself resolved to, so the registration below only happens when SQL holds the
                // index.
                if (StorageTypeList.getStorage("SQL", STR_COMPANY).IndexExistsSQL(indexSecurity.index)) //solo lo inserta cuando realmente exista el  índice
                {
                    // The index is registered as SQL together with the user email and name taken
                    // from the tags.
                    StorageTypeList.addStorageToTypesList(indexSecurity.index, "SQL", memberUserEmail, memberUsername);
                }

                // The write still runs when the SQL check above fails. Only the registration is
                // skipped.
                StorageTypeList.getStorage(indexSecurity.index, STR_COMPANY).SetSecurityIndexMetadata(guidSession, indexSecurityStorage);
            }
            // This single Stop entry closes both branches, so the Lucene branch also logs its end
            // here.
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Metodo que inserta una etiqueta asociado a un índice
        /// <param name="indexTag">Objeto con la información necesaria para llevar a cabo la operación</param>
        /// </summary>
        public void SetTagIndex(Indexer.Implement.Index.IndexTag indexTag)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            // Before the tag is written, an exclusive Update process is requested on this index,
            // so other exclusive operations on the same index are coordinated with this one.
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexTag.index, DSLCommon.semaphore.ProviderProcess.Update);

            try
            {
                dynamic storage = StorageTypeList.getStorage(indexTag.index, STR_COMPANY);
                storage.SetTagIndex(StorageTag(storage, indexTag));
            }
            finally
            {
                // The exclusive Update state for the index is set once the storage call ends, whether
                // it returns or throws, and it must stay paired with the canProcessExclusive call above.
                DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexTag.index, DSLCommon.semaphore.ProviderProcess.Update);
            }
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }
        /// <summary>
        /// Metodo que desbloquea un índice
        /// <param name="indexName">Nombre del índice, no es necesario que exista</param>
        /// </summary>
        public void UnLocked(string indexName)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

                // The storage is looked up by index name under the company key. The index does not
                // need to exist, as the parameter notes.
                StorageTypeList.getStorage(indexName, STR_COMPANY).UnLocked(indexName);

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Metodo que libera todos los recursos bloqueados en una sesión
        /// <param name="guidSession">Sesíon que ha bloqueado los recursos</param>
        /// </summary>
        public void UnLockedBySession(string guidSession)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            // The lookup here uses the session key instead of the company key, because the lock
            // owner is a session, not an index.
            StorageTypeList.getStorage(guidSession, STR_SESSION).UnLockedBySession(guidSession);

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));
        }

        /// <summary>
        /// Método que actualiza archivo del indice
        /// </summary>
        /// <param name="indexName">Indice en el que estan los metadatos</param>
        /// <param name="keyword">Identificador del documento</param>
        /// <param name="newfileName">Nuevo nombre del del archivo que se va a actualizar</param>
        /// <param name="newStreamFileBase64">Archivo complementario en base64 actualizar opcional</param> 
        /// <returns> Operación correcta</returns> 
        public bool UpdateFile(string indexName, string keyword, string newfileName, string newStreamFileBase64)
        {
            SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Start, "ADD", null));

            // The index is taken under an exclusive Update process before the file is replaced, in
            // the same way as SetTagIndex.
            DSLCommon.semaphore.ProviderLock.canProcessExclusive(indexName, DSLCommon.semaphore.ProviderProcess.Update);

                bool result;
                try
                {
                    result = StorageTypeList.getStorage(indexName, STR_COMPANY).UpdateFile(indexName, keyword, newfileName, newStreamFileBase64);
                }
                finally
                {
                    // This is paired with canProcessExclusive above. It runs before the result is
                    // returned, so it happens whether the storage reported true or false, or threw.
                    DSLCommon.semaphore.ProviderLock.setExclusiveProcess(indexName, DSLCommon.semaphore.ProviderProcess.Update);
                }

                SaciLog.Logger.Write(new SaciLog.LogEntry(MethodBase.GetCurrentMethod().Name, "Trace", 2, 1, SaciLog.TraceEventType.Stop, "ADD", null));

                return result;
        }
        #endregion
    }
}
