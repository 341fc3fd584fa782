/*
 * Admin home page that guards access in two steps. Users without a valid login go to Logout with
 * an expiry message. Logged-in users without administrator rights go back to Home with a
 * permission message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HttpDefault.App_Code;


namespace HttpDefault.App
{
    public class HomeAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Security.ValidLogin())
            {
                Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado.");
            }
            if (!Security.IsAdmin())
            {
                Response.Redirect("Home.aspx?error_message=No tiene permisos de Administrador.");
            }
        }
    }
}
