// Part of the Ext.NET 1.x stand-in (see Controls.cs). The page's ResourceManager renders a small client script
// and answers the page's direct requests, posted back to the page with the field __ExtDirect:
//   method: __ExtTarget "Method" or "UserControlID.Method" of a [DirectMethod], __ExtArgs its arguments
//           (JSON array)                                   -> {"result":...,"script":"..."}
//   event:  __ExtTarget the UniqueID of a Button/MenuItem, __ExtParams its extra parameters (JSON object)
//                                                          -> {"script":"..."}
//   store:  __ExtTarget the UniqueID of a Store, start, limit, sort, dir and __ExtParams
//                                                          -> {"data":[...],"total":n,"script":"..."}
// A handler that throws answers {"success":false,"errorMessage":"..."}.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI;
using Newtonsoft.Json.Linq;

namespace Ext.Net
{
    public class ResourceManager : Component
    {
        /// <summary>
        /// Unlike Ext JS, Ext.getCmp here wraps the DOM element with that id, or an object holding
        /// only an empty style when there is none, instead of returning the registered component or
        /// undefined. Ext.Msg.show is a blocking alert of title and msg that ignores the buttons
        /// and the fn callback. Ext.Msg.confirm calls its third or fourth argument with no
        /// arguments, whereas Ext JS passes 'yes' or 'no' to one callback and takes the scope as
        /// the fourth argument.
        /// </summary>
        private const string CLIENT = @"
var Ext = window.Ext || {};
Ext.getCmp = function (id) { var el = document.getElementById(id) || { style: {} };
  return { show: function () { el.style.display = ''; }, hide: function () { el.style.display = 'none'; },
    reload: function () { location.reload(); }, doLayout: function () { } }; };
Ext.unmask = function () { };
Ext.Msg = { show: function (c) { alert((c.title ? c.title + ': ' : '') + c.msg); },
  confirm: function (t, m, yes, no) { (confirm(m) ? yes : no)(); } };
Ext.net = { DirectMethods: {},
  request: function (fields, done) {
    var data = new FormData(document.forms[0]); data.append('__EVENTTARGET', '');
    for (var k in fields) { data.append(k, fields[k]); }
    var x = new XMLHttpRequest(); x.open('POST', location.href);
    x.onload = function () { var r = JSON.parse(x.responseText); if (r.script) { new Function(r.script)(); }
      if (r.success === false) { alert(r.errorMessage); } else if (done) { done(r); } };
    x.send(data); },
  DirectEvent: function (id, params) { Ext.net.request({ __ExtDirect: 'event', __ExtTarget: id, __ExtParams: JSON.stringify(params || {}) }); },
  method: function (name) { return function () { var a = Array.prototype.slice.call(arguments), done = typeof a[a.length - 1] == 'object' ? a.pop().success : null;
    Ext.net.request({ __ExtDirect: 'method', __ExtTarget: name, __ExtArgs: JSON.stringify(a) }, function (r) { if (done) { done(r.result); } }); }; } };
";

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.LoadComplete += Answer;
        }

        /// <summary>The owners of direct methods: the page (by "") and its user controls (by ID).</summary>
        private IEnumerable<KeyValuePair<string, Control>> Owners()
        {
            yield return new KeyValuePair<string, Control>("", Page);
            foreach (UserControl control in Descendants(Page).OfType<UserControl>())
            {
                yield return new KeyValuePair<string, Control>(control.ID + ".", control);
            }
        }

        private static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control below in Descendants(child))
                {
                    yield return below;
                }
            }
        }

        private static IEnumerable<MethodInfo> DirectMethods(Control owner)
        {
            return owner.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(m => m.IsDefined(typeof(DirectMethodAttribute), true));
        }

        private void Answer(object sender, EventArgs e)
        {
            NameValueCollection form = Page.Request.Form;
            string kind = form["__ExtDirect"];
            if (string.IsNullOrEmpty(kind))
            {
                return;
            }
            string target = form["__ExtTarget"] ?? "";
            NameValueCollection parameters = new NameValueCollection();
            if (!string.IsNullOrEmpty(form["__ExtParams"]))
            {
                foreach (JProperty value in JObject.Parse(form["__ExtParams"]).Properties())
                {
                    parameters[value.Name] = value.Value.Type == JTokenType.String ? (string)value.Value : value.Value.ToString(Newtonsoft.Json.Formatting.None);
                }
            }
            string answer;
            try
            {
                if (kind == "method")
                {
                    answer = "{\"result\":" + JSON.Serialize(Invoke(target, form["__ExtArgs"])) + ",";
                }
                else if (kind == "event")
                {
                    Component component = Page.FindControl(target) as Component;
                    if (component == null)
                    {
                        throw new ArgumentException("No component " + target);
                    }
                    component.RaiseDirectEvent(new DirectEventArgs(new ParameterCollection(parameters)));
                    answer = "{";
                }
                else
                {
                    Store store = Page.FindControl(target) as Store;
                    if (store == null)
                    {
                        throw new ArgumentException("No store " + target);
                    }
                    int start, limit;
                    int.TryParse(form["start"], out start);
                    int.TryParse(form["limit"], out limit);
                    SortDirection dir;
                    Enum.TryParse(form["dir"], true, out dir);
                    string read = store.Read(new StoreRefreshDataEventArgs(start, limit, form["sort"], dir, new ParameterCollection(parameters)));
                    answer = read.Substring(0, read.Length - 1) + ",";
                }
                answer += "\"script\":" + JSON.Serialize(ExtNet.TakeScripts()) + "}";
            }
            catch (Exception error)
            {
                Exception cause = error is TargetInvocationException ? error.InnerException : error;
                answer = JSON.Serialize(new { success = false, errorMessage = cause.Message });
            }
            Page.Response.Clear();
            Page.Response.ContentType = "application/json";
            Page.Response.Write(answer);
            Page.Response.End();
        }

        private object Invoke(string target, string arguments)
        {
            foreach (KeyValuePair<string, Control> owner in Owners())
            {
                if (!target.StartsWith(owner.Key) || target.IndexOf('.', owner.Key.Length) >= 0)
                {
                    continue;
                }
                MethodInfo method = DirectMethods(owner.Value).FirstOrDefault(m => m.Name == target.Substring(owner.Key.Length));
                if (method != null)
                {
                    JArray values = string.IsNullOrEmpty(arguments) ? new JArray() : JArray.Parse(arguments);
                    object[] args = method.GetParameters()
                        .Select((p, i) => i < values.Count ? values[i].ToObject(p.ParameterType) : (p.HasDefaultValue ? p.DefaultValue : null))
                        .ToArray();
                    return method.Invoke(method.IsStatic ? null : owner.Value, args);
                }
            }
            throw new MissingMethodException("No direct method " + target);
        }

        /// <summary>
        /// Writes only the script above plus the direct-method bindings, whereas Ext.NET's
        /// ResourceManager also emits the Ext JS and Ext.NET script and style resources.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            StringBuilder script = new StringBuilder(CLIENT);
            foreach (KeyValuePair<string, Control> owner in Owners())
            {
                if (owner.Key.Length > 0)
                {
                    script.Append("Ext.net.DirectMethods." + owner.Key.TrimEnd('.') + " = {};\n");
                }
                foreach (MethodInfo method in DirectMethods(owner.Value))
                {
                    script.Append("Ext.net.DirectMethods." + owner.Key + method.Name + " = Ext.net.method('" + owner.Key + method.Name + "');\n");
                }
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
            writer.RenderBeginTag(HtmlTextWriterTag.Script);
            writer.Write(script.ToString());
            writer.RenderEndTag();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Scripts queued while the page loaded run once it has rendered.
            string queued = ExtNet.TakeScripts();
            if (queued.Length > 0)
            {
                Page.ClientScript.RegisterStartupScript(typeof(ResourceManager), "queued", queued, true);
            }
        }
    }
}
