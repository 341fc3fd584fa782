/*
 * Plain holder for an AcknowledgeID and DocumentID pair.
 */
namespace RALTENOR.Utils
{
    public class URLTokenParam
    {
        public string AcknowledgeID { get; set; }

        public string DocumentID { get; set; }
    }
}
