/*
 * Reads the SACi address through ConfigManager with SSL off, expecting plain HTTP on port 9080.
 * Also checks that Config returns null for a key missing from the SaciClient section.
 */
using Xunit;

namespace BackEnd.Tests.ConfigManagerTests
{
    public class ConfigManagerTests
    {
        [Fact]
        public void The_SACi_address_is_read_from_the_ConfigurationClient_component()
        {
            var config = new ConfigManager.ConfigManager();

            Assert.False(config.UsesSSL());
            Assert.Equal("http://127.0.0.1:9080/saci/", config.GetSACiIP());
            Assert.Null(new ConfigurationManagement.Config(false).GetValueToString("ConfigurationClient", "SaciClient", "NoSuchKey"));
        }
    }
}
