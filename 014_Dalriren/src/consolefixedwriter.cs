/*
 * TextWriter that sends each WriteLine(string) to the logger. It keeps the console writer current
 * at construction only to report its encoding, and leaves every other write method to TextWriter's
 * base behavior.
 */
using System;
using System.Text;
using System.IO;

using SaciLog;

namespace Dalriren
{
    class ConsolefixedWriter : TextWriter
    {
        TextWriter originalOut;

        public ConsolefixedWriter()
        {
            originalOut = Console.Out;
        }

        public override void WriteLine(string message)
        {
            Logger.Write(message);
        }

        public override System.Text.Encoding Encoding
        {
            get { return originalOut.Encoding; }
        }
    }
}
