using System.IO;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace UploadValidations.Utilities
{
    /// <summary>
    /// Joins a certificate (.cer, DER) and its encrypted PKCS#8 private key (.key) into a PFX protected by the key's
    /// password.
    /// </summary>
    public static class MakeCert
    {
        public static byte[] generatePFX(byte[] CER, byte[] KEY, string password)
        {
            X509Certificate certificate = new X509CertificateParser().ReadCertificate(CER);
            AsymmetricKeyParameter key = PrivateKeyFactory.DecryptKey(password.ToCharArray(), KEY);
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            X509CertificateEntry entry = new X509CertificateEntry(certificate);
            store.SetCertificateEntry("certificate", entry);
            store.SetKeyEntry("certificate", new AsymmetricKeyEntry(key), new[] { entry });
            using (MemoryStream pfx = new MemoryStream())
            {
                store.Save(pfx, password.ToCharArray(), new SecureRandom());
                return pfx.ToArray();
            }
        }
    }
}
