-- Run in a company's document_<guid>_metadata / other_<guid>_metadata database.
IF OBJECT_ID('dbo.SchemaVersion') IS NULL
    CREATE TABLE dbo.SchemaVersion (Version NVARCHAR(20) NOT NULL, AppliedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
IF OBJECT_ID('dbo.Documento') IS NULL
    CREATE TABLE dbo.Documento (
        GuidDocument NVARCHAR(50) NOT NULL PRIMARY KEY,
        DocumentType NVARCHAR(50) NOT NULL,
        Hash NVARCHAR(100) NULL,
        Metadata NVARCHAR(MAX) NULL,
        CreatedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
IF NOT EXISTS (SELECT 1 FROM dbo.SchemaVersion) INSERT INTO dbo.SchemaVersion (Version) VALUES ('1.0')
GO
