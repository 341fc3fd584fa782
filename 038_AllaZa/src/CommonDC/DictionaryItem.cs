using DigitalStorage.SQL.QM;
using DSLCommon.Parameters;

namespace AllaZa.CommonDC
{
    /// <summary>
    /// Whether a metadata update names only tags of the dictionary (AppSetting DictionaryPath); Item is the first
    /// tag it lacks.
    /// </summary>
    public class ValidationItemResult
    {
        public bool isValid { get; set; }
        public string Item { get; set; }
    }

    /// <summary>
    /// Checks the tags of a metadata update against the dictionary of the query builder before anything is written.
    /// </summary>
    public class DictionaryItem
    {
        public ValidationItemResult IsMetadataItem(InputArrayMetadata metadata)
        {
            if (metadata != null && metadata.data != null)
            {
                foreach (MetadataParameter item in metadata.data)
                {
                    if (item == null || DictionaryMapContext.Instance.GetDictionaryElement(item.Field) == null)
                    {
                        return new ValidationItemResult { isValid = false, Item = item == null ? null : item.Field };
                    }
                }
            }
            return new ValidationItemResult { isValid = true };
        }
    }
}
