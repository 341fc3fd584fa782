namespace SchedulerWorker
{
    /// <summary>
    /// The scheduler's own errors, on the ErrorCode whose texts they mean (601: the SSCi could not
    /// resolve the request).
    /// </summary>
    public enum SchedInternalErrors
    {
        WK_INTERNAL_ERROR = 601
    }
}
