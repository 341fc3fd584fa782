/*
 * Admin configuration page. It first sets up the application session the same way as the
 * custom-view page: from a guidSession parameter through the session service, or from the existing
 * Session["ObSession"], or else it redirects to the error page. Next it requires a valid login and
 * then administrator rights, redirecting to Logout or Home with a message if either fails.
 * Finally, if a session exists and configOption is non-empty, it maps the option to a startup
 * script that opens the matching configuration panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ext.Net;
using SaciEntities.Sessions;
using TorvoTo.SessionsServices;
using HttpDefault.App_Code;


namespace HttpDefault.App
{
    public class AdminCustomView : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           

            string configOption = "";
            string guidSession = "";
            string scriptConfigOption = "";
            SaciEntities.Sessions.Etc.ObSession session = null;

          
            // A missing value becomes an empty string, which skips the script step at the end.
            configOption = Request["configOption"] == null ? "" : Request["configOption"];
            guidSession = Request["guidSession"] == null ? "" : Request["guidSession"];
            if (!string.IsNullOrEmpty(guidSession))
            {
                //Crea la sesión del Aplicacion
                try
                {
                    //Creacion y Obtencion de la sesión del aplicativo
                    session = new SaciEntities.Sessions.Etc.ObSession();
                    ISessionServices sessionServicesClient = new SessionServicesClient();
                    SaciEntities.Sessions.Session sSession = new SaciEntities.Sessions.Session {guid = guidSession };
                    // Any failure from the service call lands in the catch below and sends the
                    // user to the error page.
                    session = sessionServicesClient.GetValueObSession(sSession, "ObSession");
                    Session["ObSession"] = session;
                    System.Web.HttpContext.Current.Session["ObSession"] = session;
                }
                catch (Exception ex)
                {
                    Response.Redirect("~/sessionError.html");  
                } 
                
            }
            else if (Session["ObSession"] != null)
            {
                try
                {
                    //Se obtiene de la sesión
                    session = (SaciEntities.Sessions.Etc.ObSession)Session["ObSession"];
                    System.Web.HttpContext.Current.Session["ObSession"] = session;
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

            // ValidLogin asks the security service whether the session Guid is authorized for the
            // SACI_FEATURE id.
            if(!Security.ValidLogin())
            { Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado."); }

            // IsAdmin makes the same call against the ADMIN_FEATURE id, so an authenticated user
            // without that role is sent to Home.
            if (!Security.IsAdmin())
            { Response.Redirect("Home.aspx?error_message=No tiene permisos de Administrador."); }

            if ((session != null) && (!string.IsNullOrEmpty(configOption)))
            {
                scriptConfigOption =  "<script type=\"text/javascript\">";
                // The match is exact and case-sensitive. For example, "Delivery" produces
                // admin.fnLoadConfig('Delivery','Entregas'), while "Fiscal" passes its own name as
                // the title as well.
                switch (configOption)
                { 

				case "DigitalStorage":
                    scriptConfigOption +=  @"admin.fnLoadConfig('"+configOption+"','Almacén Digital'); </script>";
                    break;

                    case "Fiscal":
                    scriptConfigOption += @"admin.fnLoadConfig('" + configOption + "','" + configOption + "'); </script>";
                    break;

                case "Delivery":
                    scriptConfigOption += @"admin.fnLoadConfig('"+configOption+"','Entregas'); </script>";
                    break;   

                case "Reporting":
                    scriptConfigOption += @"admin.fnLoadConfig('" + configOption + "','Servicios de Formatos Digitales'); </script>";
                    break;

                case "Saci":
                    scriptConfigOption += @"admin.fnLoadConfig('" + configOption + "','Servidor de Aplicaciones'); </script>";
                    break;

                case "MailConfig":
                    // The mail option calls a separate function that takes no arguments.
                    scriptConfigOption += @"admin.fnLoadConfigEmail(); </script>";
                    break;

                default:
                    // For an unknown option the script is cleared, so an empty string is
                    // registered and no panel loads.
                    scriptConfigOption = "";
                    break;
                }
                ClientScript.RegisterStartupScript(GetType(), "script",scriptConfigOption);
            }
            
        }
       
    }
}
