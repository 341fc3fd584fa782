/*
 * HTTP handler for a multipart upload. It copies four form fields into a MetadataChargingProcess
 * and passes that metadata, the request's files and the session's ObSession to
 * ProcessFileRequest.FileUpload with isIssued set to 0. It then writes the AjaxResult back as
 * JSON. IRequiresSessionState is what makes context.Session available here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Web;
using DSLCommon;
using DSLCommon.Utilities;
using HttpDefault.App_Code;
using TorvoTo.FiscalServices;

namespace HttpDefault.App {
    public class FileHandler : IHttpHandler,System.Web.SessionState.IRequiresSessionState {
        public void ProcessRequest(HttpContext context) {
            AjaxResult result = new AjaxResult( );
            object session = context.Session[ "ObSession" ];
            MetadataChargingProcess metaData = new MetadataChargingProcess( );
            metaData.Referencia = context.Request.Form[ "Referencia" ];
            metaData.Observaciones = context.Request.Form[ "Observaciones" ];
            metaData.Responsable = context.Request.Form[ "Responsable" ];
            metaData.Proceso = context.Request.Form[ "Proceso" ];
            // A "---" value is turned into an empty string for both Proceso and Responsable.
            if ( metaData.Proceso == "---" )
                metaData.Proceso = "";
            if ( metaData.Responsable == "---" )
                metaData.Responsable = "";

            result = ProcessFileRequest.FileUpload( context.Request.Files, (SaciEntities.Sessions.Etc.ObSession)session , 0, metaData);

            string serializedResponse = Ext.Net.JSON.Serialize( result );
            context.Response.ContentType = "text/html";
            context.Response.Write( serializedResponse );
        }
        
        /// <summary>
        /// Copies everything from the stream's current position to its end into memory and returns
        /// the bytes.
        /// </summary>
        public static byte[] ReadFully(Stream input) {
            using ( MemoryStream ms = new MemoryStream( ) ) {
                input.CopyTo( ms );
                return ms.ToArray( );
            }
        }
        
        /// <summary>
        /// False, so ASP.NET creates a new handler instance for each request.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }
    }
}
