using System.Runtime.Serialization;

namespace StorageBaseEntities
{
    #region Enums
    /// <summary>
    /// Explicit values are part of the wire and stored contract; keep them when adding members.
    /// </summary>
    [DataContract(Name = "SortFieldType")]
    public enum SortFieldType
    {
        [EnumMember]
        BYTE = 10,
        [EnumMember]
        INT = 4,
        [EnumMember]
        STRING = 3,
        [EnumMember]
        CUSTOM = 9,
        [EnumMember]
        FLOAT = 5,
        [EnumMember]
        LONG = 6,
        [EnumMember]
        DOUBLE = 7,
        // The names the digital storage (007) and its providers give the sort kinds; the last one is their own.
        String = STRING,
        StringField = STRING,
        NUMERIC = LONG,
        [EnumMember]
        reference = 11,
    }

    /// <summary>
    /// Carries the same contract name as SortFieldType, so both map to one data contract name.
    /// </summary>
    [DataContract(Name = "SortFieldType")]
    public enum IndexSortDataType
    {
        [EnumMember]
        BYTE = 10,
        [EnumMember]
        INT = 4,
        [EnumMember]
        STRING = 3,
        [EnumMember]
        CUSTOM = 9,
        [EnumMember]
        FLOAT = 5,
        [EnumMember]
        LONG = 6,
        [EnumMember]
        DOUBLE = 7,
        // The names the digital storage (007) and its providers give the sort kinds; the last three are their own.
        Custom = CUSTOM,
        NUMERIC = LONG,
        [EnumMember]
        File = 11,
        [EnumMember]
        Globalindex = 12,
        [EnumMember]
        setOrdenateByNormal = 0,
    }

    /// <summary>
    /// Values are implicit and follow declaration order (0 to 4); reordering or inserting changes
    /// stored and transmitted numbers.
    /// </summary>
    [DataContract(Name = "ApplicationType")]
    public enum ApplicationType
    {
        //0
        [EnumMember]
        COMERCIAL,
        //1
        [EnumMember]
        CONTABILIDAD,
        //2
        [EnumMember]
        BANCOS,
        //3
        [EnumMember]
        OTHER,
        //4
        [EnumMember]
        NOMINAS
    };
    public enum SearcherParamType
    {
        RFC = 0x00,


        SERIE = 0x01,

        // The search of a text in the documents that the providers other than the file index take (007).
        HASHASTRING = 0x02
    }
    /// <summary>
    /// EnumMember is used here without a DataContract attribute on the enum itself.
    /// </summary>
    public enum AccessibilityType
    {
        [EnumMember]
        PUBLIC,
        [EnumMember]
        PRIVATE,
        [EnumMember]
        OTHER

    };

    [DataContract(Name = "TagType")]
    public enum TagType
    {
        [EnumMember]
        STRING,
        [EnumMember]
        CUSTOMIZED,
        [EnumMember]
        INFORMATION_LIST

    };


    /// <summary>
    /// EnumMember is used here without a DataContract attribute on the enum itself.
    /// </summary>
    public enum MemberTagType
    {
        [EnumMember]
        COMPANY_NAME,
        [EnumMember]
        RFC,
        [EnumMember]
        COMPANY_PATH,
        // The tags the storage providers (030, 036) read and write.
        [EnumMember]
        Owner,
        [EnumMember]
        rfc,
        [EnumMember]
        @string,
        [EnumMember]
        guid

    }

    [DataContract(Name = "MemberType")]
    public enum MemberType
    {
        [EnumMember]
        GROUP,
        [EnumMember]
        USER

    }

    #endregion

}
