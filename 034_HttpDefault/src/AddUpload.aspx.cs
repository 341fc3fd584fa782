/*
 * Serves a page for uploading documents with metadata. On load it checks login and company
 * selection; with a company chosen it fills the process list from the DigitalStorage configuration
 * (or three built-in names) and the responsible list from the storage service, keyed by the
 * session ObSession's Guid. On upload, the posted files and the Referencia, Observaciones,
 * Responsable and Proceso form values go to ProcessFileRequest.FileUpload. The resulting
 * AjaxResult is serialized to JSON and handed to the client function fnPreCallProgress through a
 * startup script. Both handlers read ObSession from the HTTP session, so it must be set before
 * they run.
 */
#region

using System;
using System.Web;
using System.Web.UI;
using HttpDefault.App_Code;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SaciEntities.Sessions.Etc;
using TorvoTo.FiscalServices;
using TorvoTo.ConfigurationServices;

#endregion

namespace HttpDefault
{

namespace App
{

    public partial class AddUpload : System.Web.UI.Page
    {
        /// <summary>
        /// Public field set from the error_message request value on every load.
        /// </summary>
        public string error_message;

        protected void Page_Load(object sender, EventArgs e)
        {
            error_message = Request["error_message"];
            if (!Security.ValidLogin())
            {
                // Redirect ends the request by default, so the company checks below do not run
                // when the login is no longer valid.
                Response.Redirect("Logout.aspx" + "?error_message=Su sesion ha caducado.");
            }

            if (!Security.ValidCompany())
            {
                // Without a company, both lists stay unfilled and a client script opens the
                // company chooser instead.
                ClientScript.RegisterStartupScript(GetType(), "script",
                    "<script type=\"text/javascript\">disableBody(); SACI.Site.OpenCompany(true, 'Seleccionar Empresa',true);</script>");
            }
            else
            {
                TorvoTo.ConfigurationServices.ConfigurationClient conf_service = new TorvoTo.ConfigurationServices.ConfigurationClient();
                string _procesos = (string)conf_service.GetValue("DigitalStorage", "AppSettings", "Procesos");
                // This runs on every load, postbacks included; the list is rebuilt with a leading
                // empty item so no process is preselected.
                this.cbProceso.Items.Clear();
                this.cbProceso.Items.Add("");
                // A missing or empty setting falls back to three fixed process names.
                if (String.IsNullOrEmpty(_procesos))
                {
                    this.cbProceso.Items.Add("Compras");
                    this.cbProceso.Items.Add("Gastos");
                    this.cbProceso.Items.Add("Gastos fijos");
                }
                else
                {
                    // The setting is a pipe-separated list with empty pieces skipped, so
                    // "Compras||Gastos|" yields just Compras and Gastos.
                    string[] procesos = _procesos.Split('|');
                    foreach (string proceso in procesos)
                    {
                        if (!String.IsNullOrEmpty(proceso))
                        {
                            this.cbProceso.Items.Add(proceso);
                        }
                    }
                }

                object obSession = HttpContext.Current.Session["ObSession"];
                TorvoTo.DigitalStorageServices.DigitalStorageClient proxy = new TorvoTo.DigitalStorageServices.DigitalStorageClient();
                SaciEntities.Sessions.Etc.ObSession ob = (SaciEntities.Sessions.Etc.ObSession)obSession;
                // The Guid of the session's ObSession identifies the caller to
                // GetUsuariosResponsables, and empty names in the reply are skipped.
                string[] responsables = proxy.GetUsuariosResponsables(ob.Guid, 0);
                this.cbResponsable.Items.Clear();
                cbResponsable.Items.Add("");
                foreach (string responsable in responsables)
                {
                    if (!String.IsNullOrEmpty(responsable))
                        cbResponsable.Items.Add(responsable);
                }
                
            }
            // Makes the upload button do a full postback, because an UpdatePanel partial postback
            // does not send the contents of file inputs.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btnCargarIE);
        }

        protected void btnUploadIE_Click(object sender, EventArgs e)
        {
            AjaxResult resultIe = new AjaxResult();
            String resultIeForJson = "";

            try
            {
                // Only the first entry of Request.Files decides the outcome: the loop breaks after
                // one pass, and when that entry has a name the whole Files collection is passed to
                // FileUpload, whose result replaces resultIe.
                if (Request.Files.Count > 0)
                {
                    for (int i = 0; i < Request.Files.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(Request.Files[i].FileName))
                        {
                            object obSession = HttpContext.Current.Session["ObSession"];
                            MetadataChargingProcess metadataProcess = new MetadataChargingProcess();
                            metadataProcess.Referencia = HttpContext.Current.Request.Form["Referencia"];
                            metadataProcess.Observaciones = HttpContext.Current.Request.Form["Observaciones"];
                            metadataProcess.Responsable = HttpContext.Current.Request.Form["Responsable"];
                            metadataProcess.Proceso = HttpContext.Current.Request.Form["Proceso"];
                            resultIe = ProcessFileRequest.FileUpload(Request.Files, (ObSession)obSession,0, metadataProcess);
                        }
                        else
                        {
                            // An unnamed first entry means no file was chosen in that input.
                            resultIe.ObError = "No Existen Documentos Válidos para Procesar.";
                        }

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                resultIe.ObError = "Error en la Carga de Documentos Mensaje: " + ex.Message;
            }

            // Quotes in the error become spaces so they cannot close the single-quoted JavaScript
            // string that carries the JSON.
            if (resultIe.ObError != null)
            {
                resultIe.ObError = resultIe.ObError.Replace("'", " ");
                resultIe.ObError = resultIe.ObError.Replace("\"", " ");
            }
            resultIeForJson = Ext.Net.JSON.Serialize(resultIe);

            var scriptStr = new System.Text.StringBuilder();

            scriptStr.Append("<script type=\"text/javascript\">");
            // fnPreCallProgress receives the JSON as a string literal once the document is ready.
            scriptStr.Append("$(document).ready(function(){  fnPreCallProgress('" + resultIeForJson + "'); });");
            scriptStr.Append("</script>");

            ClientScript.RegisterStartupScript(GetType(), "Pop", scriptStr.ToString());
        }

    }

}
}
