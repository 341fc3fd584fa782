@echo off
rem Gives Everyone full access to the folder %1 (SQL Server writes its backups there).
icacls %1 /grant Everyone:(OI)(CI)F /T /Q
