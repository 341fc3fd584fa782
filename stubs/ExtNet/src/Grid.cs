// Part of the Ext.NET 1.x stand-in (see Controls.cs): the grid, its store and its row selection.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.UI;

namespace Ext.Net
{
    public class SelectedRow
    {
        public SelectedRow() { }

        public SelectedRow(int rowIndex)
        {
            RowIndex = rowIndex;
        }

        public string RecordID { get; set; }
        public int RowIndex { get; set; }
    }

    /// <summary>
    /// The rows selected in the browser, posted back under the model's UniqueID as JSON
    /// ([{"RecordID":"..","RowIndex":0}, ...]).
    /// </summary>
    public class RowSelectionModel : Component, IPostBackDataHandler
    {
        private List<SelectedRow> selectedRows = new List<SelectedRow>();

        public List<SelectedRow> SelectedRows
        {
            get { return selectedRows; }
        }

        /// <summary>The single selected row, where the page sets or reads one.</summary>
        public SelectedRow SelectedRow { get; set; }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            selectedRows = string.IsNullOrEmpty(posted) ? new List<SelectedRow>() : JSON.Deserialize<List<SelectedRow>>(posted);
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    public class SelectionModelCollection
    {
        private readonly GridPanel grid;

        internal SelectionModelCollection(GridPanel grid)
        {
            this.grid = grid;
        }

        /// <summary>The grid's first selection model (a child control).</summary>
        public Component Primary
        {
            get { return grid.Controls.OfType<RowSelectionModel>().FirstOrDefault(); }
        }
    }

    /// <summary>A grid over the store named by StoreID; its rows are the store's.</summary>
    public class GridPanel : Panel
    {
        public string StoreID { get; set; }

        public SelectionModelCollection SelectionModel
        {
            get { return new SelectionModelCollection(this); }
        }

        public Store GetStore()
        {
            return ExtNet.Find(NamingContainer, StoreID) as Store;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            Store store = GetStore();
            if (store != null)
            {
                writer.AddAttribute("data-store", store.ClientID);
            }
        }
    }
}
