/*
 * HTTP handler that passes the request's posted files and the session's ObSession to
 * ProcessFileRequest.FileUpload as certificates, and writes the resulting AjaxResult back as JSON.
 * IRequiresSessionState gives it access to session state. It is not reusable, so each request gets
 * its own instance.
 */
using System.Web;
using System.Web.SessionState;
using SaciEntities.Sessions.Etc;
using HttpDefault.App_Code;
using System;
using System.IO;
using Ext.Net;

namespace HttpDefault.App
{
    public class FileHandler2 : IHttpHandler, IRequiresSessionState
    {

        #region IHttpHandler Members

        public static string RfcCompany;

        public void ProcessRequest(HttpContext context)
        {
            AjaxResult result = new AjaxResult();
            Object obj = context.Session["ObSession"];
            // A missing ObSession is passed on as null.
            result = ProcessFileRequest.FileUpload(context.Request.Files, (ObSession)obj, FilesType.CERTIFICATES, null);
            String results = JSON.Serialize(result);
            context.Response.ContentType = "text/html";
            context.Response.Write(results);

        }

        public static byte[] ReadFully(Stream input)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                input.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }

        #endregion
    }
}
