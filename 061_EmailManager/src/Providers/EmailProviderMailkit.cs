/*
 * Sends one message over SMTP with MailKit for a stored domain. sendEmail resolves the sender (the
 * request value, else the domain's user name), validates it and each comma-separated to, cc and
 * bcc list through EmailUtil, and builds a MIME message with Base64-decoded attachments and an
 * HTML or plain body. It then connects with STARTTLS and authenticates by OAuth2 token, by domain
 * credentials or by request credentials. Validation, address-parse and authentication failures
 * become ExceptionDSL with error codes; any other exception is logged and turns into a false
 * return, and true means the send completed.
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using EmailManager.Util;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EmailManager.Providers
{
	public class EmailProviderMailkit : IEmailProvider
    {
        /// <summary>
        /// Domain entry given at construction; its host, port and, for default credentials, its
        /// login are used for the connection.
        /// </summary>
        private EmailDomainData selectedDomain;
        #region Constructors
        public EmailProviderMailkit (EmailDomainData domain)
        {
            selectedDomain = domain;
        }
        #endregion

        public bool sendEmail(bool defaultCredentials, InputMailDocument emailData)
        {
            try
            {
                var message = new MimeMessage();
                // An empty request sender falls back to the domain's user name, so empty comes
                // back only when both are empty; a null request sender throws there and ends in
                // the general catch, returning false.
                string from = EmailUtil.Instance.getEmailFrom(selectedDomain, emailData.from);
                if (from.Equals(""))
                {
                    string noDetectedEmailMessage = "No es posible identificar el correo origen";
                    LoggerMessage<EmailProviderMailkit>.loggerError(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage, this);
                    throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.NOT_DETECTED_IN_LIST.ToString()).ToString());
                }

                // Uses the same error code as the empty-sender case, so callers can tell the two
                // apart only by the message.
                if(! EmailUtil.Instance.isValidEmailAdress(from))
                {
                    string noDetectedEmailMessage = "El correo de origen no es valido";
                    LoggerMessage<EmailProviderMailkit>.loggerError(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage, this);
                    throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.NOT_DETECTED_IN_LIST.ToString()).ToString());
                }

                message.From.Add(MailboxAddress.Parse(from));

                string email = string.Empty;
                if (!EmailUtil.Instance.validateEmails(emailData.to, out email))
                {
                    string invalidEmailMessage = string.Format("El correo '{0}' del campo '{1}' tiene un formato inválido", email, "to");
                    string noDetectedEmailMessage = string.Format("No es posible identificar el correo '{0}' del campo '{1}', el formato es inválido", email, "to");
                    LoggerMessage<EmailProviderMailkit>.loggerError(MethodBase.GetCurrentMethod().Name, invalidEmailMessage, this);
                    throw new ExceptionDSL(invalidEmailMessage, noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_FORMAT.ToString()).ToString());
                }
                // Parsed only after validation; a ParseException raised here is caught below and
                // reported with the INVALID_DATA code.
                message.To.AddRange(InternetAddressList.Parse(emailData.to));

                // cc and bcc are optional: null or empty skips both validation and parsing.
                if (!string.IsNullOrEmpty(emailData.cc))
                {
                    if (!EmailUtil.Instance.validateEmails(emailData.cc, out email))
                    {
                        string invalidEmailMessage = string.Format("El correo '{0}' del campo '{1}' tiene un formato inválido", email, "cc");
                        string noDetectedEmailMessage = string.Format("No es posible identificar el correo '{0}' del campo '{1}', el formato es inválido", email, "cc");
                        LoggerMessage<EmailProviderMailkit>.loggerError(MethodBase.GetCurrentMethod().Name, invalidEmailMessage, this);
                        throw new ExceptionDSL(invalidEmailMessage, noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_FORMAT.ToString()).ToString());
                    }
                    message.Cc.AddRange(InternetAddressList.Parse(emailData.cc));
                }

                if (!string.IsNullOrEmpty(emailData.bcc))
                {
                    if (!EmailUtil.Instance.validateEmails(emailData.bcc, out email))
                    {
                        string invalidEmailMessage = string.Format("El correo '{0}' del campo '{1}' tiene un formato inválido", email, "bcc");
                        string noDetectedEmailMessage = string.Format("No es posible identificar el correo '{0}' del campo '{1}', el formato es inválido", email, "bcc");
                        LoggerMessage<EmailProviderMailkit>.loggerError(MethodBase.GetCurrentMethod().Name, invalidEmailMessage, this);
                        throw new ExceptionDSL(invalidEmailMessage, noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_FORMAT.ToString()).ToString());
                    }
                    message.Bcc.AddRange(InternetAddressList.Parse(emailData.bcc));
                }
                message.Subject = emailData.title;
                var bodyBuilder = new BodyBuilder();

                // A null attachment list throws and ends in the general catch with false.
                foreach (var com in emailData.atachments)
                {
                    // Decoding comes before the empty check, so an empty string adds a zero-byte
                    // attachment and is only logged; a null string throws ArgumentNullException
                    // and invalid Base64 throws FormatException, both ending as false.
                    byte[] attachmentBytes = Convert.FromBase64String(com.fileContentB64);
                    bodyBuilder.Attachments.Add(com.fileName, attachmentBytes);
                    if(string.IsNullOrEmpty(com.fileContentB64))
                    {
                        LoggerMessage<EmailProviderMailkit>.loggerInfo(MethodBase.GetCurrentMethod().Name, "El contenido del archivo adjunto "+ com.fileName + " está vacío", this);
                    }
                }
                if (emailData.isBodyHtml)
                {
                    bodyBuilder.HtmlBody = emailData.body;
                }
                else {
                    bodyBuilder.TextBody = emailData.body;
                }
                // Combines the attachments and the chosen HTML or text body into the message's
                // MIME body.
                message.Body = bodyBuilder.ToMessageBody();
                // The client is disposed on leaving this block even when connect, authenticate or
                // send throws.
                using (var client = new SmtpClient())
                {
                    // With StartTls the connection starts in plain text on the configured port and
                    // is upgraded; MailKit throws if the server does not offer it, which ends as
                    // false.
                    client.Connect(selectedDomain.smtp, selectedDomain.port, SecureSocketOptions.StartTls);

                    // OAuth takes precedence: when isOauth is set, defaultCredentials has no
                    // effect.
                    if (emailData.emailConfiguration.isOauth)
                    {
                        // The OAuth2 login uses the resolved sender as the user.
                        var oauth2 = new SaslMechanismOAuth2(from, emailData.emailConfiguration.token);
                        client.Authenticate(oauth2);
                    }
                    else {
                        // True uses the domain's stored login; false takes user name and password
                        // from the request.
                        if (defaultCredentials)
						{
							client.Authenticate(selectedDomain.userName, selectedDomain.password);
						}
						else
						{
							client.Authenticate(emailData.emailConfiguration.userName, emailData.emailConfiguration.password);
						}
					}
                    client.Send(message);
                    // Disconnect(true) sends QUIT to the server before closing.
                    client.Disconnect(true);
                }
            }
            catch(ParseException pex)
            {
                // Every MimeKit ParseException in the try block lands here, whichever address list
                // raised it.
                string noDetectedEmailMessage = "No es posible identificar el correo destino";
                LoggerMessage<EmailProviderMailkit>.loggerCritical(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage + " - " + pex.Message, this);
                throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_DATA.ToString()).ToString());
            }
            catch (MailKit.Security.AuthenticationException aex)
            {
                // Rejected logins from all three authentication paths map to
                // INVALID_AUTENTICATION.
                string noDetectedEmailMessage = "Error al realizar la autentificacion";
                LoggerMessage<EmailProviderMailkit>.loggerCritical(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage + " - " + aex.Message, this);
                throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_AUTENTICATION.ToString()).ToString());
            }
            catch (ExceptionDSL exdsl)
            {
                // Rethrows the validation exceptions raised above so the general catch below does
                // not turn them into false.
                throw exdsl;
            }
            catch (Exception e)
            {
                // Any other failure, such as connection, TLS, send, decoding or null input, is
                // logged and reported by returning false instead of throwing.
                LoggerMessage<EmailProviderMailkit>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error al enviar el correo con los datos recibidos " + e.Message, this);
                return false;
            }
            // Reached only after the message was sent and the client disconnected.
            return true;
        }
    }
}
