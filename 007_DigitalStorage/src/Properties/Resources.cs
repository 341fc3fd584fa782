/*
 * Builds the template database once per process. It creates a throwaway .sdf file in the temp
 * folder, runs the schema script on it, reads the file into memory and deletes it. The bytes stay
 * cached in a static field, so later reads skip all of this.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;

namespace DigitalStorage.Properties
{
    /// <summary>
    /// The template of a company's local status database (SQLCompact copies it when the company has
    /// none): the status and status history tables, made empty on first use.
    /// </summary>
    internal static class Resources
    {
        private const string Schema =
            "CREATE TABLE ds_documentStatus (documentGuid uniqueidentifier NOT NULL PRIMARY KEY, createdDate datetime, lastmodifiedDate datetime, fkStatus int, iError nvarchar(100), ErrorMessage nvarchar(1000));" +
            "CREATE TABLE ds_documentStatusHistorical (fkdocumentGuid uniqueidentifier NOT NULL, createdDate datetime, lastmodifiedDate datetime, fkStatus int, iError nvarchar(100), ErrorMessage nvarchar(4000));";

        private static byte[] template;

        internal static byte[] DigitalStorage35
        {
            get
            {
                if (template == null)
                {
                    // A new Guid in the name gives each build its own file, so a file left behind
                    // by an earlier run is never picked up.
                    string file = Path.Combine(Path.GetTempPath(), "DigitalStorage35-" + Guid.NewGuid().ToString("N") + ".sdf");
                    new SqlCeEngine("Data Source=" + file).CreateDatabase();
                    SqlCeConnection connection = new SqlCeConnection("Data Source=" + file);
                    connection.Open();
                    try
                    {
                        new SqlCeCommand(Schema, connection).ExecuteNonQuery();
                    }
                    finally
                    {
                        // The connection is closed before the file is read, so the engine has let
                        // go of it when its bytes are copied and it is deleted.
                        connection.Close();
                    }
                    // From here on template is not null, so every later get returns these same
                    // bytes without touching the disk.
                    template = File.ReadAllBytes(file);
                    File.Delete(file);
                }
                return template;
            }
        }
    }
}
