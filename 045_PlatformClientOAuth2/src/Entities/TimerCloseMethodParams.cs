/*
 * State object handed to the timeout timer: the name of the browser executable to close.
 */
namespace PlatformClientOAuth2.Entities
{
    public class TimerCloseMethodParams
    {
        public string exeNameToFind;
    }
}
