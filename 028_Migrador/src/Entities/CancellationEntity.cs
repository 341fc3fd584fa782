/*
 * Holds a bag of tasks, a parent and a child cancellation token source, and a token for each, as
 * settable properties with no logic of their own.
 */
using System.Threading;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Migrador.Entities
{
    public class CancellationEntity
    {
        public ConcurrentBag<Task> tasks { get; set; }
        public CancellationTokenSource parentTokenSource { get; set; }
        public CancellationTokenSource tokenSource { get; set; }
        public CancellationToken parentToken { get; set; }
        public CancellationToken token { get; set; }
    }
}
