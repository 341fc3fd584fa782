namespace DBManager.Constants
{
    /// <summary>
    /// Values of the BusyFlag column.
    /// </summary>
    public enum BusyFlag
    {
        NotBusy = 0,
        Busy = 1
    }

    /// <summary>
    /// Values of the CancelledFlag column.
    /// </summary>
    public enum CancelledFlag
    {
        CancelledFalse = 0,
        CancelledTrue = 1
    }

    /// <summary>
    /// Values of the ErrorCode column; 0 is a request without error.
    /// </summary>
    public enum RequestErrors
    {
        Errorless = 0
    }
}
