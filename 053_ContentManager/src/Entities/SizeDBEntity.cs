/*
 * Holds a database size ceiling alongside two content sizes, all doubles.
 */
namespace ContentManager.Entities
{
    public class SizeDBEntity
    {
        public double maxSizeDB { get; set; }
        public double sizeDocContent { get; set; }
        public double sizeOtherContent { get; set; }
    }
}
