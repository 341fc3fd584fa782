namespace AllaZa.Repository
{
    using DSLCommon.ErrorHandling;
    using DSLCommon.Parameters;
    using AllaZa.Repository.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.ServiceModel;
    using TorvoTo.ConfigurationServices;

    /// <summary>
    /// Reads and writes the "Fiscal" rules in the "AppSettingsDescriptionManager" section through
    /// the configuration service.
    /// </summary>
    public class ConfigRepository
    {
        /// <summary>
        /// volatile so that a thread seeing a non-null instance also sees it fully constructed
        /// under the double-checked lock below.
        /// </summary>
        private static volatile ConfigRepository instance = null;
        private static object                    syncInst = new object();
        public static ConfigRepository Instance
        {
            get {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both saw null from creating two instances.
                if (instance == null) {
                    lock (syncInst) {
                        if (instance == null) {
                            instance = new ConfigRepository();
                        }
                    }
                }
                return instance;
            }
        } 
      
        /// <summary>
        /// Retrieve a Collection of key/value pair.
        /// </summary>
        /// <returns>Entity Objet of Rules</returns>
        public List<ValidationRuleEntity> getValidationRules() {
            List<ValidationRuleEntity> validationRules = new List<ValidationRuleEntity>();
            string rule = "Fiscal";
            string ruleSection = "AppSettingsDescriptionManager";            
            // A new service client is opened per call, so every read reflects the current
            // configuration.
            ConfigurationClient svc = null;
            try {
                svc = new ConfigurationClient();
                Dictionary<string, entry> items = svc.GetValues(rule, ruleSection);
                // Each rule uses its key both as id and as label.
                ValidationRuleEntity e = null;
                foreach (var item in items)
                {
                    e = new ValidationRuleEntity();
                    e.id = item.Key;
                    e.label = item.Key;
                    e.labelDescription = item.Value.descriptionField;
                    // Convert.ToBoolean throws on any value other than "True" or "False"
                    // (case-insensitive) or null, which sends the whole read to the catch and
                    // returns null.
                    e.value = Convert.ToBoolean(item.Value.valueField);
                    validationRules.Add(e);
                }
            } catch (Exception e) {
                LoggerMessage<ConfigRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
                return null;
            } finally {
                closeClient(svc);
            }
            return validationRules;
        }

        /// <summary>
        /// Modifies the value of the configured rules in terms of the request, but only the rules in the collection
        /// </summary>
        /// <param name="item">The collection contains the id and value of the request</param>
        /// <returns>True if the transaction success</returns>
        public bool setValidationRules (InputArrayValidationRule item) {
            string rule = "Fiscal";
            string ruleSection = "AppSettingsDescriptionManager";
            ConfigurationClient svc = null;
            try {
                svc = new ConfigurationClient();
                // The current rules are read first so that only ids already present in the section
                // are written.
                Dictionary<string, entry> items = svc.GetValues(rule, ruleSection);
                Dictionary<string, entry> itemToSet = new Dictionary<string, entry>();
                // With no rules configured nothing can be matched, so this counts as failure
                // rather than an empty write.
                if (items.Count == 0) {
                    LoggerMessage<ConfigRepository>.loggerError(MethodBase.GetCurrentMethod().Name, "No se encontraron reglas en el archivo de configuración", this);
                    return false;
                } else
                    for (int i = 0; i < item.data.Count; i++)
                    {
                        // Ids not found in the section are skipped without error; only the
                        // remaining ones are written.
                        if (checkRuleValue(items, item.data[i].id))
                        {
                            entry e = new entry();
                            e.valueField = item.data[i].value.ToString();
                            // Dictionary.Add throws on a duplicate id in the request, which ends
                            // in the catch and returns false without writing anything.
                            itemToSet.Add(item.data[i].id, e);
                        }
                    }
                // SetValues only changes the service's copy; Write must follow for the change to
                // be persisted.
                svc.SetValues(rule, ruleSection, itemToSet);
                svc.Write(rule);
            } catch (Exception e) {
                LoggerMessage<ConfigRepository>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
                return false;
            } finally {
                closeClient(svc);
            }
            return true;
        }

        /// <summary>
        /// Closes the service client, aborting it when it is faulted or cannot be closed.
        /// </summary>
        /// <param name="svc">The client to close</param>
        private static void closeClient(ICommunicationObject svc) {
            if (svc == null) return;
            try {
                if (svc.State == CommunicationState.Faulted) svc.Abort();
                else svc.Close();
            } catch (Exception) {
                svc.Abort();
            }
        }

        /// <summary>
        /// Verified if the value belongs to the collection.
        /// </summary>
        /// <param name="items">The Collection</param>
        /// <param name="value">Value to Verified</param>
        /// <returns>True if exist the value in the collection</returns>
        private bool checkRuleValue(Dictionary<string, entry> items, string value) {
            // Exact, case-sensitive key match.
            return items.Where(x => x.Key.Equals(value)).ToList().Count > 0;
        }
    }    
}
