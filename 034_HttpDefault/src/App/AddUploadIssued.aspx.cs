/*
 * Page for uploading documents through a postback. On load it requires a valid login, prompts for
 * a company if none is selected, and registers the upload button for a full postback. The button
 * handler passes the posted files to ProcessFileRequest.FileUpload with isIssued set to 1. It then
 * sends the AjaxResult back to the browser as JSON inside a startup script that calls
 * fnPreCallProgress.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HttpDefault.App_Code;
using System.Text;
using Ext.Net;
using SaciEntities.Sessions;
using TorvoTo.SessionsServices;


namespace HttpDefault.App
{
    public class AddUploadIssued : System.Web.UI.Page
    {
        public string error_message;
        protected System.Web.UI.HtmlControls.HtmlInputFile archivos;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Button btnCargarIE;
        protected System.Web.UI.UpdatePanel pnlUpdateASP;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Null when the request has no error_message parameter.
            error_message = Request["error_message"];
           
            if (!Security.ValidLogin()) { Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado."); }

            if (!Security.ValidCompany())
            {
                // The page keeps loading here; the script disables the body and opens the company
                // selector instead of redirecting.
                ClientScript.RegisterStartupScript(GetType(), "script", "<script type=\"text/javascript\">disableBody(); SACI.Site.OpenCompany(true, 'Seleccionar Empresa',true);</script>");
            }


            // Files are not sent in an UpdatePanel partial postback, so the button must trigger a
            // full postback for Request.Files to contain anything.
            System.Web.UI.ScriptManager.GetCurrent(Page).RegisterPostBackControl(btnCargarIE);
           
        }

        protected void btnUploadIE_Click(object sender, EventArgs e)
        {
            AjaxResult result = new AjaxResult();

            try
            {
                if (Request.Files.Count > 0)
                {
                    for (int i = 0; i < Request.Files.Count; i++)
                    {
                        // Only the first entry's name is tested. When it is non-empty, the whole
                        // Files collection goes to FileUpload, which does its own filtering by
                        // extension.
                        if (!string.IsNullOrEmpty(Request.Files[i].FileName))
                        {
                            // This may be null; FileUpload then returns a "no active session"
                            // error instead of throwing.
                            Object session = HttpContext.Current.Session["ObSession"];

                            result = ProcessFileRequest.FileUpload(HttpContext.Current.Request.Files, (SaciEntities.Sessions.Etc.ObSession)session,1);
                        }
                        else
                        {
                            result.ObError = "No Existen Documentos Válidos para Procesar.";
                        }
                        break; // Only handle the first file.
                    }
                }

            }
            catch (Exception ex)
            {
                result.ObError = "Error en la Carga de Documentos Mensaje: " + ex.Message;
            }

            // Quotes are replaced with spaces because the serialized result is placed inside a
            // single-quoted JavaScript string below. For example, "can't" becomes "can t".
            if (result.ObError != null)
            {
                result.ObError = result.ObError.Replace("'", " ");
                result.ObError = result.ObError.Replace("\"", " ");
            }


            // When no files were posted, the result carries neither an error nor a Result value.
            string sError = Ext.Net.JSON.Serialize(result);

            StringBuilder sb = new StringBuilder();
            sb.Append(@"<script type=""text/javascript"">");
            sb.Append("$(document).ready(function(){  fnPreCallProgress('" + sError + "');");
            sb.Append(" });");
            sb.Append("</script>");

            ClientScript.RegisterStartupScript(this.GetType(), "Pop", sb.ToString());
        }

    }
}
