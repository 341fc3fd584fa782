/*
 * Sends one message through an HTTP API instead of SMTP. The constructor reads the API URL
 * template from the settings for EmailManager.dll, and sendEmail runs the same sender, recipient,
 * attachment and body steps as the MailKit sender. It then serializes the MIME message to Base64
 * and posts it with the request's token as a bearer header, formatting the URL with the resolved
 * sender address. Validation failures and non-200 responses surface as ExceptionDSL, while other
 * failures are logged and return false.
 */
using DSLCommon;
using DSLCommon.ErrorHandling;
using DSLCommon.Parameters;
using DSLCommon.Rest;
using DSLCommon.Utilities;
using EmailManager.Util;
using MimeKit;
using System;
using System.IO;
using System.Reflection;
using DSLCommon.Entities;
using System.Collections.Generic;

namespace EmailManager.Providers
{
    public class EmailProviderSimple : IEmailProvider
	{
		private EmailDomainData selectedDomain;
		/// <summary>
		/// Format string read once per instance; the sender address is passed as its {0} argument
		/// when sending.
		/// </summary>
		private string _GmailApiURL;

		#region Constructors
		public EmailProviderSimple(EmailDomainData domain)
		{
			selectedDomain = domain;
			try
			{
				string currentPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
				// A read that throws is logged and rethrown as ERROR_READING_CONFIG, so
				// construction fails instead of yielding a sender without a URL.
				_GmailApiURL = ConfigUtil.Instance.getAppSettingValue("EmailManager.dll", "GmailApiURL");
			}
            catch (Exception e)
            {
                LoggerMessage<EmailProviderSimple>.loggerCritical(MethodBase.GetCurrentMethod().Name, e.Message, this);
                throw new ExceptionDSL("Error en la lectura del archivo de configuracion", StorageErrors.getIntFromEnumName(ADDERRORCODE.ERROR_READING_CONFIG.ToString()).ToString());
            }
        }
        #endregion

        public bool sendEmail(bool defaultCredentials, InputMailDocument emailData)
		{
			try
			{
				var message = new MimeMessage();
                // An empty request sender falls back to the domain's user name; a null one throws
                // and ends as false.
                string from = EmailUtil.Instance.getEmailFrom(selectedDomain, emailData.from);
                if (from.Equals(""))
                {
                    string noDetectedEmailMessage = "No es posible identificar el correo origen";
                    LoggerMessage<EmailProviderSimple>.loggerError(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage, this);
                    throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.NOT_DETECTED_IN_LIST.ToString()).ToString());
                }

                // Shares its error code with the empty-sender case, so only the message tells them
                // apart.
                if (!EmailUtil.Instance.isValidEmailAdress(from))
                {
                    string noDetectedEmailMessage = "El correo de origen no es valido";
                    LoggerMessage<EmailProviderSimple>.loggerError(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage, this);
                    throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.NOT_DETECTED_IN_LIST.ToString()).ToString());
                }

                message.From.Add(MailboxAddress.Parse(from));

                string email = string.Empty;
                if (!EmailUtil.Instance.validateEmails(emailData.to, out email))
                {
                    string invalidEmailMessage = string.Format("El correo '{0}' del campo '{1}' tiene un formato inválido", email, "to");
                    string noDetectedEmailMessage = string.Format("No es posible identificar el correo '{0}' del campo '{1}', el formato es inválido", email, "to");
                    LoggerMessage<EmailProviderSimple>.loggerError(MethodBase.GetCurrentMethod().Name, invalidEmailMessage, this);
                    throw new ExceptionDSL(invalidEmailMessage, noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_FORMAT.ToString()).ToString());
                }
                message.To.AddRange(InternetAddressList.Parse(emailData.to));

                // cc and bcc are optional: null or empty skips validation and parsing.
                if (!string.IsNullOrEmpty(emailData.cc))
                {
                    if (!EmailUtil.Instance.validateEmails(emailData.cc, out email))
                    {
                        string invalidEmailMessage = string.Format("El correo '{0}' del campo '{1}' tiene un formato inválido", email, "cc");
                        string noDetectedEmailMessage = string.Format("No es posible identificar el correo '{0}' del campo '{1}', el formato es inválido", email, "cc");
                        LoggerMessage<EmailProviderSimple>.loggerError(MethodBase.GetCurrentMethod().Name, invalidEmailMessage, this);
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
                        LoggerMessage<EmailProviderSimple>.loggerError(MethodBase.GetCurrentMethod().Name, invalidEmailMessage, this);
                        throw new ExceptionDSL(invalidEmailMessage, noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_FORMAT.ToString()).ToString());
                    }
                    message.Bcc.AddRange(InternetAddressList.Parse(emailData.bcc));
                }

                message.Subject = emailData.title;
                var bodyBuilder = new BodyBuilder();

				foreach (var com in emailData.atachments)
				{
					// Decoding runs before the empty check, so an empty string adds a zero-byte
					// attachment and is only logged, while null or invalid Base64 throws and ends
					// as false.
					byte[] attachmentBytes = Convert.FromBase64String(com.fileContentB64);
					bodyBuilder.Attachments.Add(com.fileName, attachmentBytes);
					if (string.IsNullOrEmpty(com.fileContentB64))
					{
						LoggerMessage<EmailProviderSimple>.loggerInfo(MethodBase.GetCurrentMethod().Name, "El contenido del archivo adjunto " + com.fileName + " está vacío", this);
					}
				}
				if (emailData.isBodyHtml)
				{
					bodyBuilder.HtmlBody = emailData.body;
				}
				else
				{
					bodyBuilder.TextBody = emailData.body;
				}
				message.Body = bodyBuilder.ToMessageBody();
                // The whole MIME message, not a set of fields, is sent as Base64 in the request's
                // raw field.
                RequestRestBody bodyRequest = new RequestRestBody();
                using (var stream = new MemoryStream())
                {
                    message.WriteTo(stream);
                    // GetBuffer returns the whole backing array, which can be longer than what was
                    // written, so only the first stream.Length bytes are encoded.
                    byte[] messageBytes = (byte[])stream.GetBuffer();
                    int length = (int)(stream.Length);
                    
                    bodyRequest.raw = Convert.ToBase64String(messageBytes, 0, length);
                }
                Dictionary < string, string> headers = new Dictionary < string, string> ();
                // Only the request token authenticates this call; the domain's and the request's
                // passwords are not used on this path.
                string bearerToken = "Bearer " + emailData.emailConfiguration.token;
                headers.Add("Authorization", bearerToken);
                // The resolved sender is substituted into the URL template before posting.
                RequestRestResponse response = new GeneralRest(string.Format(_GmailApiURL, from)).postRequest(headers, bodyRequest);
                // Any status other than 200, other 2xx codes included, becomes an ExceptionDSL
                // carrying the API error text and the status code, which passes through the
                // ExceptionDSL catch below unchanged.
                if (response.statusCode != 200)
                {
                    throw new ExceptionDSL("Ocurrio un error al enviar el correo, revise los datos enviados", response.error, response.statusCode.ToString());
                }
            }
            catch (ParseException pex)
			{
				// Every MimeKit ParseException in the try block lands here, whichever address list
				// raised it.
				string noDetectedEmailMessage = "No es posible identificar el correo destino";
				LoggerMessage<EmailProviderSimple>.loggerCritical(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage + " - " + pex.Message, this);
				throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_DATA.ToString()).ToString());
			}
			catch (MailKit.Security.AuthenticationException aex)
			{
				string noDetectedEmailMessage = "Error al realizar la autentificacion";
				LoggerMessage<EmailProviderSimple>.loggerCritical(MethodBase.GetCurrentMethod().Name, noDetectedEmailMessage + " - " + aex.Message, this);
				throw new ExceptionDSL(noDetectedEmailMessage, StorageErrors.getIntFromEnumName(ADDERRORCODE.INVALID_AUTENTICATION.ToString()).ToString());
			}
			catch (ExceptionDSL exdsl)
			{
				// Rethrows validation and API-status exceptions so the general catch does not turn
				// them into false.
				throw exdsl;
			}
			catch (Exception e)
			{
				// Failures such as decoding or null input, and any exception the REST call throws
				// instead of reporting in its response, are logged and returned as false.
				LoggerMessage<EmailProviderSimple>.loggerCritical(MethodBase.GetCurrentMethod().Name, "Error al enviar el correo con los datos recibidos " + e.Message, this);
				return false;
			}
			// Reached only after the API answered with status 200.
			return true;
		}
	}
}
