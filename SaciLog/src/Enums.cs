namespace SaciLog
{
    /// <summary>Component that writes an entry (its number is the entry's priority).</summary>
    public enum SaciComponents : short
    {
        Add = 2
    }

    /// <summary>Domain that writes an entry (its number is the entry's event id).</summary>
    public enum SaciDomains : short
    {
        Integrator = 1
    }

    /// <summary>Level of an entry, given in place of the priority.</summary>
    public enum LogLevel
    {
        Standard = 1
    }

    /// <summary>Timing of an entry, given in place of the event id.</summary>
    public enum TimingLevel
    {
        Low = 1
    }

    /// <summary>What an entry traces (given in place of the priority).</summary>
    public enum EntryLogType
    {
        METODO = 2
    }

    /// <summary>Category of an entry, written with it.</summary>
    public enum EntryLogCategory
    {
        PROCESO = 1
    }

    /// <summary>Program that writes an entry (given in place of the event id; its name is the title).</summary>
    public enum EventCode
    {
        ADD = 1
    }

    public enum SaciLogCategoryNo
    {
        GenericMessage = 1
    }

    public enum SaciLogEventID
    {
        SaciEvent = 1
    }

    /// <summary>Severity numbers, the same as TraceEventType.</summary>
    public enum SaciLogSeverity
    {
        Error = TraceEventType.Error
    }

    public static class SaciLogTools
    {
        /// <summary>Category of the entries that report a handled exception.</summary>
        public const string g_categoryHandlingName = "ExceptionHandling";
    }
}
