/*
 * Drives the shared server's delivery service through its client against small local peers:
 * FtpPeer takes one FTP session and keeps the uploaded files, and SmtpListener captures a mail.
 * Tests that need a document index one through the fixture's Store. They open a session with
 * Login, which points the session at that index. They then check what reached the peer or the
 * server's HttpDefault/Temp folder. Refusal tests use a session guid that never signed in, and
 * check that a FaultException comes back and that nothing reached the peer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using BackEnd.Tests.DigitalStorageTests;
using BackEnd.Tests.EmailManager;
using TorvoTo.DeliveryServices;
using Xunit;

namespace BackEnd.Tests.DeliveryTests
{
    /// <summary>
    /// A small FTP server on 127.0.0.1 for one session: it takes any user, answers the commands that an upload
    /// sends and keeps each stored file (passive mode).
    /// </summary>
    public class FtpPeer : IDisposable
    {
        /// <summary>
        /// Maps each STOR argument, as the client sent it, to the uploaded bytes; the worker writes
        /// it under a lock on the dictionary.
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>
        /// Argument of the last USER command; it stays null when no client logs in.
        /// </summary>
        public string User;
        public int Port { get; }
        /// <summary>
        /// Port 0 lets the system pick a free port, which Port then reports.
        /// </summary>
        private readonly TcpListener control = new TcpListener(IPAddress.Loopback, 0);
        private readonly Thread worker;

        public FtpPeer()
        {
            control.Start();
            Port = ((IPEndPoint)control.LocalEndpoint).Port;
            // A background thread, so a session that never ends does not hold the process open. It
            // serves one connection and then returns.
            worker = new Thread(Serve) { IsBackground = true };
            worker.Start();
        }

        private void Serve()
        {
            using (TcpClient client = control.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                TcpListener data = null;
                writer.WriteLine("220 ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The command is the first word, upper-cased. The argument is everything after
                    // the first space, so a file name with spaces stays whole; a bare command gets
                    // an empty argument.
                    string command = line.Split(' ')[0].ToUpperInvariant();
                    string argument = line.Length > command.Length ? line.Substring(command.Length + 1) : string.Empty;
                    switch (command)
                    {
                        case "USER": User = argument; writer.WriteLine("331 password"); break;
                        case "PASS": writer.WriteLine("230 logged in"); break;
                        case "PWD": writer.WriteLine("257 \"/\""); break;
                        case "CWD": writer.WriteLine("250 ok"); break;
                        case "PASV":
                        case "EPSV":
                            // Each PASV or EPSV opens a new data listener, and the next STOR uses
                            // the latest one.
                            data = new TcpListener(IPAddress.Loopback, 0);
                            data.Start();
                            int port = ((IPEndPoint)data.LocalEndpoint).Port;
                            // PASV splits the port into two bytes: 50000 becomes 195,80 (195 × 256
                            // + 80). EPSV gives the port as it is.
                            writer.WriteLine(command == "PASV" ? "227 Entering Passive Mode (127,0,0,1," + (port / 256) + "," + (port % 256) + ")" : "229 Entering Extended Passive Mode (|||" + port + "|)");
                            break;
                        // The upload is read until the client closes the data connection, which
                        // marks the end of the file. The listener is then stopped, so a further
                        // upload needs a new PASV or EPSV.
                        case "STOR":
                            writer.WriteLine("150 sending");
                            using (TcpClient transfer = data.AcceptTcpClient())
                            using (MemoryStream content = new MemoryStream())
                            {
                                transfer.GetStream().CopyTo(content);
                                lock (Files) Files[argument] = content.ToArray();
                            }
                            data.Stop();
                            writer.WriteLine("226 stored");
                            break;
                        case "QUIT": writer.WriteLine("221 bye"); return;
                        default: writer.WriteLine("200 ok"); break;
                    }
                }
            }
        }

        public void Dispose()
        {
            control.Stop();
        }
    }

    // 011's delivery service hosted by 014 and called through 046's client (TorvoTo.DeliveryServices); it reads the
    // document from 007 in-process, from the file index of the session's company ("Lucene").
    [Collection("SACi server")]
    public class DeliveryTests
    {
        private readonly StorageHostFixture saci;

        public DeliveryTests(StorageHostFixture saci)
        {
            this.saci = saci;
        }

        [Fact]
        public void A_stored_document_is_delivered_by_FTP_and_exported_as_a_zip()
        {
            // Fresh ids per test keep documents that other tests stored in the shared index from
            // matching.
            string guid = Guid.NewGuid().ToString();
            string uuid = Guid.NewGuid().ToString().ToUpper();
            saci.Store(guid, uuid);
            string session = saci.Login("Lucene");

            using (FtpPeer ftp = new FtpPeer())
            {
                // Passive mode is needed because FtpPeer only takes data connections after PASV or
                // EPSV. OutputFileName sets the delivered name.
                saci.Delivery().DeliverFTP(session, guid, new[] { DocumentType.XML }, new TemplateInfo { OutputFileName = "factura" }, null,
                    new ConnectionSettings { Server = "127.0.0.1", Port = ftp.Port, User = "ftpuser", Password = "ftppass", RemoteFolder = "entregas", UsePassive = true });
                Assert.Equal("ftpuser", ftp.User);
                // The match is on the ending because the stored path may carry the remote folder;
                // Single fails unless exactly one file matches.
                string delivered = Encoding.UTF8.GetString(ftp.Files.Single(f => f.Key.EndsWith("factura.xml")).Value);
                Assert.Contains(uuid, delivered);
                Assert.Contains("Folio=\"7\"", delivered);
            }

            // The URL's last segment is the zip's name under HttpDefault/Temp, so the zip is
            // opened straight from the server folder.
            string url = saci.Delivery().ExportDocuments(session, new[] { guid });
            Assert.StartsWith("http://127.0.0.1:", url);
            string zip = Path.Combine(saci.Folder, "HttpDefault", "Temp", url.Substring(url.LastIndexOf('/') + 1));
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                ZipArchiveEntry entry = archive.Entries.Single();
                Assert.Equal(guid + ".xml", entry.FullName);
                using (StreamReader content = new StreamReader(entry.Open()))
                {
                    Assert.Contains(uuid, content.ReadToEnd());
                }
            }
        }

        [Fact]
        public void A_mail_naming_only_its_provider_and_server_name_goes_through_the_saved_account()
        {
            string session = saci.Login("Lucene");
            using (SmtpListener smtp = new SmtpListener())
            {
                // The account as the site's SaveEmailConfig saves it, then the detail mail as SendDetailMail hands it on.
                Assert.True(saci.Delivery().SaveMailConfig(session, new MailConfigsMailConfig { mailService = MailConfigsMailConfigMailService.Google, servername = "empresa", smtp = "127.0.0.1", port = smtp.Port }, SaveType.Insert));
                // This MailConfig carries no smtp host or port. The mail can only reach the
                // listener if the service takes them from the account saved above with the same
                // service and server name.
                saci.Delivery().DeliverMailBase(session, new MailDocument
                {
                    From = "ventas@empresa.mx", To = "uno@cliente.mx;dos@cliente.mx", Title = "Detalle", Body = "<p>Detalle</p>", IsBodyHtml = true, Atachments = new Atachment[0],
                    MailConfig = new MailConfigsMailConfig { mailService = MailConfigsMailConfigMailService.Google, servername = "empresa", username = "ventas@empresa.mx", password = "clave" }
                });
                MimeKit.MimeMessage received = smtp.Message();
                // The semicolon-separated To string arrives as one recipient per address.
                Assert.Equal(new[] { "uno@cliente.mx", "dos@cliente.mx" }, received.To.Mailboxes.Select(m => m.Address));
                Assert.Equal("Detalle", received.Subject);
            }
        }

        [Fact]
        public void A_file_is_handed_to_the_temporary_folder_for_a_signed_in_session_only()
        {
            // The source file lies outside the server folder; the copy takes the guid as its name
            // and keeps the extension.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            File.WriteAllText(file, "hoja");
            string guid = Guid.NewGuid().ToString();
            string copy = Path.Combine(saci.Folder, "HttpDefault", "Temp", guid + ".xlsx");

            // An unknown session guid is refused, and no copy is made.
            Assert.ThrowsAny<FaultException>(() => saci.Delivery().SetFileExplorer(Guid.NewGuid().ToString(), guid, file));
            Assert.False(File.Exists(copy));

            Assert.EndsWith("/" + guid + ".xlsx", saci.Delivery().SetFileExplorer(saci.Login("Lucene"), guid, file));
            Assert.Equal("hoja", File.ReadAllText(copy));
        }

        [Fact]
        public void A_delivery_for_a_session_that_is_not_signed_in_is_refused_before_the_peer_is_reached()
        {
            string guid = Guid.NewGuid().ToString();
            // The document exists, so the refusal can only come from the session check.
            saci.Store(guid, Guid.NewGuid().ToString());
            using (FtpPeer ftp = new FtpPeer())
            {
                Assert.ThrowsAny<FaultException>(() => saci.Delivery().DeliverFTP(Guid.NewGuid().ToString(), guid, new[] { DocumentType.XML }, new TemplateInfo(), null,
                    new ConnectionSettings { Server = "127.0.0.1", Port = ftp.Port, User = "u", Password = "p", UsePassive = true }));
                // No file and no USER command means the service never logged in to the peer.
                Assert.Empty(ftp.Files);
                Assert.Null(ftp.User);
            }
        }
    }
}
