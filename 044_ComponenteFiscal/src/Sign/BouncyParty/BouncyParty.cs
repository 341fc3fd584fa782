/*
 * Turns a password-protected private key and a certificate into either a PKCS#12 bundle or an RSA
 * signature. BouncyCastle decrypts the key, and the key is packed with the certificate into a PFX
 * protected by the same password. The string argument decides which of the two is returned as
 * Base64.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ComponenteFiscal.Domain;
using ComponenteFiscal.Interfaces;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace ComponenteFiscal.Sign.BouncyParty
{
    class BouncyParty : ISigner, IComparer
    {
        public bool IsValue(string value)
        {
            return value == "BouncyParty";
        }

        public string Sign(byte[] cer, byte[] key, string password, string strToSign)
        {
            char[] pwd = password.ToCharArray();
            // The key bytes must be an encrypted private key that this password opens. The cast on
            // the next line needs an RSA key with CRT parameters, so any other key type throws
            // there.
            Org.BouncyCastle.Crypto.AsymmetricKeyParameter privateKey = PrivateKeyFactory.DecryptKey(pwd, (byte[])key.Clone());
            RSACryptoServiceProvider rsaKey = (RSACryptoServiceProvider)DotNetUtilities.ToRSA((RsaPrivateCrtKeyParameters)privateKey);


            var mem = new MemoryStream(key);
            var key_stream = new Pkcs12Store();

            // The certificate and the key share one alias so the key entry is tied to its
            // certificate chain. The bundle is saved with the caller's password, which
            // ChilkatParty later reuses to open it.
            Pkcs12Store store = new Pkcs12Store();
            X509CertificateEntry certentry = new X509CertificateEntry(DotNetUtilities.FromX509Certificate(
                new X509Certificate2(cer)));
            store.SetCertificateEntry("PKCS12", certentry);
            store.SetKeyEntry("PKCS12", new AsymmetricKeyEntry(privateKey), new X509CertificateEntry[] { certentry });
            byte[] vx509;
            using (MemoryStream ms = new MemoryStream())
            {
                store.Save(ms, pwd, new SecureRandom());
                ms.Seek(0, SeekOrigin.Begin);
                vx509 = ms.ToArray();
            }
            // Without a string to sign, the PFX itself is given (ChilkatUtility.GetPFX asks for it so).
            if (strToSign == null)
            {
                return Convert.ToBase64String(vx509);
            }
            // The signature is PKCS#1 with SHA-1 over the UTF-8 bytes of the string. The PFX above
            // is still built on this path, even though only the signature is returned.
            byte[] signature = rsaKey.SignData(Encoding.UTF8.GetBytes(strToSign), "SHA1");
            return Convert.ToBase64String(signature);
        }
    }
}
