/*
 * Gives the process a console window on Windows through kernel32 and user32 calls. ShowConsole
 * finds the process that owns the foreground window. It attaches to that process's console when it
 * is cmd and allocates a new console otherwise. The success results of these calls are not
 * checked.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Dalriren.Com.Util
{
    public class Console
    {
        #region Methods

        [DllImport("kernel32.dll", EntryPoint = "AllocConsole", SetLastError = true)]
        static extern bool AllocConsole();
        [DllImport("kernel32.dll", EntryPoint = "FreeConsole", SetLastError = true)]
        static extern bool FreeConsole();

        [DllImport("kernel32", SetLastError = true)]
        static extern bool AttachConsole(int dwProcessId);

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        public static void ShowConsole() 
        {
            int pid;

            GetWindowThreadProcessId(GetForegroundWindow(), out pid);
            Process proc = Process.GetProcessById(pid);

            if (proc.ProcessName == "cmd")
            {
                AttachConsole(proc.Id);
            }
            else
            {
                AllocConsole();
            }   
        }

        #endregion
    }
}
