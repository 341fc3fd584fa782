using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ComponenteFiscal.Utilities
{
    static class KeyUtil
    {
        /// <summary>Verdadero si la llave privada es la pareja de la llave pública del certificado.</summary>
        public static bool MatchesCerKey(byte[] cer, RSACryptoServiceProvider key)
        {
            RSAParameters certificate = new X509Certificate2(cer).GetRSAPublicKey().ExportParameters(false);
            RSAParameters privateKey = key.ExportParameters(false);
            return certificate.Modulus.SequenceEqual(privateKey.Modulus) && certificate.Exponent.SequenceEqual(privateKey.Exponent);
        }
    }
}
