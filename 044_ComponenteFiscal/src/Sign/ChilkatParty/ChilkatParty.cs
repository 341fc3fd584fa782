/*
 * Signs a string with RSA and SHA-1 after loading the certificate and key as a PFX built through
 * ChilkatUtility, first checking that the key belongs to the certificate. Any failure, the
 * mismatch included, reaches the caller as an InternalException of type SignerError.
 */
using ComponenteFiscal.Domain;
using ComponenteFiscal.Interfaces;
using ComponenteFiscal.Utilities;
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ComponenteFiscal.Sign.ChilkatParty
{
    class ChilkatParty : ISigner, IComparer
    {
        public bool IsValue(string value)
        {
            return value == "ChilkatParty";
        }

        public string Sign(byte[] cer, byte[] key, string password, string strToSign)
        {
            try
            {
                X509Certificate2 pKeyCert;

                byte[] pkey = ChilkatUtility.GetPFX((byte[])cer.Clone(), (byte[])key.Clone(), password);
                // The storage flag resolves to MachineKeySet, so the private key goes into the
                // machine key store. The password must be the one the PFX was saved with, which
                // GetPFX reuses.
                pKeyCert = new X509Certificate2(pkey, password, (X509KeyStorageFlags)Enum.Parse(typeof(X509KeyStorageFlags), Enum.GetName(typeof(X509KeyStorageFlags), X509KeyStorageFlags.MachineKeySet)));

                RSACryptoServiceProvider pKey = (RSACryptoServiceProvider)pKeyCert.PrivateKey;
                if (KeyUtil.MatchesCerKey(cer, pKey) == false)
                {
                    //Llave ó Cer no hacen match 
                    throw new InternalException("El archivo KEY no corresponde con el archivo CER ", (int)ExceptionType.FIELDEConfigurationError);
                }
                var hashAlgorithm = new SHA1CryptoServiceProvider();
                var sign = Convert.ToBase64String(pKey.SignData(Encoding.UTF8.GetBytes(strToSign), hashAlgorithm));

                return sign;
            }
            catch (Exception e)
            {
                // The mismatch exception thrown inside the try is caught here as well. Its
                // configuration-error code is replaced by SignerError, and it becomes the inner
                // exception.
                throw new InternalException(e, "Error al Sellar la solicitud. Verifique el Certificado ó la contraseña.", (int)ExceptionType.SignerError);
            }
        }
    }
}
