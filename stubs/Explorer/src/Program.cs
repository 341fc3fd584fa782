// Stands in for the Windows shell (explorer.exe), which 058_WebPageAdd asks to open the SACi web address:
// Process.Start("explorer.exe", url). Here the address goes to the desktop's default browser through
// Debian's sensible-browser (which honours $BROWSER); the exit code is the browser's.
using System;
using System.Diagnostics;

namespace Explorer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("explorer: an address to open is needed");
                return 2;
            }
            ProcessStartInfo browser = new ProcessStartInfo("sensible-browser", "\"" + args[0].Replace("\"", "%22") + "\"")
            {
                UseShellExecute = false
            };
            using (Process process = Process.Start(browser))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
