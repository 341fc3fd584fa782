/*
 * Landing page that reads an optional error_message from the request into a public field for the
 * markup. Users without a valid login are sent to Logout with an expiry message.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using     SaciEntities.Sessions;
using HttpDefault.App_Code;

namespace HttpDefault.App
{
    public class Home : System.Web.UI.Page
    {
        public string error_message;
        protected void Page_Load(object sender, EventArgs e)
        {
            error_message = Request["error_message"];
            if (!Security.ValidLogin())
            {
                Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado.");
            }
        }
    }
}
