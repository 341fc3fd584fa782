-- Run in master: the directory of the companies' databases.
IF DB_ID('DB_Directory') IS NULL CREATE DATABASE DB_Directory
GO
