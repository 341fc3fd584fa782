/*
 * Binds export ordinal 3 of AppKeyX.dll, which Main calls first.
 */
using System.Runtime.InteropServices;

public class StubDotNet
{
    [DllImport("AppKeyX.dll", EntryPoint = "#3", CallingConvention = CallingConvention.StdCall)]
    public static extern void StubStart();
}
