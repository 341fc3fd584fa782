/*
 * Builds a message with MimeKit and sends it over SMTP with MailKit, through a server record
 * picked by provider name at construction. That record sits in one field that every check and the
 * send read, so callers are expected to confirm existsDomain first. sendEmail logs in with either
 * the stored account or the account carried in the mail data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EmailManager
{
    public class EmailProviderMailkit:IEmailProvider
    {
        /// <summary>
        /// Read by every other member; existsDomain tests it for null or a missing SMTP host.
        /// </summary>
        SOLRALIXCommon.EmailDomainData selectedDomain;

        public EmailProviderMailkit(string provider)
        {
            var listDomains = EmailConfiguration.EmailConfigManager.Instance.getListEmailDomainData();
            selectedDomain = EmailConfiguration.EmailConfigDictionary.getEmailDomainData(provider);
        }

        public bool existsDomain()
        {
            return selectedDomain != null && !String.IsNullOrEmpty(selectedDomain.smtp);
        }

        public bool validDefaultCredentials()
        {
            // Needs a password of at least two characters and a user name that passes
            // isValidEmailAdress.
            return selectedDomain.password.Length > 1 && isValidEmailAdress(selectedDomain.userName);
        }

        public bool isValidEmailAdress(string emailAdress)
        {
            bool flag = true;

            try
            {
                if (!String.IsNullOrEmpty(emailAdress) && !emailAdress.EndsWith("."))
                {
                    System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(emailAdress);

                    if (address.Address != emailAdress.Trim())
                    {
                        flag = false;
                    }
                }
                else
                {
                    flag = false;
                }
            }
            catch(Exception)
            {
                flag = false;
            }

            return flag;
        }

        public bool sendEmail(bool defaultCredentials, SOLRALIXCommon.Parameters.InputMailDocument emailData)
        {
            MimeKit.MimeMessage message = new MimeKit.MimeMessage();
            message.From.Add(MimeKit.MailboxAddress.Parse(emailData.from));
            // to, cc and bcc may each hold a list of addresses; cc and bcc are skipped when empty.
            message.To.AddRange(MimeKit.InternetAddressList.Parse(emailData.to));

            if(!String.IsNullOrEmpty(emailData.cc))
                message.Cc.AddRange(MimeKit.InternetAddressList.Parse(emailData.cc));

            if(!String.IsNullOrEmpty(emailData.bcc))
                message.Bcc.AddRange(MimeKit.InternetAddressList.Parse(emailData.bcc));

            message.Subject = emailData.title;

            MimeKit.BodyBuilder builder = new MimeKit.BodyBuilder();

            foreach (SOLRALIXCommon.Parameters.Atachment att in emailData.atachments)
            {
                byte[] bytes = Convert.FromBase64String(att.fileContentB64);
                builder.Attachments.Add(att.fileName, bytes);

                // An empty string decodes to zero bytes, so the attachment is still added before
                // this is logged.
                if (String.IsNullOrEmpty(att.fileContentB64))
                {
                    DalrirenLog.Logger.Write("El contenido del archivo adjunto " + att.fileName + " está vacío");
                }
            }

            if (emailData.isBodyHtml)
            {
                builder.HtmlBody = emailData.body;
            }
            else
            {
                builder.TextBody = emailData.body;
            }

            message.Body = builder.ToMessageBody();

            using (var client = new MailKit.Net.Smtp.SmtpClient())
            {
                // Failures to connect, authenticate or send surface as exceptions, so reaching the
                // final true means the server accepted the message.
                client.Connect(selectedDomain.smtp, selectedDomain.port, MailKit.Security.SecureSocketOptions.StartTls);

                if (defaultCredentials)
                {
                    client.Authenticate(selectedDomain.userName, selectedDomain.password);
                }
                else
                {
                    client.Authenticate(emailData.emailConfiguration.userName, emailData.emailConfiguration.password);
                }


                client.Send(message);
                client.Disconnect(true);
            }



            return true;
        }
    }
}
