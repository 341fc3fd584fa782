/*
 * Outcome of one validation: Error is 0, and the rest follow as 1 to 4.
 */
using System.Runtime.Serialization;

namespace UploadValidations.Entities
{
    public enum TypeValidationResult
    {
        [EnumMember]
        Error = 0,
        [EnumMember]
        Warning,
        [EnumMember]
        OK,
        [EnumMember]
        NA,
        [EnumMember]
        NotValidated
    }
}
