/*
 * Hooks the ASP.NET application start event but performs no startup work.
 */
using System.Security.Principal;
using System.Web;
using System.Web.Security;

namespace DeliveryRestServices
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
        }
    }
}
