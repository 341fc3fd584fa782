// Part of the Ext.NET 1.x stand-in (see Controls.cs): the static helpers the pages call (ExtNet/X, its message
// box and mask, JSON) and the attribute and arguments of direct methods and events. Scripts queued while a
// request runs go back with a direct request's answer, or at the end of a page that renders.
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;

namespace Ext.Net
{
    [AttributeUsage(AttributeTargets.Method)]
    public class DirectMethodAttribute : Attribute
    {
        public int Timeout { get; set; }
    }

    public class DirectEventArgs : EventArgs
    {
        public DirectEventArgs(ParameterCollection extraParams)
        {
            ExtraParams = extraParams;
        }

        public ParameterCollection ExtraParams { get; private set; }
    }

    public static class ComponentDirectEvent
    {
        public delegate void DirectEventHandler(object sender, DirectEventArgs e);
    }

    /// <summary>JSON as the pages write and read it (Json.NET does the work).</summary>
    public static class JSON
    {
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public class MessageBoxButtonConfig
    {
        public string Handler { get; set; }
        public string Text { get; set; }
    }

    public class MessageBoxButtonsConfig
    {
        public MessageBoxButtonConfig Yes { get; set; }
        public MessageBoxButtonConfig No { get; set; }
    }

    public class MessageBoxConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public MessageBox.Button Buttons { get; set; }
        public MessageBox.Icon Icon { get; set; }
        public int Width { get; set; }
    }

    public class MessageBox
    {
        public enum Button { OK, OKCANCEL, YESNO, YESNOCANCEL }
        public enum Icon { NONE, ERROR, INFO, QUESTION, WARNING }

        private string pending;

        public MessageBox Show(MessageBoxConfig config)
        {
            // Only title, message, buttons and icon are sent; the config's Width is dropped here,
            // while Ext.NET passes it on to the message box as well.
            ExtNet.AddScript("Ext.Msg.show(" + JSON.Serialize(new
            {
                title = config.Title,
                msg = config.Message,
                buttons = config.Buttons.ToString(),
                icon = config.Icon.ToString()
            }) + ");");
            return this;
        }

        public MessageBox Confirm(string title, string message, MessageBoxButtonsConfig buttons)
        {
            return new MessageBox
            {
                pending = "Ext.Msg.confirm(" + JSON.Serialize(title) + "," + JSON.Serialize(message) + ",function(){"
                    + (buttons.Yes != null ? buttons.Yes.Handler : "") + "},function(){"
                    + (buttons.No != null ? buttons.No.Handler : "") + "});"
            };
        }

        public void Show()
        {
            if (pending != null)
            {
                ExtNet.AddScript(pending);
            }
        }
    }

    public static class ExtNet
    {
        private const string SCRIPTS = "Ext.Net.Scripts";

        public static MessageBox Msg
        {
            get { return new MessageBox(); }
        }

        public static class Mask
        {
            public static void Hide()
            {
                AddScript("Ext.unmask();");
            }
        }

        public static void AddScript(string script)
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return;
            }
            StringBuilder scripts = context.Items[SCRIPTS] as StringBuilder;
            if (scripts == null)
            {
                context.Items[SCRIPTS] = scripts = new StringBuilder();
            }
            scripts.Append(script);
        }

        /// <summary>The scripts queued during this request, removed from the queue.</summary>
        internal static string TakeScripts()
        {
            StringBuilder scripts = HttpContext.Current.Items[SCRIPTS] as StringBuilder;
            HttpContext.Current.Items.Remove(SCRIPTS);
            return scripts == null ? "" : scripts.ToString();
        }

        /// <summary>The control of this request's page with that ID.</summary>
        public static Component GetCmp(string id)
        {
            return Find(HttpContext.Current.Handler as Page, id) as Component;
        }

        /// <summary>A control by ID: in the naming container first, then anywhere below the page.</summary>
        internal static Control Find(Control container, string id)
        {
            if (container == null || string.IsNullOrEmpty(id))
            {
                return null;
            }
            Control found = container.FindControl(id);
            if (found != null)
            {
                return found;
            }
            return container.Page != null && container != container.Page ? Find(container.Page, id) : Below(container, id);
        }

        private static Control Below(Control root, string id)
        {
            foreach (Control child in root.Controls)
            {
                if (child.ID == id)
                {
                    return child;
                }
                Control found = Below(child, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
