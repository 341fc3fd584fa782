/*
 * Public entry point for the per-process download folders. Each method first checks that rfc,
 * guidCompany and guidProcess are neither null nor empty. If one is, it logs a warning and returns
 * early; otherwise it passes the call to a fresh FSUtil or ZipUtil. The early value follows the
 * return type: false for bool methods, "" for getFolderPath and null for the list methods. Only
 * unzipFolder and fileExist also check the filename. No state is held between calls, but saveZip
 * needs the folder from createFolder to exist, and unzipFolder needs a zip already saved there by
 * saveZip.
 */
using SynchronizerFileManager.Document;
using SynchronizerFileManager.FileSystem;
using SynchronizerLog;
using System;
using System.Collections.Generic;
using SyncCommon.Util;

namespace SynchronizerFileManager
{
    public class FileManager : IFileManager
    {

        public bool createFolder(string rfc, string guidCompany, string guidProcess)
        {

            FSUtil fsUtil = new FSUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return false;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return false;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return false;
            }

            // A folder that already exists counts as success, since FSUtil creates it only when it
            // is missing. Missing rfc and company levels are created along with it.
            return fsUtil.createCompanyFolder(rfc, guidCompany, guidProcess);
        }

        public bool deleteFolder(string rfc, string guidCompany, string guidProcess)
        {

            FSUtil fsUtil = new FSUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return false;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return false;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return false;
            }

            // Removes the process folder with everything in it. A folder that does not exist makes
            // FSUtil return false.
            return fsUtil.deleteCompanyFolder(rfc, guidCompany, guidProcess);
        }

        public string getFolderPath(string rfc, string guidCompany, string guidProcess)
        {

            FSUtil fsUtil = new FSUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return "";
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return "";
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return "";
            }

            // FSUtil also returns "" when the folder does not exist, so "" alone does not tell
            // invalid keys apart from a missing folder.
            return fsUtil.getFolderPath(rfc, guidCompany, guidProcess);
        }

        public List<string> getListDocumentPaths(string rfc, string guidCompany, string guidProcess, DocType docType)
        {

            ZipUtil zipUtil = new ZipUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                // Invalid keys give null here, while a missing folder gives an empty list from
                // ZipUtil. Callers that iterate the result must check for null.
                return null;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return null;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return null;
            }

            return zipUtil.getListDocumentPaths(rfc, guidCompany, guidProcess, docType);
        }

        public bool saveZip(string rfc, string guidCompany, string guidProcess, string filename, System.IO.Stream zipFile)
        {

            ZipUtil zipUtil = new ZipUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return false;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return false;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return false;
            }

            // The argument order changes here: ZipUtil.saveZip takes the stream before the
            // filename.
            return zipUtil.saveZip(rfc, guidCompany, guidProcess, zipFile, filename);
        }

        public bool unzipFolder(string rfc, string guidCompany, string guidProcess, string filename)
        {

            ZipUtil zipUtil = new ZipUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return false;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return false;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return false;
            }

            if (filename == null || filename.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El nombre del archivo es NULL o inválido");
                return false;
            }

            // The filename is taken relative to the process folder, and the extracted documents
            // land in that same folder.
            return zipUtil.unzipFolder(rfc, guidCompany, guidProcess, filename);
        }

        public List<string> getListZipPaths(string rfc, string guidCompany, string guidProcess)
        {

            ZipUtil zipUtil = new ZipUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return null;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return null;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return null;
            }

            // Matches the "*.ZIP" pattern through all subfolders of the process folder.
            return zipUtil.getListZipFiles(rfc, guidCompany, guidProcess);
        }

        public bool deleteDownloadedFiles(string rfc, string guidCompany, string guidProcess)
        {

            FSUtil fsUtil = new FSUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return false;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return false;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return false;
            }

            // Only .xml, .json and .zip files are removed. The folder and its subfolders stay, so
            // the same process folder can be reused.
            return fsUtil.deleteDownloadedFiles(rfc, guidCompany, guidProcess);
        }

        public bool fileExist(string rfc, string guidCompany, string guidProcess, string filename)
        {

            FSUtil fsUtil = new FSUtil();

            if (rfc == null || rfc.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El RFC es NULL o inválido");
                return false;
            }

            if (guidCompany == null || guidCompany.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la empresa inválido");
                return false;
            }

            if (guidProcess == null || guidProcess.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "GUID de la descarga inválido");
                return false;
            }

            if (filename == null || filename.Equals(""))
            {
                Logger.LogWarn(GetType().Name, "El nombre del archivo es NULL o inválido");
                return false;
            }

            // The name is taken relative to the process folder, so "sub/a.xml" checks a file in a
            // subfolder.
            return fsUtil.fileExist(rfc, guidCompany, guidProcess, filename);
        }
    }
}
