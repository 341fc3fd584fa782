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

    /// <summary>The session data (ObSession) that the session service keeps for a signed-in session.</summary>
    public class SessionHandler
    {
        /// <summary>The value as an ObSession; ExceptionDSL 12401 when the session keeps none (it is not signed in).</summary>
        public SaciEntities.Sessions.Etc.ObSession GetSession(object value)
        {
            SaciEntities.Sessions.Etc.ObSession session = value as SaciEntities.Sessions.Etc.ObSession;
            if (session == null)
            {
                throw new ExceptionDSL(DSLErrorHandler.DSLErrorConvert("12401").SaciMessage, "12401");
            }
            return session;
        }
    }

    /// <summary>Lists of rows turned into tables (the viewers' rows exported to a spreadsheet). Named so that it does not hide System.Convert where DSLCommon.Utilities is imported.</summary>
    public class DataTableConvert
    {
        /// <summary>One column per public property of T (its name and type), one row per item.</summary>
        public System.Data.DataTable ConvertToDataTable<T>(System.Collections.Generic.IList<T> items)
        {
            System.Data.DataTable table = new System.Data.DataTable(typeof(T).Name);
            System.Reflection.PropertyInfo[] properties = typeof(T).GetProperties();
            foreach (System.Reflection.PropertyInfo property in properties)
            {
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (T item in items)
            {
                System.Data.DataRow row = table.NewRow();
                foreach (System.Reflection.PropertyInfo property in properties)
                {
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }

    /// <summary>A file handed between the services: its name and content.</summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class FileData
    {
        [System.Runtime.Serialization.DataMember] public string FileName { get; set; }
        [System.Runtime.Serialization.DataMember] public byte[] FileContent { get; set; }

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
