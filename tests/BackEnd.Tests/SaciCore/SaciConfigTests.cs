/*
 * Round-trips values through a component's configuration file. The test writes a one-entry
 * AppSettings file where ConfigFileManager places that component and reads it through
 * Configuration. It then changes one entry, adds another, writes and reloads, and reads again,
 * also through ConfigurationManagement.Config. The file is removed in finally even when an
 * assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ConfigurationManagement.AddConfigManager;
using SaciConfig;
using Xunit;

namespace BackEnd.Tests.SaciCoreTests
{
    public class SaciConfigTests
    {
        [Fact]
        public void Values_set_and_written_are_read_back_from_the_component_file()
        {
            // A unique component name keeps this test's file apart from any other component's
            // file.
            string component = "SaciConfigTest" + Guid.NewGuid().ToString("N");
            string file = ConfigFileManager.GetFilePath(component);
            File.WriteAllText(file, "<configuration><AppSettings><add key=\"temporally\" value=\"/tmp\" description=\"Temp folder\"/></AppSettings></configuration>");
            try
            {
                IConfiguration configuration = new Configuration();
                Assert.Equal("/tmp", configuration.GetValue(component, "AppSettings", "temporally"));
                Assert.Equal("Temp folder", configuration.GetEntryValue(component, "AppSettings", "temporally").description);
                // An unknown section gives null, not an exception.
                Assert.Null(configuration.GetEntryValue(component, "Other", "temporally"));

                // Only value is set for the existing key, yet its description is still read back
                // afterwards, so SetValues merges into existing entries instead of replacing them.
                configuration.SetValues(component, "AppSettings", new Dictionary<string, entry>
                {
                    { "temporally", new entry { value = "/var/tmp" } },
                    { "temporallyUri", new entry { value = "temp" } }
                });
                configuration.Write(component);
                // Reloading before the reads makes the checks below see what Write stored in the
                // file.
                configuration.Reload(component);

                Dictionary<string, entry> values = configuration.GetValues(component, "AppSettings");
                Assert.Equal("/var/tmp", values["temporally"].value);
                Assert.Equal("Temp folder", values["temporally"].description);
                Assert.Equal("temp", values["temporallyUri"].value);
                Assert.Equal("/var/tmp", new ConfigurationManagement.Config(false).GetValueToString(component, "AppSettings", "temporally"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
