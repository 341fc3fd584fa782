/*
 * Declares the ASP.NET application class; its startup hook does nothing.
 */
using System.Web;
using System.Web.Routing;

namespace StorageRestServices
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            
        }
    }
}
