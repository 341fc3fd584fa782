/*
 * Gives the process a console window. ShowConsole finds the process that owns the foreground
 * window; if that process is named cmd, it attaches to that process's console, and otherwise it
 * allocates a new console of its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Dalriren.Com.Util
{
    public class Console
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool AllocConsole();

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeConsole();

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool AttachConsole(Int32 dwProcessId);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        public static void ShowConsole()
        {
            int n;
            IntPtr hwnd = GetForegroundWindow();
            GetWindowThreadProcessId(hwnd, out n);
            // GetWindowThreadProcessId filled n with the id of the process that owns the window.
            // The name compared below is cmd with no extension.
            Process p = Process.GetProcessById(n);
            if (p.ProcessName == "cmd")
            {
                AttachConsole(p.Id);
            }
            else
            {
                AllocConsole();
            }
        }
    }
}
