using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Net.Mime;
namespace RALTENOR.Utils
{
    public class MailManager
    {
        /// <summary>
        /// SmtpClient.Timeout is in milliseconds, so 1000000 gives about 16.7 minutes per send.
        /// </summary>
        private const int timeout = 1000000;
        private const bool enableSSL = true;

        /// <summary>
        /// Metodo que envía correos electrónicos
        /// </summary>
        /// <param name="recipientEmail">mail al cual se le enviará el correo</param>
        /// <param name="subject">asunto del correo</param>
        /// <param name="templateFileName">plantilla html para el correo</param>
        /// <param name="stream">Adjunto al mail</param>
        /// <param name="fileName">Nombre del archivo adjunto</param>
        public static bool SendMail(string recipientEmail, string subject, string templateFileName, Stream stream, string fileName)
        {

            // The template is read before any try, so a missing or unreadable file throws out of
            // this method instead of returning false.
            return SendMailWithTemplateContent(recipientEmail, subject, File.ReadAllText(templateFileName), stream, fileName);
        }

        /// <summary>
        /// Metodo que envía correos electrónicos
        /// </summary>
        /// <param name="recipientEmail">mail al cual se le enviará el correo</param>
        /// <param name="subject">asunto del correo</param>
        /// <param name="templateContent">contenido html para el correo</param>
        /// <param name="stream">Adjunto al mail</param>
        /// <param name="fileName">Nombre del archivo adjunto</param>
        public static bool SendMailWithTemplateContent(string recipientEmail, string subject, string templateContent, Stream stream, string fileName)
        {
            //Creamos el objeto del mensaje
            MailMessage mailMessage = new MailMessage();

            //Configuramos los destinatarios del mensaje
            mailMessage.To.Add(recipientEmail);

            //Configuramos el asunto del correo
            mailMessage.Subject = subject;

            //Configuramos el adjunto que queremos añadir al correo
            if (stream != null)
                mailMessage.Attachments.Add(new System.Net.Mail.Attachment(stream, fileName, "application/zip"));
            //Configuramosel cuerpo del correo con el los datos probenientes del email.
            mailMessage.Body = templateContent;
            //Configuramos el cuerpo del correo para que se le el lenguaje o tipo de texto HTML.
            mailMessage.IsBodyHtml = true;
            //Con esta propiedad indicamos si el correo es de alta prioridad o, no, y de esta forma los servidores de
            //correo tratarán el mensaje con más o menos prioridad.
            mailMessage.Priority = System.Net.Mail.MailPriority.High;

            // The parameterless SmtpClient takes its host, port, sender and credentials from the
            // mailSettings configuration; none are set in code. Any attachment has already been
            // labelled application/zip, whatever fileName says.
            SmtpClient smtpClient = new SmtpClient();
            smtpClient.Timeout = timeout;

            // Only Send is guarded. A bad recipient address or other failure while building the
            // message throws to the caller.
            try
            {
                smtpClient.Send(mailMessage);
                return true;
            }
            catch (System.Exception)
            {
                // Every send failure, including a timeout, becomes false and the exception is
                // discarded. Callers learn only whether the send succeeded.
                return false;
            }
        }
    }
}
