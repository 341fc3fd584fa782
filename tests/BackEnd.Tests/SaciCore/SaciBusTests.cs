/*
 * Sends one message through the bus and waits for the worker that a SaciQueue attribute names to
 * answer. The attribute is read before BusServices.Start, which must report a running service. The
 * result is then polled from the IndexFolder_out queue by the id that Send returned.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SaciBus;
using SaciBus.Implement;
using SaciBus.Implement.Msmq;
using Xunit;

namespace BackEnd.Tests.SaciCoreTests
{
    public interface IQueuedIndexer
    {
        /// <summary>
        /// The strings match this test assembly, the QueuedIndexer class, the IndexFolder queue the
        /// test sends to, and the worker method below.
        /// </summary>
        [SaciQueue("BackEnd.Tests.dll", "BackEnd.Tests.SaciCoreTests.QueuedIndexer", "IndexFolder", "IndexFolder_worker")]
        string IndexFolder(string folder);
    }

    public class QueuedIndexer
    {
        public bool IndexFolder_worker(Dictionary<string, object> parameters)
        {
            // Reads the sent parameter by its key. The result is true only for "/data", and the
            // result body reports it as the string "True".
            return (string)parameters["folder"] == "/data";
        }
    }

    public class SaciBusTests
    {
        [Fact]
        public void A_queued_message_is_run_by_the_worker_its_SaciQueue_attribute_names()
        {
            // The server reads the attributes of each contract it hosts, which registers the queues.
            typeof(IQueuedIndexer).GetMethod("IndexFolder").GetCustomAttributes(true);
            bool isMQServices = false;
            BusServices.Start(ref isMQServices);
            Assert.True(isMQServices);

            Guid id = new Queue("IndexFolder").Send(new Dictionary<string, object> { { "folder", "/data" } });

            Queue results = new Queue("IndexFolder_out");
            // Polls every 50 ms for up to 10 seconds, because the body stays null until the
            // worker's result arrives.
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (results.GetResultMessage(id.ToString()).body == null && DateTime.Now < deadline)
            {
                Thread.Sleep(50);
            }
            Assert.Equal("True", results.GetResultMessage(id.ToString()).body);
            // An id with no result throws ArgumentException instead of returning an empty message.
            Assert.Throws<ArgumentException>(() => results.GetResultMessage(Guid.NewGuid().ToString()));
        }
    }
}
