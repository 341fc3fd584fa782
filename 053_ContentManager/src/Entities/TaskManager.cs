/*
 * Bundles a document task and an other task, a move flag for each, and a cancellation source.
 */
using System.Threading.Tasks;
using System.Threading;

namespace ContentManager.Entities
{
    public class TaskManager
    {
        public Task taskDocument { get; set; }
        public Task taskOther { get; set; }
        public bool isMoveDocument { get; set; }
        public bool isMoveOther { get; set; }
        public CancellationTokenSource tokenSource;
    }
}
