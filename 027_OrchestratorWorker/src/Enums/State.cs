namespace OrchestratorWorker.Enums
{
    /// <summary>
    /// Values of the flag columns of the Synchronizer table.
    /// </summary>
    public enum State
    {
        OFF = 0,
        ON = 1
    }
}
