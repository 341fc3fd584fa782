using System.IO;

namespace ComponenteFiscal.Sign.ChilkatParty
{
    class ChilkatUtility
    {

        #region EXEC_CALL

        public static byte[] GetPFX(byte[] rawcert, byte[] rawKey, string password)
        {
            return null;
        }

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
