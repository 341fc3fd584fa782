using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DSLCommon.Utilities
{
    public static class GuidHandler
    {
        /// <summary>The guid that the text holds; ExceptionDSL 12203 when it holds none.</summary>
        public static Guid GetGuid(string value)
        {
            Guid guid;
            if (!Guid.TryParse(value, out guid))
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert(DSLErrorHandler.ERROR_12_203).SaciMessage, DSLErrorHandler.ERROR_12_203);
            }
            return guid;
        }
    }

    /// <summary>A file handed between the services: its name and content.</summary>
    [Serializable]
    public class FileData
    {
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }

        public string FileContentB64
        {
            get { return FileContent == null ? null : Convert.ToBase64String(FileContent); }
            set { FileContent = value == null ? null : Convert.FromBase64String(value); }
        }
    }

    /// <summary>Objects written to and read from a binary file (the lists that SetDocuments receives by path).</summary>
    public class FileUtils
    {
        private readonly string path;

        public FileUtils(string folder, string fileName)
        {
            path = Path.Combine(folder ?? string.Empty, fileName);
        }

        public T ReadBinaryFile<T>()
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }

        public void WriteBinary<T>(T value)
        {
            using (FileStream stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, value);
            }
        }
    }
}
