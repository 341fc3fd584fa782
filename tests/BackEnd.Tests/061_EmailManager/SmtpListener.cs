/*
 * Serves one SMTP session on a free loopback port and records the AUTH credentials and the raw
 * message text. The constructor installs a certificate callback that accepts only this listener's
 * certificate, starts listening and runs Serve on a pool thread. Dispose stops the listener and
 * restores the earlier callback. Message blocks on the session task, so it belongs after the
 * client has sent QUIT or closed the connection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace BackEnd.Tests.EmailManager
{
    /// <summary>
    /// A one-message SMTP listener on 127.0.0.1 (EHLO, STARTTLS, AUTH PLAIN, MAIL, RCPT, DATA, QUIT)
    /// that keeps what it was sent. Its certificate (CN and IP 127.0.0.1) is trusted by the
    /// process-wide validation callback while the listener runs.
    /// </summary>
    public sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// A PKCS#12 bundle with the certificate and its private key, opened with the password
        /// test.
        /// </summary>
        private const string PFX_B64 =
            "MIIJYQIBAzCCCScGCSqGSIb3DQEHAaCCCRgEggkUMIIJEDCCA8cGCSqGSIb3DQEHBqCCA7gwggO0AgEAMIIDrQYJKoZIhvcNAQcB" +
            "MBwGCiqGSIb3DQEMAQMwDgQIvtNBISzbzkkCAggAgIIDgA+3/KHJbSc5dM8elCfiKHH6NBcMnifsDu2mnv69UMbBtuULMpdKs1yo" +
            "MdbNQ6+AKkjMuYJZXUDZFIbo/8kyWR3y7Gfw6k7VC0Hm2Fez1gysKhqEj/h22juYMxGE1aOt2/KFuuDk6bF+LJI6vOQGFirbQIxv" +
            "MNevKjiwCRpb1KH0A7yIPwnenuhpvHrrvk0roG1Vzh0/r1d6l040tJg7pOp5WaospJG44tLUJEUsH37fk6ocEkHDEQjkmPtWpIlx" +
            "Tq+Llwgs1S+beUtXY8IOze9gIDW1HvsvXYuHRUB0ruEcIUoR0DIEkB3N9D3Ui19WgZEmbwCZr0duzUQkEWnUid4R+/4BbeD6JngQ" +
            "ukSfWEQ52M+WGVEWjA5Z6PyhUH/1lji6SNV7zxXCNeVDhcKdJDzacJLHA1mdX6oO8PDhV1cZpT2RiqLK7hZJ9PQoKa/dktxlP6jn" +
            "uPA8om6gBXA++8GWxJymS1QilvcETaor+wJJgXviK3INwxle+o2KJUk4NaU2XsWlHaZX8H+SODMh+1URDVA4uUuguzrBwSl/JCWZ" +
            "Fl6bupPq/Racr59QbNbamKbL1XsG3fBOt5MxL6IVD5Fj6ljclmFR/xOuiR4x75YzAyGaRcUpMmGcLbF+fyKhtrOy/UOuUc+I7GDU" +
            "k5h4DG48WfvgNXe+XcyraEJiWdMyx5vm89FWhaUcaslJLf27HNlITVJ03Niu6G2xsA8Qscljsw/St2yojveHk3BwFuXXxMP+h3zi" +
            "kueA2KIat+wiU7eKjpYINErvXkxKF1dWdsupuxebSlW9ln2jvOeGPKEovmcBW1uQzflIKKk9AYzmQ1GQ1cynfRbi0oEK6YlQMR4c" +
            "J4A1SJcplXIPmcFGbgT9KQQ0mzfG0LO+Bi0oY2akirQqj3g3hkLCSWmeVPUe0CNsKdcEcHHs25S78a9poZH9ulBg/bF6nxJccug5" +
            "HqqBbUIk6rZQ2ZPjEQnFTgnmUU8FSpdZQQ6nT+7TMV6umnTwcIbBHeJKfxB8ns6Ukb24M9mS1p/X1YOJ5gbMWOSpz2TKzo6DHxz1" +
            "llEdWYoO39KXR7i7glQDjuCd6tz4JnDRvhvcgLxjY5tYyWKuXLW4pallV8WHiE6rj/4+9vPRg9yRp1Ol657Jx6VYWmuwMApPh4EP" +
            "htDIGWImE+300A4I51I7pGQhW1DI30GvmU1KovgvMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKg" +
            "ggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4ECB823kBopex2AgIIAASCBMjze44BJkY0cBRH3Ah/j3BPfAtGbthQ32XNkZw3Hsi7UGsN" +
            "QFOjJpRcgGlStkq3v7RsmRN6x5OpWhXxg8+J+jZjPVeAJcBzh+jdXdy7TIAvOMcABJD4dQ4YFmzM6pf+A7Tt5PI+8wakf50JpFI3" +
            "QLp56n6KaE4GKMVAwsMk+fjORBBGLY2pxCzDBELvl9f6+Y2mEiTxNw9oavpjW6LTlzem1I0FBPs+x/OagO4jKBSGw5e/lcuj+F1e" +
            "nsaxWSCdSacrShyyKqxPSgWR8UqZbqwXP59cFllobleAcujUtP2M+iNvd+jmikjQ82oqPnlV2Wg1VA3qPxoaxwBDm4FN0GieS9Wg" +
            "L6Q/Hvd5o5ycrDTAuNfrDVBRbRNLL/vyxyAXP8vv2fT4yVNZr3DcX1jPXHkP5WwzEsyJElIqItqHiDH8b1dzylewPuuvQHyerbFO" +
            "WK2qCTn2cySQLjORBuJA/BHODKAh1PRGkpwlTIzPFTxM9mudB0+EXipCzz2uWo/pjC6VuxJHy21lBoMny/DY8Pnab6tiQMWPWtrr" +
            "ndZLJ+om65BnifBxblCG9H+tai5pFjF3iwI/Zka+Ywu0w6JpZBpiZq1RahsPetRgC2pEtrXf5ebz2y5TIQYLgyL2nt4phiWD76sk" +
            "pB9l7GBP/UdBs40WY0T2cr9Ir/1dtBKLKCc6sIX0jIbUZWLtOGq4ylDNii9VRMNsXWv2+pOCmqXvkaPVNB1pz8M3Bcr/6pWyXb5S" +
            "Lz1UFafsR2hlqdNAcKu+y8HvNFAp0fR7+8tbgTsVLoR3sPJrasEoiumaiVEkua+nE3klGDpmFR7oCapbf3PiRtBLN69bxUTMRx+u" +
            "iA7QX7QwhQeDOrHcoTVDyWR9ycFRCoudSnmw6vBQzneyh++22CiDyJcaX3sZ6Ymnmre1iYSu5RLmbEWYj8rkkzSLP5RmFIhqBePS" +
            "OrW/EnMvmmyie0Yj+HiVTBZRIaQ+GbJU7CPn4sAQBJUCn45jrCeB8F8qAZlCsuuZ3nAKJTYujSd0dNz9kzZq6Uhd51SAa8Yxi92+" +
            "LScdQrE2TpgHZQV/OE62GietXrP5fD8RZFmg6r5rPM9qHvtA05G7GBikL/GsB7f92Vmluk/Nk64Hv90jekzp2ew0XaqzcY4Y7YfF" +
            "8HAp2AEcz3Y2Yhql4rIyxGntP8erQxbkzcgLHiXDT1gWxbvL9Uz/a4FRRE3EyXOcNMOq8KZgyVUWu6Xt6yrrzrPsIJRNCGkvh64V" +
            "GGvTwIwhaUM3jtM1DOv8UIz+vVGHcqxxUYdFkMqjtkju1wRgdxGabHbTlZbPgrumwVqbiGzr/y4cXgCtAw0UAblooQvvbkw5jYSk" +
            "rImQ3IOFM8NqbPfLU3EBsy5WbXP24eeRYdqyGKDCpfkM5nIrV4ur+A+C/7CrX2JvkxubNblLfIg+0dWQRJxBA0MjDjrtaxIxKhC4" +
            "EaKhZpKSIeLgwgcKFRwHBQ3CXMru8fO4qAqbqzHR2SN39ZNTjIY0lmgqBYKr9saLOoIfxIs4Rb9GEBtej/cS43JAqzO091inSuOC" +
            "Jf13sZqV0VsKHIzt8vma0jucoCCk5pNGFZgbVCqOThtbMTOFFn4d52DSWO4ua0X1w+4X/jUV6oXtbAGTwcAcxygxJTAjBgkqhkiG" +
            "9w0BCRUxFgQURDWZy1A4xEY5ijJMHkjFZJNKfDgwMTAhMAkGBSsOAwIaBQAEFB4ej1MybeJ57OPh69NAPgEtC7YbBAjCxzmisIZr" +
            "tgICCAA=";

        /// <summary>
        /// Port 0 lets the system choose a free port. Port reads the chosen port, which is known
        /// once the constructor has called Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(PFX_B64), "test");
        /// <summary>
        /// Restored by Dispose, so the process-wide callback does not outlive the listener.
        /// </summary>
        private readonly RemoteCertificateValidationCallback previousCallback;
        /// <summary>
        /// Ends after QUIT, at end of stream or on an exception. A fault resurfaces as
        /// AggregateException when Message waits.
        /// </summary>
        private readonly Task session;

        /// <summary>
        /// The text after DATA with dot-stuffing undone and each line ended by CRLF. It stays null
        /// until DATA completes.
        /// </summary>
        public string Data { get; private set; }
        public string AuthUser { get; private set; }
        public string AuthPassword { get; private set; }
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public SmtpListener()
        {
            previousCallback = ServicePointManager.ServerCertificateValidationCallback;
            // Compares the certificate's SHA-1 hash string with this certificate's thumbprint.
            // Every certificate check made through ServicePointManager in the process uses this
            // callback until Dispose.
            ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, errors) => cert != null && cert.GetCertHashString() == certificate.Thumbprint;
            listener.Start();
            session = Task.Run(() => Serve());
        }

        /// <summary>The message as received, once the session has ended.</summary>
        public MimeKit.MimeMessage Message(int timeoutMs = 20000)
        {
            if (!session.Wait(timeoutMs) || Data == null) return null;
            return MimeKit.MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(Data)));
        }

        private void Serve()
        {
            // Only the first client is accepted.
            using (TcpClient client = listener.AcceptTcpClient())
            {
                Stream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                // SMTP needs CRLF line ends and no byte order mark. AutoFlush sends each reply at
                // once, because the client waits for it.
                StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 127.0.0.1 ESMTP");
                bool tls = false;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The first word selects the command regardless of case. Anything else, MAIL
                    // and RCPT included, gets 250 OK.
                    string[] words = line.Split(' ');
                    switch (words[0].ToUpperInvariant())
                    {
                        case "EHLO":
                            // STARTTLS is advertised only before TLS, and AUTH PLAIN only after
                            // it, so a client has to secure the connection before it can log in.
                            writer.WriteLine(tls ? "250-127.0.0.1\r\n250 AUTH PLAIN" : "250-127.0.0.1\r\n250 STARTTLS");
                            break;
                        case "STARTTLS":
                            writer.WriteLine("220 Ready to start TLS");
                            // The 220 reply goes out in clear before the handshake. Afterwards,
                            // the reader and writer are rebuilt over the SslStream so that later
                            // traffic is encrypted.
                            SslStream ssl = new SslStream(stream);
                            ssl.AuthenticateAsServer(certificate);
                            stream = ssl;
                            tls = true;
                            reader = new StreamReader(stream, Encoding.UTF8);
                            writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                            break;
                        case "AUTH":
                            // The credentials may come as the third word of the AUTH line.
                            // Otherwise an empty 334 challenge asks for them on the next line.
                            string plain = words.Length > 2 ? words[2] : null;
                            if (plain == null) { writer.WriteLine("334 "); plain = reader.ReadLine(); }
                            // The decoded text is authorization id, user and password separated by
                            // NUL characters. For example, NUL user NUL pw gives user and pw.
                            string[] parts = Encoding.UTF8.GetString(Convert.FromBase64String(plain)).Split('\0');
                            AuthUser = parts[1];
                            AuthPassword = parts[2];
                            writer.WriteLine("235 2.7.0 Authentication successful");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            StringBuilder data = new StringBuilder();
                            // Stops at a line holding only a dot. A line starting with two dots
                            // loses one.
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            Data = data.ToString();
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            // Returning disposes the client connection and completes the session
                            // task.
                            return;
                        default:
                            writer.WriteLine("250 OK");
                            break;
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stopping makes a pending AcceptTcpClient throw, which faults the session if no
            // client ever connected.
            listener.Stop();
            ServicePointManager.ServerCertificateValidationCallback = previousCallback;
        }
    }
}
