/*
 * Turns a text into a QR bitmap file through the native QRCodeWin32 library. cbb makes the library
 * calls in a fixed sequence: set the message, the colours, the configuration and the appearance,
 * then read back the symbol's actual size, pad it, set that as the final size and save to the
 * given path.
 */
using System;
using System.Runtime.InteropServices;

namespace WindowsFormsApplication4 {
    public class cyroVel {
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRSetMessage", CallingConvention = CallingConvention.StdCall)]
        static extern int QRSetMessage([MarshalAs(UnmanagedType.LPStr)] string Message);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRSetBackColor", CallingConvention = CallingConvention.StdCall)]
        static extern int QRSetBackColor(ushort red, ushort green, ushort blue);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRSetBarColor", CallingConvention = CallingConvention.StdCall)]
        static extern int QRSetBarColor(ushort red, ushort green, ushort blue);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRConfigure", CallingConvention = CallingConvention.StdCall)]
        static extern int QRConfigure(ushort Version, ushort Level, ushort Mask);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRAppearance", CallingConvention = CallingConvention.StdCall)]
        static extern int QRAppearance(double ModuleSize, ushort Orientation, ushort BorderStyle);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRGetActualSize", CallingConvention = CallingConvention.StdCall)]
        static extern int QRGetActualSize(Boolean ScreenIsTarget, ushort TargetHDC, ushort[] ActualWidth, ushort[] ActualHeight);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRSetSize", CallingConvention = CallingConvention.StdCall)]
        static extern int QRSetSize(ushort Width, ushort Height);
        [DllImport("QRCodeWin32.dll", EntryPoint = "QRSaveAsBMP", CallingConvention = CallingConvention.StdCall)]
        static extern int QRSaveAsBMP(string FileName);

        public static void cbb(string acadena, string aruta) {
            string cadena;
            ushort alto, largo;
            ushort[] alarg, aalto;
            // Each one-element array serves as an output buffer, and the size query writes its
            // answers into element 0.
            ushort[] arealargo = new ushort[1];
            alarg = arealargo;
            ushort[] arealalto = new ushort[1];
            aalto = arealalto;
            cadena = acadena;
            QRSetMessage(cadena);
            // The background is white (255,255,255) and the bars are black (0,0,0).
            QRSetBackColor(255, 255, 255);
            QRSetBarColor(0, 0, 0);
            QRConfigure(0, 3, 0);
            QRAppearance(0.05, 1, 0);
            // The size is queried with true for the screen and 0 for the device handle, and the
            // results land in alarg[0] and aalto[0].
            QRGetActualSize(true, 0, alarg, aalto);
            largo = aalto[0];
            alto = alarg[0];
            // Both dimensions grow by 110 as ushort, so a sum past 65535 wraps. For example,
            // alarg[0]=200 and aalto[0]=180 give largo 290 and alto 310, which are then passed to
            // QRSetSize.
            largo += 110;
            alto += 110;
            QRSetSize(largo, alto);
            // The bitmap goes to aruta as given, and no directory is created here.
            QRSaveAsBMP(aruta);
        }
    }
}
