/*
 * Plain holder of four database size figures, each stored as a double.
 */
namespace ContentManager.Entities
{
    public class DBDetails
    {
        public double freeSpaceMb { get; set;}
        public double usedSpaceMb { get; set; }
        public double databaseSize { get; set; }
        public double dataSize { get; set; }
    }
}
