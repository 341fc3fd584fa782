/*
 * Sends mail through EmailManager's factory and provider to a local SmtpListener and checks what
 * arrived, and checks that a malformed recipient raises ExceptionDSL. Domain data is registered on
 * the shared EmailConfigManager.Instance before a ConcreteEmailFactory is built for it. The
 * SmtpListener collection keeps these tests from running in parallel with other tests in that
 * collection.
 */
using DSLCommon;
using DSLCommon.Parameters;
using EmailConfiguration;
using EmailManager;
using EmailManager.Factory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace BackEnd.Tests.EmailManager
{
    [Collection("SmtpListener")]
    public class EmailProviderTests
    {
        /// <summary>
        /// The sender is left empty, and the first test shows the domain's user name being used in
        /// its place. The attachment travels as Base64 of the XML text.
        /// </summary>
        private static InputMailDocument Mail(string to)
        {
            return new InputMailDocument
            {
                from = "",
                to = to,
                title = "Factura A-15",
                body = "Se adjunta la factura.",
                atachments = new List<Atachment> { new Atachment { fileName = "A-15.xml", fileContentB64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("<cfdi:Comprobante Folio=\"15\"/>")) } },
                emailConfiguration = new DSLCommon.Parameters.EmailConfiguration()
            };
        }

        [Fact]
        public void SendsTheMailWithItsAttachmentThroughTheDomainsSmtpServer()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                EmailConfigManager.Instance.addEmailDomainData(new EmailDomainData { serverName = "Local061", smtp = "127.0.0.1", port = smtp.Port, userName = "facturas@empresa.mx", password = "secreta" });
                // The domain is registered as Local061 and looked up as local061, so these checks
                // pass only if names match regardless of case.
                EmailFactory factory = new ConcreteEmailFactory("local061");
                Assert.True(factory.existsDomain());
                Assert.True(factory.validDefaultCredentials());

                IEmailProvider provider = factory.getEmailProvider(factory.checkProvider("local061"));
                Assert.True(provider.sendEmail(true, Mail("cliente@correo.mx")));

                // Message waits for the listener's session to end and returns null if it does not
                // end in time or no DATA arrived.
                MimeKit.MimeMessage received = smtp.Message();
                Assert.Equal("facturas@empresa.mx", smtp.AuthUser);
                Assert.Equal("secreta", smtp.AuthPassword);
                Assert.Equal("facturas@empresa.mx", received.From.Mailboxes.Single().Address);
                Assert.Equal("cliente@correo.mx", received.To.Mailboxes.Single().Address);
                Assert.Equal("Factura A-15", received.Subject);
                MimeKit.MimePart attachment = (MimeKit.MimePart)received.Attachments.Single();
                Assert.Equal("A-15.xml", attachment.FileName);
                using (var content = new System.IO.MemoryStream())
                {
                    attachment.Content.DecodeTo(content);
                    Assert.Equal("<cfdi:Comprobante Folio=\"15\"/>", Encoding.UTF8.GetString(content.ToArray()));
                }
            }
        }

        [Fact]
        public void RefusesARecipientWithABadAddressBeforeConnecting()
        {
            // Nothing listens on port 1, so the exception must come from checking the recipients
            // before connecting. The second, comma-separated address has no at sign.
            EmailConfigManager.Instance.addEmailDomainData(new EmailDomainData { serverName = "nohost061", smtp = "127.0.0.1", port = 1, userName = "facturas@empresa.mx", password = "secreta" });
            IEmailProvider provider = new ConcreteEmailFactory("nohost061").getEmailProvider("nohost061");

            ExceptionDSL error = Assert.Throws<ExceptionDSL>(() => provider.sendEmail(true, Mail("cliente@correo.mx,sin-arroba")));
            Assert.Contains("'sin-arroba'", error.Message);
        }
    }
}
