/*
 * Menu entry data: a title, a URL or JavaScript function, an active flag, CSS classes, and SubMenu
 * entries of the same type.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ext.Net;

namespace HttpDefault.App_Code
{
    public class TopMenu
    {
        public string Title { get; set; }
        public string Url { get; set; }
        public string JSFunction { get; set; }
        public bool IsActive { get; set; }
        public string ExtraCls { get; set; }
        public string IconCls { get; set; }
        public List<TopMenu> SubMenu { get; set; }
    }
}
