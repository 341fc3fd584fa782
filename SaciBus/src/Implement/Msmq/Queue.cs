using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SaciBus.Implement.Msmq
{
    /// <summary>
    /// The queue of one service operation. Sent messages wait in the bus until BusServices' worker hands
    /// them to the operation's worker method; results are kept by message id.
    /// </summary>
    public class Queue
    {
        internal static readonly BlockingCollection<Message> Pending = new BlockingCollection<Message>();
        internal static readonly ConcurrentDictionary<string, Result> Results = new ConcurrentDictionary<string, Result>();

        private readonly string name;

        public Queue(string name)
        {
            this.name = name;
        }

        /// <returns>The message id, which GetResultMessage takes.</returns>
        public Guid Send(Dictionary<string, object> parameters)
        {
            Message message = new Message { Id = Guid.NewGuid(), Queue = name, Parameters = parameters };
            Results[message.Id.ToString()] = new Result { id = message.Id.ToString() };
            Pending.Add(message);
            return message.Id;
        }

        public Result GetResultMessage(string guid)
        {
            Result result;
            if (!Results.TryGetValue(guid, out result))
            {
                throw new ArgumentException("No message " + guid + " was sent to the bus");
            }
            return result;
        }

        internal class Message
        {
            public Guid Id;
            public string Queue;
            public Dictionary<string, object> Parameters;
        }
    }
}
