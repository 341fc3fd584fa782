/*
 * Deletes security members from an index, reads an index's tags and sets a tag on an index, as
 * part of the Storage class. The delete and set paths read indexLocationPath from the
 * "DigitalStorage"/"AppSettings" config, then call DeleteSecurityIndex or SetTagIndex on an index
 * object. DelSecurityIndex and SetTagIndex write a status message before and after that call, so
 * the log brackets the change. GetTagsIndex instead queries _indexTagRepository directly. The
 * methods differ in error handling: one rethrows, one swallows, and two have no handler.
 */
using SaciLog;
using StorageBaseEntities;
using StorageInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using DSLCommon;
using System.Reflection;
using DigitalStorageRepository.Parameters.Index;
using MongoStorage.Repository.Index;
using SaciEntities.Sessions.Etc;
using DigitalStorageRepository.Parameters;
using System.Linq.Expressions;
using TorvoTo.ConfigurationServices;
using SaciEntities.Security;

namespace MongoStorage
{
    public partial class Storage: DigitalStorageBase
    {

        #region [Ism]

        #region [Index]
        /// <summary>
        /// Any failure is first recorded through DSLErrorHandler.WriteError with this method's
        /// name, then rethrown, so the caller still receives the exception.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DelSecurityIndex(IndexSecurityMember indexSecurity)
        {
            try
            {
                
                String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                dynamic ismIndex = null;
                dynamic ismBack = null;

                // The status message is built from the configured path and the target index and is
                // tagged with "DelSecurityIndex"; the same call after the delete gives a
                // before/after pair.
                Logger.Write(new LogEntry(ismBack.GetIsmBackFileStatusMessage(indexLocationPath, indexSecurity.index, "DelSecurityIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                ismIndex.DeleteSecurityIndex(indexSecurity);

                Logger.Write(new LogEntry(ismBack.GetIsmBackFileStatusMessage(indexLocationPath, indexSecurity.index, "DelSecurityIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));

                // Records the removed member's guid and the index, under the "Exception" category
                // but with Information severity.
                Logger.Write(new LogEntry("Se eliminó el owner \"" + indexSecurity.member.guid + "\" del index " + indexSecurity.index, "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            }
            catch (Exception ex)
            {
                DSLErrorHandler.WriteError(ex, MethodBase.GetCurrentMethod().Name);
                throw ex;
            }
        }
        
        /// <summary>
        /// Loads the session from guidSession before deleting. Unlike DelSecurityIndex, the catch
        /// does not rethrow: errors go to the console and DSLErrorHandler.HandleError, and the
        /// caller returns normally.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void DelSecurityIndexMetadata(String guidSession, IndexSecurityMember indexSecurity)
        {
            try
            {
                ObSession session = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
                String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
                dynamic ismIndex = null;

                ismIndex.DeleteSecurityIndex(indexSecurity);

                // The method-name suffix tells this entry apart from the one DelSecurityIndex
                // writes.
                Logger.Write(new LogEntry("Se eliminó el owner \"" + indexSecurity.member.guid + "\" del index " + indexSecurity.index + " (DelSecurityIndexMetadata)", "Exception", 1, 1, TraceEventType.Information, "DigitalStorage", null));

            }
            catch (Exception ex)
            {
                Console.WriteLine("Ocurrió un error al eliminar la metadata del índice");
                DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);
            }
        }

        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override List<IndexTag> GetTagsIndex(String index)
        {
            // Tags are looked up by the requested index.
            String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            // Filters only on the Index field of IndexParameter; ToList materializes the results
            // before returning.
            return _indexTagRepository.GetResults(new IndexParameter { Index = index }).ToList();
        }
        /// <summary>
        /// Has no try/catch, so any exception reaches the caller unlogged by DSLErrorHandler.
        /// </summary>
        [FeatureAttribute("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
        public override void SetTagIndex(IndexTag indexTag)
        {
            String indexLocationPath = (String)_config.GetValue("DigitalStorage", "AppSettings", "indexLocationPath");
            dynamic ismIndex = null;
            dynamic ismBack = null;
            // Read once so both status messages name the same index.
            String index = indexTag.index;
            Logger.Write(new LogEntry(ismBack.GetIsmBackFileStatusMessage(indexLocationPath, index, "SetTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
            ismIndex.SetTagIndex(indexTag);
            Logger.Write(new LogEntry(ismBack.GetIsmBackFileStatusMessage(indexLocationPath, index, "SetTagIndex"), "General", 1, 1, TraceEventType.Information, "DigitalStorage", null));
        }
        #endregion

        #endregion


    }
}
