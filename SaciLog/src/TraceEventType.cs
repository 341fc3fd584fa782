namespace SaciLog
{
    /// <summary>
    /// Kind of a log entry. The first values are those of System.Diagnostics.TraceEventType.
    /// </summary>
    public enum TraceEventType
    {
        Critical = 1,
        Error = 2,
        Information = 8,
        Verbose = 16,
        Start = 256,
        Stop = 512,
        Success = 8192,
        EntryPoint = 16384,
        Leave = 32768
    }
}
