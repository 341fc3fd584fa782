/*
 * Master page code-behind; Page_Load tests IsPostBack but runs nothing in either case, so the
 * class adds no behavior beyond MasterPage and its designer fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TorvoTo.SessionsServices;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;

namespace HttpDefault.App
{
    public partial class Site : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {

            }
        }
    }
}
