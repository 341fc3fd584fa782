/*
 * Sets up the web session for a viewer page from a session guid passed in the request, or falls
 * back to the normal login and company checks. With a guid and an already valid login, it only
 * checks that the guid's application is Fiscal. Otherwise it authorizes the guid, loads or
 * rebuilds the ObSession from the session service, fills Company and Rfc from the digital storage
 * index, and stores the object both in the service and in Session. A non-Fiscal application is
 * sent to HomeAdd.aspx.
 */
#region

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using HttpDefault.App_Code;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo;
using TorvoTo.DigitalStorageServices;

#endregion

namespace HttpDefault
{
namespace App
{

    public partial class AddViewer : Page
    {
        /// <summary>
        /// Set only on the guid path, between the lookup and the save.
        /// </summary>
        private ObSession obSession;

        protected void Page_Load(object sender, EventArgs e)
        {
            string guidSession = Request["guidSession"] == null ? "" : Request["guidSession"];
            if (!string.IsNullOrEmpty(guidSession))
                try
                {
                    TorvoTo.SessionsServices.ISessionServices srvSession = new TorvoTo.SessionsServices.SessionServicesClient();
                    SaciEntities.Sessions.Session sessionInSaci;
                    // An existing ObSession with a valid login is reused; the guid is looked up
                    // only to check its application type.
                    if (Session["ObSession"] != null && Security.ValidLogin())
                    {
                        sessionInSaci = srvSession.GetSession(new Session {guid = guidSession});
                        if (sessionInSaci.aplication.type != SaciEntities.Sessions.Type.Fiscal)
                        {
                            Response.Redirect("HomeAdd.aspx");
                        }
                        return;
                    }

                    TorvoTo.SecurityService.SecurityServicesClient srvSecurity = new TorvoTo.SecurityService.SecurityServicesClient();
                    try
                    {
                        srvSecurity.Authorize(guidSession, new Guid("00000000-0000-0000-0000-000000000000"));
                    }
                    catch
                    {
                        // A guid that fails Authorize ends on the logout page.
                        Response.Redirect("Logout.aspx" + "?error_message=Su sesion ha caducado.");
                    }
                    obSession = new ObSession();
                    sessionInSaci = srvSession.GetSession(new Session {guid = guidSession});
                    try
                    {
                        // If reading the stored ObSession throws, a new one is built from the
                        // session's user name with an empty ControlTagSaci and the request guid.
                        obSession = srvSession.GetValueObSession(new Session {guid = guidSession}, "ObSession");
                    }
                    catch
                    {
                        obSession = new ObSession
                        {
                            User = sessionInSaci.user.name,
                            ControlTagSaci = new ControlTagSaci()
                        };
                        obSession.Guid = guidSession;
                    }

                    DigitalStorageClient service = new DigitalStorageClient();
                    // The index is found by ControlTagSaci.GuidDSL; when it has a name and a first
                    // security member with a member, that member's first two tags become Company
                    // and Rfc.
                    Index index = service.GetIndexInfo(obSession.ControlTagSaci.GuidDSL);
                    if (index!=null && !String.IsNullOrEmpty(index.name) && index.securityMembers.Length>0 )
                    if(index.securityMembers[0].member!=null){
                        obSession.Company = index.securityMembers[0].member.MemberTags[0].text;
                        obSession.ControlTagSaci.Rfc = index.securityMembers[0].member.MemberTags[1].text;
                    }
                    // Saved to the session service first, then to the local Session.
                    srvSession.SetValueObSession(sessionInSaci, "ObSession", obSession);
                    Session["ObSession"] = obSession;

                    if (sessionInSaci.aplication.type != SaciEntities.Sessions.Type.Fiscal)
                    {
                        Response.Redirect("HomeAdd.aspx");
                    }
                    return;
                }
                catch
                {
                }

            // Reached without a guid, or when the guid path fails before returning.
            if (!Security.ValidLogin())
            {
                Response.Redirect("Logout.aspx" + "?error_message=Su sesion ha caducado.");
            }

            if (!Security.ValidCompany())
            {
                // Without a company, the viewer frame loses its src so it loads nothing while the
                // company chooser is open.
                frmVisor.Attributes.Remove("src");
                ClientScript.RegisterStartupScript(GetType(), "script",
                    "<script type=\"text/javascript\">SACI.Site.OpenCompany(true, 'Seleccionar Empresa',true);</script>");
            }
        }
    }
}
}
