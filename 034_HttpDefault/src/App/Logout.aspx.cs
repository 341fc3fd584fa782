/*
 * Ends a session. When an ObSession exists, its guid is released on the security service. Then, in
 * every case, forms authentication is signed out and the ASP.NET session is abandoned.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TorvoTo.SecurityService;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;

namespace HttpDefault.App
{
    public partial class Logout : System.Web.UI.Page
    {
        public string error_message;
        protected void Page_Load(object sender, EventArgs e)
        {
            
            try
            {
                var session = (ObSession)Session["ObSession"];
                if (session != null)
                {
                    var ws = new SecurityServicesClient();

                    SaciEntities.Sessions.Session oSession = new SaciEntities.Sessions.Session();
                    oSession.guid = ((ObSession)session).Guid;
                    ws.Release(oSession);
                }
            }
            catch (Exception ex)
            {
                // A failure to release the session is written to the response and recorded in
                // error_message.
                error_message = ex.Message;
                Response.Write(ex.Message);

            }
            finally
            {
                FormsAuthentication.SignOut();
                HttpContext.Current.Session.Abandon();
                // The redirect to the login page happens only when no error was recorded, so a
                // failed release leaves the error text on screen. Passing false lets the request
                // finish instead of ending it here.
                if (string.IsNullOrEmpty(error_message))
                {
                    HttpContext.Current.Response.Redirect("~/App/Login.aspx", false);
                }
            }
        }
    }
}
