// Part of the Ext.NET 1.x stand-in (see Controls.cs): the data store of a grid or list and its read request.
using System;
using System.Collections.Specialized;
using System.Web.UI;

namespace Ext.Net
{
    public enum SortDirection
    {
        Default, ASC, DESC
    }

    /// <summary>Named values sent by the page with a direct request.</summary>
    public class ParameterCollection
    {
        private readonly NameValueCollection values;

        public ParameterCollection(NameValueCollection values)
        {
            this.values = values ?? new NameValueCollection();
        }

        public string this[string name]
        {
            get { return values[name]; }
        }
    }

    public class StoreRefreshDataEventArgs : EventArgs
    {
        public StoreRefreshDataEventArgs(int start, int limit, string sort, SortDirection dir, ParameterCollection parameters)
        {
            Start = start;
            Limit = limit;
            Sort = sort;
            Dir = dir;
            Parameters = parameters;
        }

        public int Start { get; private set; }
        public int Limit { get; private set; }
        public string Sort { get; private set; }
        public SortDirection Dir { get; private set; }
        public ParameterCollection Parameters { get; private set; }

        /// <summary>Number of rows the whole query has, set by the handler for paging.</summary>
        public int Total { get; set; }
    }

    /// <summary>
    /// Rows for a grid or list. DataBind takes its DataSource; a read request (see ResourceManager) raises
    /// RefreshData and answers the bound rows and the total as JSON.
    /// </summary>
    public class Store : Component
    {
        public delegate void AjaxRefreshDataEventHandler(object sender, StoreRefreshDataEventArgs e);

        /// <summary>Markup: OnRefreshData.</summary>
        public event AjaxRefreshDataEventHandler RefreshData;

        public object DataSource { get; set; }

        /// <summary>The rows last bound, as JSON.</summary>
        public string Data { get; private set; }

        public override void DataBind()
        {
            Data = JSON.Serialize(DataSource);
        }

        internal string Read(StoreRefreshDataEventArgs e)
        {
            RefreshData?.Invoke(this, e);
            return "{\"data\":" + (Data ?? "[]") + ",\"total\":" + e.Total + "}";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "application/json");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Script);
            writer.Write((Data ?? "[]").Replace("</", "<\\/"));
            writer.RenderEndTag();
        }
    }
}
