/*
 * Carries a product's name and version as two plain strings.
 */
namespace AlroRex.Entities
{
    public class ProductInfoEntity
    {
        public string name { get; set; }
        public string productVersion { get; set; }
    }
}
