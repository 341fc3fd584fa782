-- Run in DB_Directory: the schema version and the objects each template must hold (ScriptApplier's validateDB).
IF OBJECT_ID('dbo.SchemaVersion') IS NULL
    CREATE TABLE dbo.SchemaVersion (Version NVARCHAR(20) NOT NULL, AppliedOn DATETIME NOT NULL DEFAULT GETDATE())
GO
IF OBJECT_ID('dbo.SchemaTemplate') IS NULL
    CREATE TABLE dbo.SchemaTemplate (Template NVARCHAR(50) NOT NULL, ObjectName NVARCHAR(128) NOT NULL, PRIMARY KEY (Template, ObjectName))
GO
DELETE FROM dbo.SchemaTemplate
INSERT INTO dbo.SchemaTemplate (Template, ObjectName) VALUES
    ('DB_Directory', 'SchemaVersion'), ('DB_Directory', 'SchemaTemplate'), ('DB_Directory', 'DatabaseDirectory'),
    ('ADD_Catalogos', 'Catalogo'), ('ADDCatalogos', 'Catalogo'),
    ('DocumentMetadata', 'Documento'), ('DocumentMetadata', 'SchemaVersion'),
    ('Content', 'DocumentContent'), ('Content', 'SchemaVersion')
GO
-- The version the program expects (appSetting SaciSchemaVersion).
IF NOT EXISTS (SELECT 1 FROM dbo.SchemaVersion WHERE Version = '1.0') INSERT INTO dbo.SchemaVersion (Version) VALUES ('1.0')
GO
