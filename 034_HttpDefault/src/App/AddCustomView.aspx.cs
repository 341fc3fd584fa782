/*
 * Builds the URL for the frmVisor frame and fills it with the request's query parameters, each one
 * URL-encoded, so that a CustomViewFrameSelect page loads inside this page. First the page sets up
 * the application session. When a guidSession parameter is present, it fetches the ObSession from
 * the session service and stores it in Session["ObSession"]. Without that parameter it uses
 * whatever is already stored there, and with neither it redirects to the session error page.
 * Security.ValidCompany, which reads and refreshes that same session entry, then decides the
 * outcome: with no selected company the frame gets no src and an alert script is registered,
 * otherwise the frame gets the built URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SaciEntities.Sessions;
using TorvoTo.SessionsServices;
using HttpDefault.App_Code;

namespace HttpDefault.App
{
    public class AddCustomView : System.Web.UI.Page
    {
        /// <summary>
        /// Server-side handle for the frame element; its "src" attribute is the only thing this
        /// page sets on it.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl frmVisor;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Fourteen placeholders, {0} to {13}. The order of the arguments in both string.Format
            // calls below must follow this order exactly, or values land under the wrong parameter
            // names.
            string iFrame = @"../Add/CustomViewFrameSelect.aspx?refApplicationType={0}&viewType={1}&preFilter={2}&description={3}&guidReference={4}&enableRemoveAsoc={5}&enableTabs={6}&f1={7}&f2={8}&f3={9}&f4={10}&f5={11}&f6={12}&f7={13}";
            // A missing parameter becomes an empty string, so the URL always carries every key,
            // even if the value is blank.
            string type = Request[ @"refApplicationType" ] == null ? "" : Request[ @"refApplicationType" ];
            string view = Request[ @"viewType" ] == null ? "" : Request[ @"viewType" ];
            string preFilter = Request[ @"preFilter" ] == null ? "" : Request[ @"preFilter" ];
            string desc = Request[ @"description" ] == null ? "" : Request[ @"description" ];
            string guidReference = Request[ @"guidReference" ] == null ? "" : Request[ @"guidReference" ];
            // Unlike the other parameters, these two have non-empty defaults: "1" for
            // enableRemoveAsoc and "100100" for enableTabs. These defaults are passed on whenever
            // the caller omits them.
            string enableRemoveAsoc = Request[ @"enableRemoveAsoc" ] == null ? "1" : Request[ @"enableRemoveAsoc" ];
            string enableTabs = Request[ @"enableTabs" ] == null ? "100100" : Request[ @"enableTabs" ];
            string f1 = Request[ @"f1" ] == null ? "" : Request[ @"f1" ];
            string f2 = Request[ @"f2" ] == null ? "" : Request[ @"f2" ];
            string f3 = Request[ @"f3" ] == null ? "" : Request[ @"f3" ];
            string f4 = Request[ @"f4" ] == null ? "" : Request[ @"f4" ];
            string f5 = Request[ @"f5" ] == null ? "" : Request[ @"f5" ];
            string f6 = Request[ @"f6" ] == null ? "" : Request[ @"f6" ];
            string f7 = Request[ @"f7" ] == null ? "" : Request[ @"f7" ];

            string guidSession = Request[ @"guidSession" ] == null ? "" : Request[ @"guidSession" ];
            if ( !string.IsNullOrEmpty( guidSession ) ) {
                try {
                    //Creacion y Obtencion de la sesión del aplicativo
                    SaciEntities.Sessions.Etc.ObSession session = new SaciEntities.Sessions.Etc.ObSession();
                    ISessionServices sessionServicesClient = new SessionServicesClient();
                    SaciEntities.Sessions.Session sSession = new SaciEntities.Sessions.Session { guid = guidSession };
                    // Any failure from the service call or the conversion lands in the catch below
                    // and sends the user to the session error page.
                    session = sessionServicesClient.GetValueObSession( sSession, "ObSession" );
                    // This must be stored before ValidCompany runs, because ValidCompany reads
                    // Session["ObSession"] and would otherwise see an old session or none at all.
                    Session[ "ObSession" ] = session;
                    if ( !Security.ValidCompany() ) {

                        // With no src the frame stays empty, so the custom view cannot open
                        // without a company.
                        frmVisor.Attributes.Remove( "src" );
                        ClientScript.RegisterStartupScript( GetType(), "script", "<script type=\"text/javascript\">  SACI.ShowAlert('Usted no tiene una empresa seleccionada dentro de la Aplicación. Es necesario contar con una empresa seleccionada para utilizar esta funcionalidad.', 'Ocurrió un problema');  </script>" );
                        ClientScript.RegisterStartupScript( GetType(), "script", "<script type=\"text/javascript\">  alert('Ocurrió un problema');  </script>" );
                    }
                    else {                 
                      // Each value is encoded so that characters such as & or = in a value cannot
                      // split the query string. For example, a description of "a&b" becomes
                      // "a%26b".
                      frmVisor.Attributes.Add( "src", string.Format( iFrame, HttpUtility.UrlEncode( type ), HttpUtility.UrlEncode( view ), HttpUtility.UrlEncode( preFilter ), HttpUtility.UrlEncode( desc ), HttpUtility.UrlEncode( guidReference ), HttpUtility.UrlEncode( enableRemoveAsoc ), HttpUtility.UrlEncode( enableTabs ), HttpUtility.UrlEncode( f1 ), HttpUtility.UrlEncode( f2 ), HttpUtility.UrlEncode( f3 ), HttpUtility.UrlEncode( f4 ), HttpUtility.UrlEncode( f5 ), HttpUtility.UrlEncode( f6 ), HttpUtility.UrlEncode( f7 ) ) );
                    }
                }
                catch ( Exception ex ) {
                    Response.Redirect( "~/sessionError.html" );
                }

            }
            else if ( Session[ "ObSession" ] != null ) {
                //Se recupera la sesión del aplicativo
                SaciEntities.Sessions.Etc.ObSession session = (SaciEntities.Sessions.Etc.ObSession)Session[ "ObSession" ];
                // ValidCompany reloads the session from the service using the stored session's
                // Guid and writes the refreshed copy back, so this check also refreshes the cached
                // session.
                if ( !Security.ValidCompany() ) {

                    frmVisor.Attributes.Remove( "src" );
                    StringBuilder script = new StringBuilder();
                    script.Append( "<script type=\"text/javascript\">" );
                    // The alert is wrapped in a 1000 ms setTimeout, so it appears one second after
                    // the page starts up.
                    script.Append( "setTimeout(function() { " );
                    script.Append( "SACI.ShowAlert('Usted no tiene una empresa seleccionada dentro de la Aplicación. Es necesario contar con una empresa seleccionada para utilizar esta funcionalidad.', 'Ocurrió un problema');" );
                    script.Append( "} , 1000);" );
                    script.Append( "</script>" );
                    ClientScript.RegisterStartupScript( GetType(), "script", script.ToString() );
                }
                else {
                    frmVisor.Attributes.Add( "src", string.Format( iFrame, HttpUtility.UrlEncode( type ), HttpUtility.UrlEncode( view ), HttpUtility.UrlEncode( preFilter ), HttpUtility.UrlEncode( desc ), HttpUtility.UrlEncode( guidReference ), HttpUtility.UrlEncode( enableRemoveAsoc ), HttpUtility.UrlEncode( enableTabs ), HttpUtility.UrlEncode( f1 ), HttpUtility.UrlEncode( f2 ), HttpUtility.UrlEncode( f3 ), HttpUtility.UrlEncode( f4 ), HttpUtility.UrlEncode( f5 ), HttpUtility.UrlEncode( f6 ), HttpUtility.UrlEncode( f7 ) ) );
                }
            }
            else {
                //Redirige al login
                Response.Redirect( "~/sessionError.html" );
            }

          
          
        }
    }
}
