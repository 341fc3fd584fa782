-- Run in a company's document_<guid>_content / other_<guid>_content database.
IF OBJECT_ID('dbo.SchemaVersion') IS NULL
    CREATE TABLE dbo.SchemaVersion (Version NVARCHAR(20) NOT NULL, AppliedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
IF OBJECT_ID('dbo.DocumentContent') IS NULL
    CREATE TABLE dbo.DocumentContent (GuidDocument NVARCHAR(50) NOT NULL PRIMARY KEY, Content VARBINARY(MAX) NOT NULL)
GO
IF NOT EXISTS (SELECT 1 FROM dbo.SchemaVersion) INSERT INTO dbo.SchemaVersion (Version) VALUES ('1.0')
GO
