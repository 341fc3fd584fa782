namespace OrchestratorWorker.Flags
{
    /// <summary>
    /// Values of the flag columns of the Synchronizer table.
    /// </summary>
    public enum FlagEnum
    {
        DEACTIVE = 0,
        ACTIVE = 1
    }
}
