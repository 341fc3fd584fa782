-- Run in master: the SAT catalogues.
IF DB_ID('ADD_Catalogos') IS NULL CREATE DATABASE ADD_Catalogos
GO
