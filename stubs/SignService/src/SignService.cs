// Stands in for the remote signing service (an HSM behind a WCF ISign endpoint) that 067's SignClient calls,
// on 127.0.0.1. It signs with an RSA key made at start: strToSign is taken as Base64 data (as
// SignatureEnvelope.getSignature sends it) and the reply is the Base64 PKCS#1 signature with the hash that the
// mode names (SHA1withRSA, SHA256withRSA, ...); other modes are refused.
// Start: mono SignService.exe [http://127.0.0.1:8733/SignService]
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using RALTENOR.Utils.SignService;

namespace SignServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SignService : ISign
    {
        public static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(2048);

        public string SignData(SignObject signObject)
        {
            string mode = signObject.signatureModeType.ToString();
            if (!mode.EndsWith("withRSA") || mode.Contains("PSS"))
                throw new FaultException("Modo de firma no soportado: " + mode);
            byte[] data = Convert.FromBase64String(signObject.strToSign);
            return Convert.ToBase64String(Key.SignData(data, mode.Substring(0, mode.IndexOf("with"))));
        }

        public static ServiceHost Start(string url)
        {
            ServiceHost host = new ServiceHost(new SignService());
            host.AddServiceEndpoint(typeof(ISign), new WSHttpBinding(SecurityMode.None), url);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            using (ServiceHost host = Start(args.Length > 0 ? args[0] : "http://127.0.0.1:8733/SignService"))
            {
                Console.WriteLine("SignService listening on " + host.Description.Endpoints[0].Address + "; Enter ends it.");
                Console.ReadLine();
            }
        }
    }
}
