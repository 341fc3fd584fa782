/*
 * Builds a MailMessage from a MailDocument, with sender, subject, body and recipients. Files being
 * delivered, or else the mail's own base64 attachments, are added to it. It is then sent through
 * an SmtpClient set up from the mail's provider settings. When those settings carry no SMTP
 * server, the saved account matching the provider and server name supplies it. Every public
 * Deliver goes through Message and then Send. Disposing the message afterwards also disposes its
 * attachments and their memory streams.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using DSLCommon.Utilities;
using Delivery.Utilities;

namespace Delivery
{
    /// <summary>Sends the delivery's mails through the SMTP server of the mail's provider settings.</summary>
    public class MailService
    {
        public void Deliver(FileData fileData, MailDocument mailDocument)
        {
            // Wrapping the single file in an array lets both overloads share one send path.
            Deliver(new[] { fileData }, mailDocument);
        }

        public void Deliver(FileData[] filesData, MailDocument mailDocument)
        {
            using (MailMessage message = Message(mailDocument))
            {
                foreach (FileData file in filesData)
                {
                    message.Attachments.Add(new Attachment(new MemoryStream(file.FileContent), file.FileName));
                }
                Send(message, mailDocument.MailConfig);
            }
        }

        /// <summary>Sends the mail with its own attachments (and no document).</summary>
        public void Deliver(MailDocument mailDocument, bool withoutAttachments)
        {
            using (MailMessage message = Message(mailDocument))
            {
                // Passing withoutAttachments as true, or having a null attachment list, sends the
                // body alone.
                if (!withoutAttachments && mailDocument.Atachments != null)
                {
                    foreach (Atachment atachment in mailDocument.Atachments)
                    {
                        // A FileContentB64 that is not valid base64 throws FormatException, and
                        // nothing is sent.
                        message.Attachments.Add(new Attachment(new MemoryStream(Convert.FromBase64String(atachment.FileContentB64)), atachment.FileName));
                    }
                }
                Send(message, mailDocument.MailConfig);
            }
        }

        private static MailMessage Message(MailDocument mailDocument)
        {
            MailMessage message = new MailMessage { From = new MailAddress(mailDocument.From), Subject = mailDocument.Title, Body = mailDocument.Body, IsBodyHtml = mailDocument.IsBodyHtml };
            foreach (string to in (mailDocument.To ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                message.To.Add(to.Trim());
            }
            return message;
        }

        private static void Send(MailMessage message, MailConfigsMailConfig config)
        {
            // A null provider config is rejected before any connection is tried.
            if (config == null)
            {
                throw new ArgumentException("El correo no tiene la configuración de su proveedor");
            }
            if (string.IsNullOrEmpty(config.smtp))
            {
                // A mail that names only its provider and server name (the site's detail mail) goes through the account saved for them (SaveMailConfig),
                // with the mail's own user and password where it has them.
                MailConfigsMailConfig saved = new MailConfigSettings().GetConfigurationFromCache().FirstOrDefault(c => MailConfigSettings.SameAccount(c, config));
                // With no matching saved account, the config is used unchanged, still without a
                // server.
                if (saved != null)
                {
                    bool own = !string.IsNullOrEmpty(config.username);
                    // A new object is built here, so neither the cached saved entry nor the
                    // caller's MailConfig is altered. For example, a mail with username "u" keeps
                    // "u" and its own password, but takes the saved server, port and SSL setting.
                    config = new MailConfigsMailConfig { smtp = saved.smtp, port = saved.port, enableSSL = saved.enableSSL, username = own ? config.username : saved.username, password = own ? config.password : saved.password };
                }
            }
            using (SmtpClient client = new SmtpClient(config.smtp, config.port) { EnableSsl = config.enableSSL })
            {
                // Without a username no credentials are set on the client.
                if (!string.IsNullOrEmpty(config.username))
                {
                    client.Credentials = new NetworkCredential(config.username, config.password);
                }
                client.Send(message);
            }
        }
    }
}
