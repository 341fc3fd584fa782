/*
 * Page with two JSON page methods that let a logged-in user start a reindex on the digital storage
 * service and poll its progress. Page_Load sends users without a valid login to the default page.
 * Static page methods do not run Page_Load, so each method repeats the login check and answers
 * with HTTP 401 instead. getReIndexStatus returns whatever status string the service reports.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.Services;
using HttpDefault.App_Code;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;
using SaciEntities.Sessions.Etc;
using TorvoTo.ConfigurationServices;
using System.Web.Script.Services;
using System.Web.UI.HtmlControls;
using TorvoTo.DigitalStorageServices;
using SaciEntities.Sessions;
using System.Net.NetworkInformation;
using System.Net.Security;

namespace HttpDefault.Add
{
    public class IndexTools : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Security.ValidLogin())
            {
                Response.Redirect(Page.ResolveUrl("~/Default.aspx"));
            }
        }
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static void ReIndex(string guid)
        {
            if (!Security.ValidLogin())
            {
                throw new HttpException(401, "Unauthorized");
            }
            try
            {
                // An empty guid ends the call quietly without contacting the service. A null guid
                // is not equal to string.Empty, so it goes on to the service.
                if (guid == string.Empty)
                {
                    return;
                }
                DigitalStorageClient ws = new DigitalStorageClient();
                ws.Reindex(guid);
            }
            catch (Exception ex)
            {
                // Any service failure reaches the client as an HTTP exception that carries only
                // the original message.
                throw new HttpException(ex.Message);
            }

        }

        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string getReIndexStatus()
        {
            if (!Security.ValidLogin())
            {
                throw new HttpException(401, "Unauthorized");
            }
            string result = "";
            DigitalStorageClient ws = new DigitalStorageClient();
            result = ws.getReindexStatus();
            return result;
        }
    }
}
