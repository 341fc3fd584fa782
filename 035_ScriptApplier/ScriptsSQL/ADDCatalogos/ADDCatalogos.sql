-- Run in ADD_Catalogos: the SAT catalogues as name / key / description rows.
IF OBJECT_ID('dbo.Catalogo') IS NULL
    CREATE TABLE dbo.Catalogo (Nombre NVARCHAR(50) NOT NULL, Clave NVARCHAR(50) NOT NULL, Descripcion NVARCHAR(500) NULL, PRIMARY KEY (Nombre, Clave))
GO
