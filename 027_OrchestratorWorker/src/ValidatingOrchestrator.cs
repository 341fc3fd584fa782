/*
 * Declares an empty internal class with no members.
 */
namespace OrchestratorWorker
{
    class ValidatingOrchestrator
    {

    }
}
