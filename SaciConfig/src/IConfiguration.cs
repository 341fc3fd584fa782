/*
 * Declares the WCF service contract for configuration values. Every operation is an
 * OperationContract, and all but GetValidSections take a component name, most of them with a
 * section and a key as well. Entries travel as entry objects, either alone or in a dictionary
 * keyed by string.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace SaciConfig
{
    /// <summary>
    /// The SACi configuration service: values addressed by component (a configuration file),
    /// section and key. Its client is TorvoTo.ConfigurationServices.ConfigurationClient (012).
    /// </summary>
    [ServiceContract]
    public interface IConfiguration
    {
        [OperationContract]
        void Load(string componentName);

        [OperationContract]
        Dictionary<string, entry> GetValues(string componentName, string sectionName);

        [OperationContract]
        string GetValueToString(string componentName, string sectionName, string keyName);

        [OperationContract]
        object GetValue(string componentName, string sectionName, string keyName);

        [OperationContract]
        void Write(string componentName);

        [OperationContract]
        void SetValues(string componentName, string sectionName, Dictionary<string, entry> values);

        [OperationContract]
        void Reload(string componentName);

        /// <summary>
        /// Unlike every other operation in this contract, GetValidSections takes no component name.
        /// </summary>
        [OperationContract]
        string[] GetValidSections();

        /// <summary>
        /// Returns the whole entry, including its description and both lock flags, where
        /// GetValueToString and GetValue give only a value.
        /// </summary>
        [OperationContract]
        entry GetEntryValue(string componentName, string sectionName, string keyName);
    }
}
