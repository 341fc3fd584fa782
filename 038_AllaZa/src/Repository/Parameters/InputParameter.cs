/*
 * Two field/value pair types: InputParameter carries any object as its value, while
 * MetadataParameter carries only a string.
 */
namespace AllaZa.Repository.Parameters
{
    public class InputParameter
    {
        public string Field { get; set; }
        public object Value { get; set; }
    }
    public class MetadataParameter
    {
        public string Field { get; set; }
        public string Value { get; set; }
    }
}
