-- Run in a company's document_<guid>_metadata / other_<guid>_metadata database: one row per document with the
-- fields the dictionary (038's Diccionario.csv) names.
IF OBJECT_ID('dbo.SchemaVersion') IS NULL
    CREATE TABLE dbo.SchemaVersion (Version NVARCHAR(20) NOT NULL, AppliedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
IF OBJECT_ID('dbo.Documento') IS NULL
    CREATE TABLE dbo.Documento (
        GuidDocument NVARCHAR(50) NOT NULL PRIMARY KEY,
        TipoDocumento NVARCHAR(50) NOT NULL,
        UUID NVARCHAR(36) NULL,
        UUIDRetenciones NVARCHAR(36) NULL,
        RFCEmisor NVARCHAR(13) NULL,
        RFCReceptor NVARCHAR(13) NULL,
        Serie NVARCHAR(25) NULL,
        Folio NVARCHAR(40) NULL,
        Fecha DATETIME NULL,
        Total DECIMAL(18, 6) NULL,
        SourceFile NVARCHAR(260) NULL,
        Metadata NVARCHAR(MAX) NULL,
        CreatedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
IF NOT EXISTS (SELECT 1 FROM dbo.SchemaVersion) INSERT INTO dbo.SchemaVersion (Version) VALUES ('1.0')
GO
