/*
 * Holds one selected row of the associated-documents grid, deserialized from the JSON that the
 * client sends.
 */
namespace HttpDefault.Add
{
    public class AssociatedDocument
    {
        public string GuidDocument { get; set; }
        public string GuidReference { get; set; }
        public string ApplicationType { get; set; }
        public string Comment { get; set; }
    }
}
