// Stands in for Ext.NET 1.x (Ext.Net.dll), the ASP.NET control library of the web pages (034_HttpDefault); no
// package registry serves it. The controls keep the members the pages call and render plain HTML: fields are
// inputs posted back under their UniqueID, containers are <div>s around their children, a hidden control
// renders with display:none. ResourceManager.cs answers the pages' direct methods, direct events and store
// reads with JSON.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Ext.Net
{
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class Component : WebControl
    {
        public Component() : base(HtmlTextWriterTag.Div) { }

        public bool Hidden { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }

        /// <summary>The control's client-side name, which the direct requests' answers refer to.</summary>
        protected string Cmp
        {
            get { return "Ext.getCmp('" + ClientID + "')"; }
        }

        public void Show()
        {
            Hidden = false;
            ExtNet.AddScript(Cmp + ".show();");
        }

        public void Hide()
        {
            Hidden = true;
            ExtNet.AddScript(Cmp + ".hide();");
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (Hidden)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            }
            if (!Enabled)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            }
            writer.AddAttribute("class", "x-" + GetType().Name.ToLowerInvariant());
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(Title))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.H3);
                writer.WriteEncodedText(Title);
                writer.RenderEndTag();
            }
            if (!string.IsNullOrEmpty(Text))
            {
                writer.WriteEncodedText(Text);
            }
            base.RenderContents(writer);
        }

        public bool Disabled
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        /// <summary>Runs the control's direct event handlers (see ResourceManager).</summary>
        internal virtual void RaiseDirectEvent(DirectEventArgs e) { }
    }

    /// <summary>An input whose value comes back with the form under its UniqueID.</summary>
    public class Field : Component, IPostBackDataHandler
    {
        public string FieldLabel { get; set; }
        public string EmptyText { get; set; }
        public bool Editable { get; set; } = true;
        public virtual object Value { get; set; }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            SetPosted(postCollection[postDataKey]);
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected virtual void SetPosted(string posted)
        {
            Value = posted;
        }

        protected virtual string InputType
        {
            get { return "text"; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(FieldLabel))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_input");
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.WriteEncodedText(FieldLabel);
                writer.RenderEndTag();
            }
            RenderInput(writer);
        }

        protected virtual void RenderInput(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_input");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Convert.ToString(Value));
            if (!string.IsNullOrEmpty(EmptyText))
            {
                writer.AddAttribute("placeholder", EmptyText);
            }
            if (!Editable)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    public class TextField : Field
    {
        public new string Text
        {
            get { return Convert.ToString(Value); }
            set { Value = value; }
        }
    }

    public class DisplayField : Component { }

    public class Label : Component { }

    public class DateField : Field
    {
        public DateField()
        {
            Format = "dd/MM/yyyy";
        }

        /// <summary>
        /// Format is stored but never applied: the posted value goes through DateTime.TryParse and
        /// the input shows yyyy-MM-dd, unlike Ext.NET, where Format sets how the date is shown and
        /// parsed.
        /// </summary>
        public string Format { get; set; }

        protected override string InputType
        {
            get { return "date"; }
        }

        protected override void SetPosted(string posted)
        {
            DateTime date;
            Value = DateTime.TryParse(posted, out date) ? (object)date : null;
        }

        protected override void RenderInput(HtmlTextWriter writer)
        {
            object shown = Value;
            if (Value is DateTime)
            {
                Value = ((DateTime)Value).ToString("yyyy-MM-dd");
            }
            base.RenderInput(writer);
            Value = shown;
        }
    }

    public class Checkbox : Field
    {
        public bool Checked
        {
            get { return Value is bool && (bool)Value; }
            set { Value = value; }
        }

        protected override string InputType
        {
            get { return "checkbox"; }
        }

        protected override void SetPosted(string posted)
        {
            Checked = posted == "on" || posted == "true";
        }

        protected override void RenderInput(HtmlTextWriter writer)
        {
            if (Checked)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            }
            object shown = Value;
            Value = "on";
            base.RenderInput(writer);
            Value = shown;
        }
    }

    public class ListItem
    {
        public ListItem() { }

        public ListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A list: its Items, then the first column of each row its Store (StoreID) was bound to.</summary>
    public class ComboBox : Field
    {
        private readonly ListItem selected = new ListItem();
        private readonly List<ListItem> items = new List<ListItem>();

        public string StoreID { get; set; }

        public List<ListItem> Items
        {
            get { return items; }
        }

        public ListItem SelectedItem
        {
            get { return selected; }
        }

        public override object Value
        {
            get { return selected.Value; }
            set { selected.Value = Convert.ToString(value); }
        }

        protected override void RenderInput(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_input");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            IEnumerable<ListItem> options = items;
            Store store = string.IsNullOrEmpty(StoreID) ? null : ExtNet.Find(NamingContainer, StoreID) as Store;
            if (store != null && store.DataSource is System.Collections.IEnumerable)
            {
                // Each store row gives its first column as both text and value, unlike Ext.NET,
                // where the ComboBox picks them from the record by DisplayField and ValueField.
                options = options.Concat(((System.Collections.IEnumerable)store.DataSource).Cast<object>()
                    .Select(row => row is object[] ? Convert.ToString(((object[])row)[0]) : Convert.ToString(row))
                    .Select(text => new ListItem(text, text)));
            }
            foreach (ListItem item in options)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Value ?? item.Text);
                if ((item.Value ?? item.Text) == selected.Value)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(item.Text ?? item.Value ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    public class Button : Component
    {
        /// <summary>The Click direct event (markup: OnDirectClick).</summary>
        public event ComponentDirectEvent.DirectEventHandler DirectClick;

        internal override void RaiseDirectEvent(DirectEventArgs e)
        {
            DirectClick?.Invoke(this, e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (DirectClick != null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "Ext.net.DirectEvent('" + UniqueID + "');");
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Button; }
        }
    }

    public class LinkButton : Button
    {
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.A; }
        }
    }

    public class MenuItem : Button { }

    public class Panel : Component
    {
        public void Reload()
        {
            ExtNet.AddScript(Cmp + ".reload();");
        }

        public void DoLayout()
        {
            ExtNet.AddScript(Cmp + ".doLayout();");
        }
    }

    public class Window : Panel { }
    public class FormPanel : Panel { }
    public class Viewport : Panel { }
    public class Toolbar : Panel { }
    public class PagingToolbar : Toolbar { }
    public class ToolbarSpacer : Component { }
    public class Menu : Panel { }
    public class CompositeField : Panel { }
    public class TableLayout : Panel { }
    public class ToolTip : Component { }
    public class KeyMap : Component { }
    public class GridView : Component { }

    public class TabPanel : Panel
    {
        public Panel ActiveTab { get; set; }
    }
}
