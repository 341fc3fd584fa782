/*
 * Shows the validation acknowledgment of one fiscal document. Page_Load checks the login and the
 * company, and redirects to the error page if either fails. It then copies the guidDocument
 * request value into contentDiv's data-document attribute, so client script can send it back.
 * GetValidationResult is the JSON page method that script calls. It reads the ObSession from the
 * ASP.NET session and asks the stamp service for the validation document. It always returns a
 * serialized AjaxResult in which either Result holds the document or ObError holds a message.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using TorvoTo.SessionsServices;
using TorvoTo.SecurityService;
using SaciEntities.Sessions;
using Ext.Net;
using System.Web.Security;
using SaciEntities.Sessions.Etc;
using TorvoTo.DigitalStorageServices;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using HttpDefault.App_Code;

using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.Script.Services;
using Newtonsoft.Json;
using TorvoTo.FiscalServices;

namespace HttpDefault.Add
{
    public partial class ResultValidation : System.Web.UI.Page
    {
        #region Vars
        private static ObSession obSession = null;
        public string guidDocument;

        #endregion

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!Security.ValidLogin())
            {
                Response.Redirect(Page.ResolveUrl("~/customError.aspx") + "?message=Session Invalida&title=Error de Sesion :(");
            }
            if (!Security.ValidCompany())
            {
                Response.Redirect(Page.ResolveUrl("~/customError.aspx") + "?message=Session Invalida&title=Error de Sesion :(");
            }
            // A missing guidDocument leaves the attribute null; no check is made on the value
            // before it is written out.
            guidDocument = Request["guidDocument"];
            contentDiv.Attributes["data-document"] = guidDocument;
        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string GetValidationResult(string guidDocument)
        {
            string res = string.Empty;
            AjaxResult rt = new AjaxResult();
            rt.ObError = "";
            rt.Result = "";
            try
            {
                // This local hides the static obSession field. The session is read on each call
                // because page methods do not run Page_Load.
                var obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                StampServiceClient xmlFiscalService = new StampServiceClient();

                if (obSession != null)
                {
                    ValidationDocument documentResult = xmlFiscalService.GetValidationDocument(obSession.Guid, guidDocument);
                    // A response whose Result is null is reported as not found, the same as a null
                    // response.
                    if (documentResult != null && documentResult.Result != null)
                    {
                        rt.Result = documentResult;
                    }
                    else
                    {
                        rt.ObError = "No se encontró Acuse de Validación para este Documento.";
                    }
                }
                else
                {
                    rt.ObError = "Sesión Inválida";
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including a failing service call, become the ObError text rather
                // than an HTTP error, so the client always receives a complete serialized result.
                rt.ObError = ex.Message;
            }
            res = JSON.Serialize(rt);
            return res;
        }
        #endregion
    }
}
