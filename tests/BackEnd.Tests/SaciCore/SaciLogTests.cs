/*
 * Writes one error entry through Logger, finds it in Logger.LogFile by its unique message, and
 * checks the tab-separated fields that precede the message on that line.
 */
using System;
using System.IO;
using SaciLog;
using Xunit;

namespace BackEnd.Tests.SaciCoreTests
{
    public class SaciLogTests
    {
        [Fact]
        public void An_entry_is_written_as_a_line_of_the_day_log()
        {
            string message = "entry " + Guid.NewGuid();
            Logger.Write(new LogEntry(message, "Exception", 1, 1, SaciLog.TraceEventType.Error, "SaciServer", null));

            string line = Array.Find(File.ReadAllLines(Logger.LogFile), l => l.Contains(message));
            Assert.Contains("\tError\tException\t1\t1\tSaciServer\t" + message, line);
        }
    }
}
