/*
 * Builds an ftp URI from the connection settings and the file name, then uploads the file's bytes
 * in binary mode with the given user and password. It reads the server's final reply and throws a
 * WebException unless that reply is one of the two accepted codes.
 */
using System;
using System.IO;
using System.Net;
using DSLCommon.Utilities;

namespace Delivery
{
    /// <summary>Puts a file on an FTP server.</summary>
    public class FtpService
    {
        public void Deliver(FileData fileData, ConnectionSettings connectionSettings)
        {
            // Slashes are trimmed from both ends, so "/out/", "out/" and "out" all give "out/"
            // before the file name; a null or "/" folder leaves the file name alone as the path.
            string folder = (connectionSettings.RemoteFolder ?? string.Empty).Trim('/');
            // A port of zero or less falls back to 21.
            UriBuilder uri = new UriBuilder("ftp", connectionSettings.Server, connectionSettings.Port > 0 ? connectionSettings.Port : 21,
                (folder.Length > 0 ? folder + "/" : string.Empty) + fileData.FileName);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri.Uri);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(connectionSettings.User, connectionSettings.Password);
            request.UsePassive = connectionSettings.UsePassive;
            request.UseBinary = true;
            request.ContentLength = fileData.FileContent.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(fileData.FileContent, 0, fileData.FileContent.Length);
            }
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                // 226 (ClosingData) and 250 (FileActionOK) both count as a finished upload.
                if (response.StatusCode != FtpStatusCode.ClosingData && response.StatusCode != FtpStatusCode.FileActionOK)
                {
                    throw new WebException("FTP: " + response.StatusDescription);
                }
            }
        }
    }
}
