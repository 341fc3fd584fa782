/*
 * Carries one stored document row as strings: guid, file name, content, type, subdirectory and
 * date.
 */
namespace ContentManager.Database
{
    public class DocContent
    {
        public string guidDocument { get; set; }
        public string filename { get; set; }
        public string content { get; set; }
        public string documentType { get; set; }
        public string subDirectory { get; set; }
        public string documentDate { get; set; }
    }
}
