/*
 * Carries an error's title and detail text as two plain strings.
 */
namespace AlroRex.Entities
{
    public class ErrorDetailsEntity
    {
        public string details { get; set; }
        public string title { get; set; }
    }
}
