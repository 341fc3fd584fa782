namespace Reporting.Com.Reporting.util
{
    /// <summary>A report template of the store: its name and the time it was last written.</summary>
    public class FileExtInfo
    {
        public string Name { get; set; }

        public string LastWriteTime { get; set; }
    }
}
