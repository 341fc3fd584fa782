namespace SaciBus.Implement.Msmq
{
    /// <summary>
    /// The result of a queued message: body is the worker's return value as text, null while the
    /// message waits or runs, or when the worker failed (the log tells why).
    /// </summary>
    public class Result
    {
        public string id { get; set; }
        public string body { get; set; }
    }
}
