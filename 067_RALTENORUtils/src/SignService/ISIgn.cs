using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace RALTENOR.Utils.SignService
{
    [ServiceContractAttribute(ConfigurationName = "SignService.ISign")]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISign
    {

        [OperationContractAttribute(Action = "http://tempuri.org/ISign/SignData", ReplyAction = "http://tempuri.org/ISign/SignDataResponse")]
        string SignData(RALTENOR.Utils.SignService.SignObject signObject);
    }

    /// <summary>
    /// All the "Wire" objects related with the requests are in the "Model" project
    /// this should be another Library too.
    /// </summary>
    [DataContractAttribute(Name = "SignatureModeType", Namespace = "http://schemas.datacontract.org/2004/07/MoonService.Schema")]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SignatureModeType
    {

        [EnumMemberAttribute()]
        RSA = 0,

        [EnumMemberAttribute()]
        DSA = 1,

        [EnumMemberAttribute()]
        ECDSA = 2,

        [EnumMemberAttribute()]
        SHA1withDSA = 3,

        [EnumMemberAttribute()]
        SHA1withRSA = 4,

        [EnumMemberAttribute()]
        SHA1withECDSA = 5,

        [EnumMemberAttribute()]
        SHA224withRSA = 6,

        [EnumMemberAttribute()]
        SHA256withRSA = 7,

        [EnumMemberAttribute()]
        SHA384withRSA = 8,

        [EnumMemberAttribute()]
        SHA512withRSA = 9,

        [EnumMemberAttribute()]
        SHA1withPSSRSA = 10,

        [EnumMemberAttribute()]
        SHA224withPSSRSA = 11,

        [EnumMemberAttribute()]
        SHA256withPSSRSA = 12,

        [EnumMemberAttribute()]
        SHA384withPSSRSA = 13,

        [EnumMemberAttribute()]
        SHA512withPSSRSA = 14,

        [EnumMemberAttribute()]
        SHA224withECDSA = 15,

        [EnumMemberAttribute()]
        SHA256withECDSA = 16,

        [EnumMemberAttribute()]
        SHA384withECDSA = 17,

        [EnumMemberAttribute()]
        SHA512withECDSA = 18,
    }
}
