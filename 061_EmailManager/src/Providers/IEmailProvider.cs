namespace EmailManager
{
    /// <summary>
    /// A sender for one configured domain, handed out by EmailFactory.getEmailProvider. The domain
    /// checks are made on the factory (existsDomain, validDefaultCredentials, isValidEmailAdress).
    /// </summary>
    public interface IEmailProvider
    {
        bool sendEmail(bool defaultCredentials, DSLCommon.Parameters.InputMailDocument emailData);
    }
}
