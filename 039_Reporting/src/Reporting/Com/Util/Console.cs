/*
 * Gives the process a Windows console, attaching to the console of the foreground cmd window when
 * there is one and creating a new console otherwise.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace Reporting.Com.Util
{
    public class Console
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool AllocConsole();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool FreeConsole();

        [DllImport("kernel32", SetLastError = true)]
        static extern bool AttachConsole(int dwProcessId);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// The process that owns the foreground window at call time decides the result, so calling
        /// this while any other application has focus allocates a new console instead of attaching.
        /// </summary>
        public static void ShowConsole()
        {
            int pid;
            GetWindowThreadProcessId(GetForegroundWindow(), out pid);
            var process = Process.GetProcessById(pid);

            if (process.ProcessName == "cmd")
            {
                //We were started from cmd line, so attach to it
                AttachConsole(process.Id);
            }
            else
            {
                //No console, make one
                AllocConsole();
            }
        }
    }
}
