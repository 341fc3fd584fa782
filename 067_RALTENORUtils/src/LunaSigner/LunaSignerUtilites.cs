using RALTENOR.Utils.SignService;

namespace RALTENOR.Utils.LunaSigner
{
    /// <summary>
    /// This method comprises the use of the SignServices with Thales HSM, use
    /// the SignClient to establish the connection with the Signs Service
    /// <seealso cref="SignClient"/>
    /// <seealso cref="ISign"/>
    /// </summary>
    public class LunaSignerUtilites
    {
        /// <summary> 
        /// Sign the given xml using the SignClient class and call SignData.
        /// SignClient inherits from Client this class is helpful in a clean implementation.
        /// </summary>
        /// <param name="strToSign"> The XML to be signed.</param>
        /// 
        /// <param name="algorithm"> Signature mode allowed is SignatureModeType SHA256withRSA and SHA512withRSA</param>
        /// 
        /// <returns></returns>
        public static string SealXML(string strToSign, SignatureModeType algorithm = SignatureModeType.SHA256withRSA)
        {
            // Endpoint settings come from the "wsHttpBinding_ISign" configuration; the address
            // comes from app settings.
            SignClient client = new SignClient("wsHttpBinding_ISign", AppSettingsReader.getStringValue("URLSignLunaService", true));

            SignObject signObject = new SignObject();
            signObject.signatureModeType = algorithm; 
            signObject.strToSign = strToSign;

            // The client is closed after the call, or aborted if it cannot be closed.
            string response;
            try
            {
                response = client.SignData(signObject);
            }
            finally
            {
                try
                {
                    client.Close();
                }
                catch
                {
                    client.Abort();
                }
            }
            return response;
        }
    }
}
