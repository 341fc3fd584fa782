/*
 * Wraps a single log message string in an object with one settable property.
 */
using System.Web;

namespace HttpDefault.App_Code
{
    public class Log
    {
        public string LogMessage { get; set; }
    }  
}
