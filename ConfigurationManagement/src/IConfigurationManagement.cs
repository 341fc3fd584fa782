namespace ConfigurationManagement
{
    /// <summary>
    /// Reads the program's configuration: values addressed by component (a configuration file),
    /// section and key.
    /// </summary>
    public interface IConfigurationManagement
    {
        string GetValueToString(string componentName, string sectionName, string keyName);
    }
}
