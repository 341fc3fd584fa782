/*
 * Produces PFX bytes from a raw certificate and an encrypted key by delegating to BouncyParty, and
 * has a writer that appends raw bytes to a file.
 */
using System.IO;

namespace ComponenteFiscal.Sign.ChilkatParty
{
    class ChilkatUtility
    {

        #region EXEC_CALL

        public static byte[] GetPFX(byte[] rawcert, byte[] rawKey, string password)
        {
            // El PFX (certificado y llave PKCS#8 descifrada con la contraseña) lo arma BouncyParty con BouncyCastle.
            return System.Convert.FromBase64String(new BouncyParty.BouncyParty().Sign(rawcert, rawKey, password, null));
        }

        /// <summary>
        /// FileMode.Append keeps any existing content, so writing to a path that already exists
        /// adds the bytes after it instead of replacing the file.
        /// </summary>
        private static void WriteCertificate(string certfile, byte[] rawcert)
        {
            using (FileStream writer = new FileStream(certfile, FileMode.Append, FileAccess.Write))
            {
                using (BinaryWriter bin = new BinaryWriter(writer))
                {
                    bin.Write(rawcert);
                    bin.Flush();
                }
            }
        }

        #endregion

    }
}
