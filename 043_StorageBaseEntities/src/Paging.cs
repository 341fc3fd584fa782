/*
 * Begin and end bounds for a page of results, set through the constructor or the properties.
 * Nothing checks that begin ≤ end.
 */
using System.ServiceModel;

namespace StorageBaseEntities
{
   public class Paging
    {
        public Paging()
        { }
        public Paging(int beginRange, int endRange) {
            this.beginRange = beginRange;
            this.endRange = endRange;
        }
        public int beginRange { get; set; }
        public int endRange { get; set; }

    }
}
