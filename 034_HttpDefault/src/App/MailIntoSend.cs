/*
 * Value type holding From, To, Message, Title and Password strings, with no behavior of its own.
 */
namespace HttpDefault.App
{
    public struct MailIntoSend
    {
        public string From { get; set; }

        public string To { get; set; }

        public string Message { get; set; }

        public string Title { get; set; }

        public string Password { get; set; }
    }
}
