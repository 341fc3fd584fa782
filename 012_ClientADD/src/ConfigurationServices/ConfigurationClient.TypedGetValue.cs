namespace TorvoTo.ConfigurationServices
{
    public partial class ConfigurationClient
    {
        /// <summary>The value of the key converted to T (default(T) when the key is missing).</summary>
        public T GetValue<T>(string componentName, string sectionName, string keyName)
        {
            object value = GetValue(componentName, sectionName, keyName);
            return value == null ? default(T) : (T)System.Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
