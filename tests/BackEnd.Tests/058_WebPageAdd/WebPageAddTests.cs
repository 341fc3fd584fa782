/*
 * Runs the WebPageAdd launcher under Mono from a temporary copy of its build output, next to a
 * ConfigurationClient.config that holds the SaciClient host, ports and UseSSL flag. The BROWSER
 * variable points at a shell script that writes its first argument to opened.txt, and the test
 * polls for that file and reads the address from it. Dispose deletes the whole folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BackEnd.Tests.WebPageAdd
{
    public class WebPageAddTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance, made unique by a GUID. Both Opened calls in a test reuse
        /// it and overwrite the copied files and the config.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "webpageadd-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// 058 run from a copy of its folder with the given SaciClient settings; the default browser (BROWSER,
        /// which the shell stand-in hands the address to) writes the address it is given.
        /// </summary>
        private string Opened(string useSsl)
        {
            Directory.CreateDirectory(folder);
            string testDir = Path.GetDirectoryName(new Uri(typeof(WebPageAddTests).Assembly.CodeBase).LocalPath);
            DirectoryInfo root = new DirectoryInfo(testDir);
            // Walks up from the test assembly's folder to the one holding the 058_WebPageAdd
            // project. If there is none, root.Parent eventually becomes null and the loop throws.
            while (!File.Exists(Path.Combine(root.FullName, "058_WebPageAdd", "WebPageAdd.csproj")))
            {
                root = root.Parent;
            }
            // The configuration name is taken from the test build. For example, tests in
            // bin/Debug/net48 copy the launcher from bin/Debug/net48.
            string built = Path.Combine(root.FullName, "058_WebPageAdd", "bin", new DirectoryInfo(testDir).Parent.Name, "net48");
            foreach (string file in Directory.GetFiles(built))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            }
            File.WriteAllText(Path.Combine(folder, "ConfigurationClient.config"),
                "<configuration><SaciClient><add key=\"Saci\" value=\"127.0.0.1\" /><add key=\"UseSSL\" value=\"" + useSsl + "\" />"
                + "<add key=\"SaciHttpPort\" value=\"9081\" /><add key=\"SaciHttpSSLPort\" value=\"9444\" /></SaciClient></configuration>");
            string opened = Path.Combine(folder, "opened.txt");
            string browser = Path.Combine(folder, "browser.sh");
            File.WriteAllText(browser, "#!/bin/sh\nprintf '%s' \"$1\" > '" + opened + "'\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // Removes opened.txt from an earlier call, so the polling below waits for this run's
            // address.
            File.Delete(opened);

            ProcessStartInfo start = new ProcessStartInfo("mono", "WebPageAdd.exe") { WorkingDirectory = folder, UseShellExecute = false };
            start.EnvironmentVariables["BROWSER"] = browser;
            using (Process program = Process.Start(start))
            {
                Assert.True(program.WaitForExit(30000));
                Assert.Equal(0, program.ExitCode);
            }
            // explorer.exe runs beside the program; the address arrives once the browser has been started.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // Reached after at most 100 polls of 100 ms, about ten seconds. If the file never
            // appeared, ReadAllText throws.
            return File.ReadAllText(opened);
        }

        [Fact]
        public void The_launcher_opens_the_site_address_of_its_settings()
        {
            // UseSSL false gives http with SaciHttpPort, and true gives https with
            // SaciHttpSSLPort, with no trailing slash in either case.
            Assert.Equal("http://127.0.0.1:9081", Opened("false"));
            Assert.Equal("https://127.0.0.1:9444", Opened("true"));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
