/*
 * Home page of the addenda viewer; it can also start a session from a guidSession in the request.
 * When that guid is given and no valid ObSession exists, the page authorizes the guid and loads or
 * builds an ObSession. It fills the company and Rfc from the matching digital storage index, then
 * stores the ObSession both on the session service and in the ASP.NET session. Next it hides the
 * load and configuration menus for WebServices sessions. Last, it redirects to Logout if the login
 * is still not valid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HttpDefault.App_Code;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.DigitalStorageServices;
using TorvoTo.ConfigurationServices;


namespace HttpDefault.App
{
    public partial class HomeAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string guidSession = Request["guidSession"] == null ? "" : Request["guidSession"];
            var sessionsServices = new SessionServicesClient();
            if (!string.IsNullOrEmpty(guidSession))
            {
                // Any failure while rebuilding the session is swallowed, and the final login check
                // decides whether the user stays.
                try
                {
                    // An ObSession that exists and is valid is kept as is; the guid only rebuilds
                    // the session when it is missing or invalid.
                    if (Session["ObSession"] == null || !Security.ValidLogin())
                    {
                        ISecurityServices ws = new SecurityServicesClient();
                        try
                        {
                            ws.Authorize(guidSession, new Guid("00000000-0000-0000-0000-000000000000"));
                        }
                        catch
                        {
                            // A guid that fails authorization sends the user to Logout.
                            Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado.");
                        }
                        ObSession obSession = new ObSession();
                        SaciEntities.Sessions.Session serviceActive = sessionsServices.GetSession(new SaciEntities.Sessions.Session() { guid = guidSession });
                        try
                        {
                            // A stored ObSession is used if one can be read. Otherwise a new one
                            // is built from the session's user name, an empty ControlTagSaci and
                            // the guid.
                            obSession = sessionsServices.GetValueObSession(new SaciEntities.Sessions.Session() { guid = guidSession }, "ObSession");
                        }
                        catch
                        {
                            obSession = new ObSession { User = serviceActive.user.name, ControlTagSaci = new ControlTagSaci() };
                            obSession.Guid = guidSession;
                        }

                        IDigitalStorage digitalStorageServices = new DigitalStorageClient();
                        IndexInfo indexesInfo = digitalStorageServices.GetIndexInfosNumber(false);
                        // Finds the index whose name equals the ObSession's GuidDSL among all the
                        // index infos.
                        var searchIndex = from p in indexesInfo.ListIndexDirectory where p.name == obSession.ControlTagSaci.GuidDSL select p;
                        Index index = searchIndex.FirstOrDefault();
                        // Company and Rfc come from the first and second member tags of the first
                        // security member. With no matching index, or one without members, they
                        // stay as loaded.
                        if (index != null && !string.IsNullOrEmpty(index.name) && index.securityMembers.Length > 0)
                        {
                            obSession.Company = index.securityMembers[0].member.MemberTags[0].text;
                            obSession.ControlTagSaci.Rfc = index.securityMembers[0].member.MemberTags[1].text;
                        }
                        // Writes the ObSession back to the session service, so later reads of this
                        // guid through the service return the updated object.
                        sessionsServices.SetValueObSession(serviceActive, "ObSession", obSession);
                        Session["ObSession"] = obSession;
                    }
                }
                catch { }

            }
            var currentSession = (ObSession)Session["ObSession"];
            // A default session with an empty Aplication is used if currentSession is null or
            // GetSession throws, so the type check below still has an object to read.
            var serviceCurrent = new SaciEntities.Sessions.Session() { aplication = new SaciEntities.Sessions.Aplication() };
            try
            {
                serviceCurrent = sessionsServices.GetSession(new SaciEntities.Sessions.Session() { guid = currentSession.Guid });
            }
            catch { }
            // Only WebServices sessions lose the MnuCarga and MnuConfig items.
            if (serviceCurrent.aplication.type == SaciEntities.Sessions.Type.WebServices)
            {
                MnuCarga.Visible = false;
                MnuConfig.Visible = false;
            }

            // The login check comes last, so a session rebuilt from guidSession above can pass it.
            if (!Security.ValidLogin())
            {
                Response.Redirect("Logout.aspx?error_message=Su sesion ha caducado.");
            }
        }
    }
}
