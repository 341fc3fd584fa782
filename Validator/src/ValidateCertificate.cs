using DSLCommon;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Validator
{
    /// <summary>
    /// Validation of a certificate (CSD or FIEL) of the SAT: 12005 when it can't be read; with its
    /// private key (.key, PKCS#8 encrypted with the password), 12106 when the key doesn't open or
    /// doesn't match the certificate, and 12007 when the certificate belongs to another RFC. A
    /// certificate of the SAT's test authority is valid with the warning 12006.
    /// </summary>
    public class ValidateCertificate
    {
        private const string OidUniqueIdentifier = "2.5.4.45";

        public ValidateCerResponse ValidateDocument(byte[] certificate, string pathCerSAT)
        {
            X509Certificate2 cer;
            return Read(certificate, out cer);
        }

        public ValidateCerResponse ValidateDocument(byte[] certificate, string rfc, byte[] privateKey, string password, string pathCerSAT)
        {
            X509Certificate2 cer;
            ValidateCerResponse response = Read(certificate, out cer);
            if (cer == null)
            {
                return response;
            }
            try
            {
                RsaPrivateCrtKeyParameters key = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.DecryptKey((password ?? string.Empty).ToCharArray(), privateKey);
                RsaKeyParameters publicKey = (RsaKeyParameters)DotNetUtilities.FromX509Certificate(cer).GetPublicKey();
                if (!key.Modulus.Equals(publicKey.Modulus) || !key.PublicExponent.Equals(publicKey.Exponent))
                {
                    response.AddError("12106");
                }
            }
            catch (Exception)
            {
                response.AddError("12106");
            }
            if (!string.IsNullOrEmpty(rfc) && !string.Equals(Rfc(cer), rfc.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                response.AddError("12007");
            }
            return response;
        }

        /// <summary>The certificate with its private key and password, and its RFC (the checks of ValidateDocument).</summary>
        public ValidateCerResponse ValidateCertificatePassword(byte[] certificate, string rfc, byte[] privateKey, string password)
        {
            return ValidateDocument(certificate, rfc, privateKey, password, null);
        }

        private static ValidateCerResponse Read(byte[] certificate, out X509Certificate2 cer)
        {
            ValidateCerResponse response = new ValidateCerResponse();
            try
            {
                cer = new X509Certificate2(certificate);
            }
            catch (Exception)
            {
                cer = null;
                response.AddError("12005");
                return response;
            }
            if (cer.Issuer.IndexOf("prueba", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                response.AddWarning("12006");
            }
            return response;
        }

        /// <summary>The RFC of the certificate's owner: the first part of "RFC / CURP" of its unique identifier.</summary>
        private static string Rfc(X509Certificate2 cer)
        {
            var name = DotNetUtilities.FromX509Certificate(cer).SubjectDN;
            string value = name.GetValueList(new Org.BouncyCastle.Asn1.DerObjectIdentifier(OidUniqueIdentifier)).Cast<string>().FirstOrDefault() ?? string.Empty;
            return value.Split('/')[0].Trim();
        }
    }
}
