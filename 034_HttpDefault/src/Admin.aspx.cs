/*
 * Guards the administration page and picks which configuration panel the client opens. A
 * guidSession parameter loads the ObSession from the session service into Session; without it the
 * existing Session value is used. A failure on either path leads to sessionError.html. After the
 * login and administrator checks, a known configOption becomes a startup call to
 * admin.fnLoadConfig with a display title, or to admin.fnLoadConfigEmail for MailConfig.
 */
#region

using System;
using System.Web;
using HttpDefault.App_Code;
using SaciEntities.Sessions.Etc;

#endregion

namespace HttpDefault
{
namespace App
{

    public partial class Admin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string configOption = "";
            string guidSession = "";
            string script = "";

            ObSession obSession = null;

            // Missing parameters become empty strings, so the checks below only test for
            // emptiness.
            configOption = Request["configOption"] == null ? "" : Request["configOption"];
            guidSession = Request["guidSession"] == null ? "" : Request["guidSession"];

            if (!string.IsNullOrEmpty(guidSession))
                try
                {
                    obSession = new ObSession();
                    TorvoTo.SessionsServices.ISessionServices srvSession = new TorvoTo.SessionsServices.SessionServicesClient();
                    obSession = srvSession.GetValueObSession(new SaciEntities.Sessions.Session {guid = guidSession}, "ObSession");
                    Session["ObSession"] = obSession;

                    HttpContext.Current.Session["ObSession"] = obSession;
                }
                catch (Exception ex)
                {
                    // Any failure to read the stored ObSession sends the user to a static error
                    // page.
                    Response.Redirect("~/sessionError.html");
                }
            else
            {
                if (Session["ObSession"] != null)
                {
                    try
                    {
                        // The cast throws if Session holds another type, which also leads to the
                        // error page.
                        obSession = (ObSession)Session["ObSession"];
                        HttpContext.Current.Session["ObSession"] = obSession;
                    }
                    catch (Exception ex)
                    {
                        Response.Redirect("~/sessionError.html");
                    }
                }
                else
                {
                    Response.Redirect("~/sessionError.html");
                }
            }

            if (!Security.ValidLogin())
            {
                Response.Redirect("Logout.aspx" + "?error_message=Su sesion ha caducado.");
            }

            // This runs after the login check, and Redirect ends the request, so an expired
            // session goes to logout before the admin test.
            if (!Security.IsAdmin())
            {
                Response.Redirect("Home.aspx" + "?error_message=No tiene permisos de Administrador.");
            }

            if (obSession != null && !string.IsNullOrEmpty(configOption))
            {
                script = "<script type=\"text/javascript\">";
                // Each known option passes its own key plus a display title; for example Delivery
                // yields admin.fnLoadConfig('Delivery','Entregas'), and Fiscal reuses its key as
                // the title.
                switch (configOption)
                {
                    case "DigitalStorage":
                        script = script + "admin.fnLoadConfig('" + configOption + "','" + "Almacén Digital" + "'); </script>";
                        break;
                    case "Fiscal":
                        script = script + "admin.fnLoadConfig('" + configOption + "','" + configOption + "'); </script>";
                        break;
                    case "Delivery":
                        script = script + "admin.fnLoadConfig('" + configOption + "','" + "Entregas" + "'); </script>";
                        break;
                    case "Reporting":
                        script = script + "admin.fnLoadConfig('" + configOption + "','" + "Servicios de Formatos Digitales" + "'); </script>";
                        break;
                    case "Saci":
                        script = script + "admin.fnLoadConfig('" + configOption + "','" + "Servidor de Aplicaciones" + "'); </script>";
                        break;
                    case "MailConfig":
                        script = script + "admin.fnLoadConfigEmail(); </script>";
                        break;
                    default:
                        // Unknown options register an empty script, so nothing runs on the client.
                        script = "";
                        break;
                }

                ClientScript.RegisterStartupScript(GetType(), "script", script);
            }
        }
    }
}
}
