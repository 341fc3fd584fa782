/*
 * Page with JSON page methods for reindexing. Page_Load sends users without a valid login to the
 * default page. ReIndex asks the digital storage service to reindex one guid, and getReIndexStatus
 * returns the status string the service reports.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using HttpDefault.App_Code;
using TorvoTo.DigitalStorageServices;

namespace HttpDefault.App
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
            // Static page methods do not run Page_Load, so each one checks the login itself and
            // answers with HTTP 401.
            if (!Security.ValidLogin())
            {
                throw new HttpException(401, "Unauthorized");
            }
            try
            {
                // An empty guid returns without calling the service. Service errors come back as
                // an HTTP exception that carries only their message.
                if (guid == string.Empty)
                {
                    return;
                }
                DigitalStorageClient ws = new DigitalStorageClient();
                ws.Reindex(guid);
            }
            catch (Exception ex)
            {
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
