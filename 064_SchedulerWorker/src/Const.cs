namespace SchedulerWorker
{
    /// <summary>
    /// Values of the flag columns and the stages of the ScheduledRequests table.
    /// </summary>
    public static class Const
    {
        public static class BOOLEAN
        {
            public const int FALSE = 0;
            public const int TRUE = 1;
        }

        public static class NUMBER
        {
            public const int ZERO = 0;
            public const int FIRST_PROCESS = 1;
            public const int SECOND_PROCESS = 2;
            public const int THIRD_PROCESS = 3;
            public const int FORTH_PROCESS = 4;
            public const int FIVE = 5;
        }
    }
}
