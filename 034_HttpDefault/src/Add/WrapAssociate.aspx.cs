/*
 * Hosts a form, an Ext.Net resource manager and a windowAssociate_Received control; its load
 * handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace HttpDefault.Add
{
    public partial class WrapAssociate : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
