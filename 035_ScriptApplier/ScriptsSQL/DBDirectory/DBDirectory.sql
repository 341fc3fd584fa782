-- Run in DB_Directory: one row per company with its four databases.
IF OBJECT_ID('dbo.DatabaseDirectory') IS NULL
    CREATE TABLE dbo.DatabaseDirectory (
        GuidCompany NVARCHAR(50) NOT NULL PRIMARY KEY,
        RFC NVARCHAR(13) NULL,
        DB_DocumentsMetadata NVARCHAR(128) NOT NULL,
        DB_DocumentsContent NVARCHAR(128) NOT NULL,
        DB_OthersMetadata NVARCHAR(128) NOT NULL,
        DB_OthersContent NVARCHAR(128) NOT NULL,
        StorageType NVARCHAR(20) NOT NULL DEFAULT 'SQL',
        CreatedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
