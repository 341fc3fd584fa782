/*
 * Row with a string Id and, for both the certificate and the key, a name, a full path and a B64
 * string, plus a password.
 */
namespace XMLOnline.Schemas.Storage
{
    public class FielRow
    {
        public string Id { get; set; }
        public string CertificateName { get; set; }
        public string CertificateFullPath { get; set; }
        public string CertificateB64 { get; set; }
        public string KeyName { get; set; }
        public string KeyFullPath { get; set; }
        public string KeyB64 { get; set; }
        public string Password { get; set; }
    }
}
