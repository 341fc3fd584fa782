/*
 * Holds four database names that DocumentExtractor.initConnectionString turns into connection
 * strings when they are not empty.
 */
namespace Migrador.Entities
{
    public class DbNames
    {
        public string documentMetadata { get; set; }
        public string documentContent { get; set; }
        public string otherMetadata { get; set; }
        public string otherContent { get; set; }
    }
}
