/*
 * One name/value pair, the element type that JSON search rows deserialize into.
 */
namespace StorageBaseEntities
{
	public class IndexTerm
	{
		public string Name { get; set; }
		public string Value { get; set; }

		public IndexTerm(string name, string value)
		{
			this.Name = name;
			this.Value = value;
		}
	}
}
