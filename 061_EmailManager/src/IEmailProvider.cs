/*
 * Contract for a mail sender: domain and credential checks, address validation, and sending with
 * default or per-message credentials.
 */
namespace EmailManager
{
    public interface IEmailProvider
    {
        bool existsDomain();
        bool validDefaultCredentials();
        bool isValidEmailAdress(string emailAdress);
        bool sendEmail(bool defaultCredentials, SOLRALIXCommon.Parameters.InputMailDocument emailData);
    }
}
