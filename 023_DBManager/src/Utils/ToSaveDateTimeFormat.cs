/*
 * Extension methods on DateTime. One formats a value as date and 24-hour time text for storage;
 * the other two move a value to 00:00:00 or 23:59:59 of its own day, keeping any milliseconds.
 */
using System;
using System.Globalization;
using System.Threading;

namespace DBManager.Utils
{
    public static class ToSaveDateTimeFormat
    {
        public static string ToStringFormattedToSave(this DateTime dt)
        {
            CultureInfo cultureInfo = new CultureInfo("es-MX");
            // Changes the calling thread's culture, and that change stays in effect after this
            // method returns.
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            return dt.ToString("yyyy-MM-dd H:mm:ss");
        }
        public static DateTime ToInitialHour(this DateTime dt)
        {
            dt = dt.AddHours(-dt.Hour);
            dt = dt.AddMinutes(-dt.Minute);
            dt = dt.AddSeconds(-dt.Second);

            return dt;
        }
        public static DateTime ToFinalHour(this DateTime dt)
        {
            dt = dt.AddHours(23 - dt.Hour);
            dt = dt.AddMinutes(59 - dt.Minute);
            dt = dt.AddSeconds(59 - dt.Second);

            return dt;
        }
    }
}
