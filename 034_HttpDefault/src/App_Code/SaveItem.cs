/*
 * Plain holder for one labeled value with an id, section, description and read-only flag, carrying
 * no serialization attributes.
 */
namespace HttpDefault.App_Code
{
    public class SaveItem
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Section { get; set; }
        public string Value { get; set; }
        public bool IsReadOnly { get; set; }
        public string LabelDescription { get; set; }
    }
}
