using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace RALTENOR.Utils.SignService
{
    /// <summary>
    /// The request that ISign.SignData takes: the text to sign and the signature mode.
    /// </summary>
    [DataContractAttribute(Name = "SignObject", Namespace = "http://schemas.datacontract.org/2004/07/MoonService.Schema")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class SignObject
    {
        [DataMemberAttribute()]
        public SignatureModeType signatureModeType { get; set; }

        [DataMemberAttribute()]
        public string strToSign { get; set; }
    }
}
