/*
 * Drives a pop-up window that lets the user pick stored documents and attach them to, or detach
 * them from, a reference document through the DigitalStorageClient service. State is kept in the
 * ASP.NET Session between requests: Page_Load restores the user session object, the ActiveControls
 * for the current grid and the window data, and SetDetails writes them back. A caller runs
 * SetDetails first, which fills the window data, picks the grid and prefilter through
 * SetActiveControls and shows the window. The grid's refresh handler then builds a search query
 * from dates, column filters, prefilter and search term. The save and remove handlers change
 * references for the selected rows and raise reloadgrid so the hosting page can refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ext.Net;
using HttpDefault.App_Code;
using DSLCommon;
using DSLCommon.Add;
using TorvoTo.DigitalStorageServices;
using System.Text;
using System.Runtime.Serialization.Json;
using MetadataDocumentRefApplicationType = DSLCommon.MetadataDocumentRefApplicationType;
using ViewType = DSLCommon.Add.ViewType;
using PVResultHeader = TorvoTo.DigitalStorageServices.PVResultHeader;

namespace HttpDefault.Add
{
    public partial class windowAssociate_Received : System.Web.UI.UserControl
    {
        /// <summary>
        /// Grid, prefilter, view type, column filters and sort for the current search.
        /// SetActiveControls rebuilds it, and it is carried between requests under the DATA_ACTIVE
        /// session key, because control fields are lost after each request.
        /// </summary>
        public ActiveControls active;
        /// <summary>
        /// User session object taken from Session in Page_Load; its Guid is passed to the service
        /// calls.
        /// </summary>
        private SaciEntities.Sessions.Etc.ObSession obSession;
        /// <summary>
        /// Rows per page. RefreshData passes start plus this value as the end index, so a start of
        /// 50 asks for rows 50 to 75.
        /// </summary>
        private static int pageSize = 25;
        /// <summary>
        /// Window settings kept in Session under DATA_WINDOW_ASSOCIATE_RECEIVED. Being a struct, it
        /// stays at its default until Page_Load finds a stored copy, and changes to it reach the
        /// session only when it is stored again.
        /// </summary>
        public WindowAssociate_ReceivedData DataOfWindowAssociate_Received;
        private const string DATA_WINDOW_ASSOCIATE_RECEIVED = "DataOfWindowAssociate_Received";
        private const string DATA_ACTIVE = "windowAssociate_Received.active";
        /// <summary>
        /// Raised by ReloadGridParent after references are saved or removed, so the page hosting
        /// this control can refresh its own grid.
        /// </summary>
        public delegate void ReloadGridFromParent();
        public event ReloadGridFromParent reloadgrid;
        /// <summary>
        /// Runs on each request before the event handlers and restores the state they rely on.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Redirects to the session error page only when neither Session nor the field
                // holds a user session.
                if (Session["ObSession"] == null)
                {
                    if (obSession == null)
                    {
                        Response.Redirect("~/sessionError.html");
                    }
                }
                else
                {
                    obSession = ((SaciEntities.Sessions.Etc.ObSession)Session["ObSession"]);
                }
            }
            catch (Exception)
            {
            }
            // Cast from Session with no null check. active stays null until SetActiveControls has
            // stored one, and Show, SetDetails and RefreshData test for that.
            active = (ActiveControls)Session[DATA_ACTIVE];
            if (Session[DATA_WINDOW_ASSOCIATE_RECEIVED] != null)
            {
                DataOfWindowAssociate_Received = (WindowAssociate_ReceivedData)Session[DATA_WINDOW_ASSOCIATE_RECEIVED];
            }
        }

        /// <summary>
        /// Invokes reloadgrid without a null check, so the hosting page must subscribe before a
        /// save or remove reaches this call.
        /// </summary>
        protected void ReloadGridParent()
        {
            reloadgrid();
        }

        /// <summary>
        /// Presets the window for received documents with no description and no reference. With an
        /// empty reference, save and remove report that no reference document is selected.
        /// </summary>
        private void SetDefaultView()
        {
            SetDetails(MetadataDocumentRefApplicationType.Recibido, ViewType.DocsRecibidos, PreFilter.TablaRecibidos,
                "", "");
        }

        /// <summary>
        /// Entry point for opening the window: copies the arguments into the window data, binds the
        /// application type list, sets up the active grid and stores everything in Session. The
        /// order matters, because SetActiveControls must create active before the check that
        /// decides whether the window is shown.
        /// </summary>
        public void SetDetails(MetadataDocumentRefApplicationType app, ViewType view, PreFilter filter, string descrip, string reference)
        {
            DataOfWindowAssociate_Received.guidReference = reference;
            DataOfWindowAssociate_Received.description = descrip;
            DataOfWindowAssociate_Received.refApplicationType = app;
            // The localised label comes from the SiteResource global resource, keyed by the enum
            // name; a missing entry gives null.
            DataOfWindowAssociate_Received.namedRefApplicationType = (string)HttpContext.GetGlobalResourceObject("SiteResource", DataOfWindowAssociate_Received.refApplicationType.ToString());
            DataOfWindowAssociate_Received.viewType = view;
            DataOfWindowAssociate_Received.preFilter = filter;
            
            var Windowtitle = "Asociación";
            windowAssociate_Received_Window.Title = Windowtitle;
            windowAssociate_Received_txt_Description.FieldLabel = Windowtitle;

            // Each item is an object array of an enum name and its localised label, one per value
            // of MetadataDocumentRefApplicationType. The combo is then set to the enum name, so
            // SaveDetail can parse its value back by name.
            List<Object> eventos = new List<Object>();
            foreach (var name in Enum.GetNames(typeof(MetadataDocumentRefApplicationType)))
            {
                string resourceObject = (string)HttpContext.GetGlobalResourceObject("SiteResource",  name);
                eventos.Add(new object[] { name, resourceObject });
            }
            windowAssociate_Received_StoreAppType.DataSource = eventos;
            windowAssociate_Received_StoreAppType.DataBind();
            windowAssociate_Received_cmb_ApplicationType.SelectedItem.Value = DataOfWindowAssociate_Received.refApplicationType.ToString();
            windowAssociate_Received_txt_Description.Text = DataOfWindowAssociate_Received.description;
            SetActiveControls(DataOfWindowAssociate_Received.preFilter, DataOfWindowAssociate_Received.viewType, DataOfWindowAssociate_Received.guidReference);
            
            // Stored again after the field changes above, since the struct copy kept in Session
            // does not follow later edits to this member.
            Session[DATA_WINDOW_ASSOCIATE_RECEIVED] = DataOfWindowAssociate_Received;

            if (this.active != null)
            {
                windowAssociate_Received_Window.Reload();
                windowAssociate_Received_Window.Show();

            }
        }

        /// <summary>
        /// Queues the client script remoteLoad() in the Ext.NET response so the page reloads this
        /// control's grid.
        /// </summary>
        public void ReloadGridFromUc()
        {
            ExtNet.AddScript("remoteLoad();");
        }

        /// <summary>
        /// Fills the date range fields. With allDocuments false, the range runs from the first day
        /// of the previous month to the last day of the current one: in March that is 1 February to
        /// 31 March. In January, AddMonths(-1) also steps the year back, giving 1 December of the
        /// prior year. With true, the start is 1 January 1800 and the end is still the last day of
        /// the current month.
        /// </summary>
        void InitAdvancedFilters(bool allDocuments)
        {
            int year, month;
            year = DateTime.Now.Year;
            month = DateTime.Now.Month;
                       
            if (!allDocuments)
            {
                int prevMonth = DateTime.Now.AddMonths(-1).Month;
                int prevYear = DateTime.Now.AddMonths(-1).Year;
                int daysInMonth = DateTime.DaysInMonth(year, month);

                DateTime currentDate = new DateTime(year, month, daysInMonth);
                DateTime prevDate = new DateTime(prevYear, prevMonth, 1);
                
                windowAssociate_Received_dtFrom.Value = prevDate;
                windowAssociate_Received_dtTo.Value = currentDate;
            }
            else
            {                
                int days = DateTime.DaysInMonth(year, month);
                DateTime currentDate = new DateTime(year, month, days);

                DateTime date = new DateTime(1800, 1, 1);

                windowAssociate_Received_dtFrom.Value = date;
                windowAssociate_Received_dtTo.Value = currentDate;
            }
        }

        /// <summary>
        /// Shows the window only when active exists, either created in this request or restored
        /// from Session.
        /// </summary>
        public void Show()
        {
            if (this.active != null) this.windowAssociate_Received_Window.Show();
        }

        /// <summary>
        /// Store refresh handler for the active grid. It pages from e.Start, records the sort,
        /// builds the search query and loads the JSON result into the grid's store. Nothing happens
        /// while active is null, and any exception leaves the total at zero with the store
        /// unchanged.
        /// </summary>
        protected void windowAssociate_Received_grid_RefreshData(object sender, StoreRefreshDataEventArgs e)
        {
            if (this.active != null)
            {
                String columnFilter = e.Parameters["columnFilter"];

                // Column filter text from the client is turned into query terms with the
                // prefilter's help. The result is kept on active and also appended to the query
                // below.
                active.columnFilters = columnFilter.GetFilters(active.prefilter);

                // A negative start becomes 0, so the first page asks for 0 to 25.
                int start = e.Start < 0 ? 0 : e.Start;
                int end = start + pageSize;

                // Stored as the client sort field, a space and the lower-cased direction name.
                active.sortColumn = e.Sort + " " + e.Dir.ToString().ToLower();

                StringBuilder query = new StringBuilder();

                int totalRows = 0;

                try
                {
                    GridPanel grd_Active = (GridPanel)ExtNet.GetCmp(active.rgv.ID);
                    Store store = grd_Active.GetStore();

                    DigitalStorageClient ds = new DigitalStorageClient();
                    DateTime fromDate;
                    // A null or unparsable value leaves the date at DateTime.MinValue, because
                    // TryParse's result is not checked.
                    DateTime.TryParse(windowAssociate_Received_dtFrom.Value != null ? windowAssociate_Received_dtFrom.Value.ToString() : "", out fromDate);
                    DateTime toDate;
                    DateTime.TryParse(windowAssociate_Received_dtTo.Value != null ? windowAssociate_Received_dtTo.Value.ToString() : "", out toDate);
                    // This view filters on timeStamp rather than fecha, so the field prefix in the
                    // date term is rewritten.
                    if (active.ViewType != ViewType.EDocumentsSentToERPSuppliers)
                    {
                        query.Append(SearchExtensions.GetFilterDates(fromDate, toDate));
                    }
                    else
                    {
                        query.Append(SearchExtensions.GetFilterDates(fromDate, toDate).Replace("\"fecha:", "\"timeStamp:"));
                    }

                    string filter = string.Empty;
                    bool dir = true;

                    #region setSortFilter
                    // Maps the client sort column to a search field name and its sort type. An
                    // empty name later falls back to timeStamp.
                    filter = SearchExtensions.GetFilterNameByString(e.Sort, active.prefilter);
                    SortFieldType sort = SearchExtensions.GetSortFieldType(filter);
                    
                    if (!String.IsNullOrEmpty(e.Dir.ToString()))
                    {
                        // dir is true for any direction other than asc, so both descending and the
                        // default order pass true.
                        dir = e.Dir.ToString().ToLower() != "asc" ? true : false;
                    }
                    #endregion

                    //QUERY                

                    if (!String.IsNullOrEmpty(active.columnFilters))
                    {
                        query.Append(" " + active.columnFilters);
                    }

                    if (!String.IsNullOrEmpty(active.prefilter))
                    {
                        query.Append(" " + active.prefilter);
                    }

                    // Quotes are removed from the search term and the term is wrapped in quotes.
                    // With the approximations box checked, a tilde goes inside the closing quote,
                    // so factura becomes "factura~".
                    if (!String.IsNullOrEmpty(windowAssociate_Received_txtSearchTerm.Text))
                    {
                        if (windowAssociate_Received_chkAproximaciones.Checked)
                            query.Append(" \"" + windowAssociate_Received_txtSearchTerm.Text.Replace("\"", "") + "~\"");
                        else
                            query.Append(" \"" + windowAssociate_Received_txtSearchTerm.Text.Replace("\"", "") + "\"");
                    }

                    // Converts between the two ViewType enums by name. A name missing from the
                    // service enum throws, and the empty catch then ends the request with a zero
                    // total.
                    TorvoTo.DigitalStorageServices.ViewType viewTy = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());

                    if (String.IsNullOrEmpty(filter))
                    {
                        filter = "timeStamp";
                    }

                    // start and end select the page; filter, dir and sort control the ordering.
                    PVResultHeader result  = ds.SearchDocumentDSL(obSession.Guid, query.ToString(), start, end, filter, dir, sort, viewTy);
                    
                    // The JSON is deserialized without a target type and bound as is. A null or
                    // empty result leaves the store untouched and the total at zero.
                    if (result!=null && !String.IsNullOrEmpty(result.PVResultsJSON))
                    {
                        object dynObj = Newtonsoft.Json.JsonConvert.DeserializeObject(result.PVResultsJSON);
                        store.DataSource = dynObj;
                        store.DataBind();
                        totalRows = result.TotalRows;
                    }
                }
                catch (Exception)
                {
                }
                // Set even after a failure or an empty result, so the pager then sees 0.
                e.Total = totalRows;
            }
        }

        /// <summary>
        /// Builds a fresh ActiveControls for the chosen prefilter. It picks the grid, the search
        /// prefilter and the date range, enables one tab panel, disables the other and queues
        /// script to select the enabled tab. The default case only sets the date range and leaves
        /// the grid and prefilter unset. If a step throws, the empty catch hides it; active may
        /// then hold a partly filled object that was never stored in Session.
        /// </summary>
        private void SetActiveControls(PreFilter type, ViewType viewType, string guidReference)
        {
            try
            {
                this.active = new ActiveControls();
                this.active.ViewType = viewType;

                switch (type)
                {
                    case PreFilter.TablaEmitidos:
                        this.active.rgv = windowAssociate_Received_gridAlmacenados;
                        // Limits results to documents whose issuer RFC matches the logged-in
                        // user's, so obSession must already be loaded.
                        this.active.prefilter = "\"emisor rfc:" + (obSession.ControlTagSaci.Rfc) + "\" ";
                        InitAdvancedFilters(false);
                        this.windowAssociate_Received_pnlAlmacenados.Disabled = false;
                        this.windowAssociate_Received_pnlOtrosDocumentos.Disabled = true;
                        ExtNet.AddScript("windowAssociate_Received_setActiveTab('WindowAssociate_Recived_windowAssociate_Received_pnlAlmacenados');");
                        break;

                    case PreFilter.TablaRecibidos:
                        this.active.rgv = windowAssociate_Received_gridAlmacenados;
                        this.active.prefilter = "\"appStatus:Recibido\" ";
                        InitAdvancedFilters(false);
                        this.windowAssociate_Received_pnlAlmacenados.Disabled = false;
                        this.windowAssociate_Received_pnlOtrosDocumentos.Disabled = true;
                        ExtNet.AddScript("windowAssociate_Received_setActiveTab('WindowAssociate_Recived_windowAssociate_Received_pnlAlmacenados');");
                        break;

                    case PreFilter.TablaConsultaXML:
                        this.active.rgv = windowAssociate_Received_gridOtrosDocumentos;
                        this.active.prefilter = "\"type:Other\" ";
                        // This table searches from the fixed early start date instead of the
                        // previous month.
                        InitAdvancedFilters(true);
                        this.windowAssociate_Received_pnlAlmacenados.Disabled = true;
                        this.windowAssociate_Received_pnlOtrosDocumentos.Disabled = false;
                        ExtNet.AddScript("windowAssociate_Received_setActiveTab('WindowAssociate_Recived_windowAssociate_Received_pnlOtrosDocumentos');");
                        break;

                    default:
                        InitAdvancedFilters(false);
                        break;
                }

                // Saved so that Page_Load can restore it for the refresh, save and remove requests
                // that follow.
                Session[DATA_ACTIVE] = this.active;

                this.windowAssociate_Received_Window.Reload();
                this.windowAssociate_Received_Window.DoLayout();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Save button handler. It attaches the document of every selected row to the window's
        /// reference document through SetReference, then asks the hosting page to reload its grid.
        /// Exceptions are rethrown unchanged by the catch.
        /// </summary>
        protected void windowAssociate_Received_SaveDetail(object sender, DirectEventArgs e)
        {
            try
            {
                DigitalStorageClient ds = new DigitalStorageClient();
                GridPanel grd_Active = ((GridPanel)ExtNet.GetCmp(this.active.rgv.ID));
                RowSelectionModel sm = grd_Active.SelectionModel.Primary as RowSelectionModel;

                if (sm != null && sm.SelectedRows.Count>0)
                {
                    List<string> list = new List<string>();
                     foreach (SelectedRow row in sm.SelectedRows)
                    {
                        list.Add(row.RecordID);
                    }
                    // Session is read again here rather than relying on the field set in
                    // Page_Load; a lost session redirects to the error page.
                    obSession = ((SaciEntities.Sessions.Etc.ObSession)Session["ObSession"]);
                    if (obSession != null)
                    {
                        if (!String.IsNullOrEmpty(DataOfWindowAssociate_Received.guidReference))
                        {
                            #region save reference

                            // Description and ApplicationType arrive as extra parameters from the
                            // client. The type is parsed by enum name into the service enum, and
                            // an unknown name throws.
                            string pDescription = e.ExtraParams["Description"];
                            string pApplicationType = e.ExtraParams["ApplicationType"];

                            TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType ApplicationTyp = (TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType), pApplicationType);

                            // One reference object is built and passed unchanged for every
                            // selected document.
                            TorvoTo.DigitalStorageServices.MetadataDocumentRef r = new TorvoTo.DigitalStorageServices.MetadataDocumentRef();
                            r.ApplicationType = ApplicationTyp;
                            r.Comment = pDescription;
                            r.Guid = DataOfWindowAssociate_Received.guidReference;

                            // Both branches call SetReference once per selected record ID; the
                            // single-row branch just takes the first.
                            if (list.Count() > 1)
                            {
                                foreach (string s in list)
                                {
                                    ds.SetReference(obSession.Guid, s, r);
                                }
                            }
                            else
                            {                                
                                ds.SetReference(obSession.Guid, list.First(), r);
                            }

                            ReloadGridParent();                            
                            #endregion
                        }
                        else
                        {
                            ExtNet.Msg.Show(new MessageBoxConfig
                            {
                                Title = "Error",
                                Message = "Sin documento Referencia Seleccionado.",
                                Buttons = MessageBox.Button.OK,
                                Icon = MessageBox.Icon.ERROR
                            });

                            return;
                        }
                    }
                    else
                    {
                        Response.Redirect("~/sessionError.html");
                        return;
                    }
                    // Reached only after a successful save, because the error and redirect
                    // branches return before it.
                    ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Información",
                        Message = "Guardado Correctamente",
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.INFO
                    });
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Error",
                        Message = "No se seleccionó ningún registro",
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Ext.NET direct method callable from client script. It removes the reference from each
        /// selected document, reloads this grid and the parent's, and reports the result. Unlike
        /// SaveDetail, it uses the obSession field set in Page_Load.
        /// </summary>
        [DirectMethod()]
        public void windowAssociate_Received_RemoveAssociated()
        {
            try
            {
                try
                {
                    GridPanel grd_Active = ((GridPanel)ExtNet.GetCmp(this.active.rgv.ID));
                    RowSelectionModel sm = grd_Active.SelectionModel.Primary as RowSelectionModel;

                    if (sm != null && sm.SelectedRows.Count > 0)
                    {
                        #region save reference

                        if (!String.IsNullOrEmpty(DataOfWindowAssociate_Received.guidReference))
                        {
                            foreach (SelectedRow row in sm.SelectedRows)
                            {
                                // A new service client is created for each selected row.
                                DigitalStorageClient ds = new DigitalStorageClient();

                                ds.RemoveReference(obSession.Guid, row.RecordID, DataOfWindowAssociate_Received.guidReference);
                            }
                            ReloadGridFromUc();
                            ReloadGridParent();
                            ExtNet.Msg.Show(new MessageBoxConfig
                            {
                                Title = "Información",
                                Message = "Guardado Correctamente",
                                Buttons = MessageBox.Button.OK,
                                Icon = MessageBox.Icon.INFO
                            });
                        }
                        else
                        {
                            ExtNet.Msg.Show(new MessageBoxConfig
                            {
                                Title = "Error",
                                Message = "Sin documento Referencia Seleccionado.",
                                Buttons = MessageBox.Button.OK,
                                Icon = MessageBox.Icon.ERROR
                            });
                        }
                        #endregion
                    }
                    else
                    {
                        ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Error",
                            Message = "No se seleccionó ningún registro",
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.ERROR
                        });
                        return;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            finally
            {
                // Hides the client loading mask on every exit, including the early return and a
                // rethrown exception.
                ExtNet.Mask.Hide();
            }
        }

        /// <summary>
        /// Direct method that returns, unchanged, the string the delivery service's
        /// ViewFileExplorer gives for a document guid. It reads the user session from
        /// HttpContext.Current instead of the field.
        /// </summary>
        [DirectMethod()]
        public string GetDocumentOther(string aGuidDocument)
        {
            TorvoTo.DeliveryServices.DeliveryClient ds = new TorvoTo.DeliveryServices.DeliveryClient();
            SaciEntities.Sessions.Etc.ObSession obSession = ((SaciEntities.Sessions.Etc.ObSession)System.Web.HttpContext.Current.Session["ObSession"]);
            string CXml = ds.ViewFileExplorer(obSession.Guid, aGuidDocument);

            return CXml;
        }

        #region Structure
        /// <summary>
        /// Window state kept in Session between requests. SetDetails fills it, and SaveDetail and
        /// RemoveAssociated read guidReference from it.
        /// </summary>
        public struct WindowAssociate_ReceivedData
        {
            public string description;
            public MetadataDocumentRefApplicationType refApplicationType;
            public ViewType viewType;
            public PreFilter preFilter;
            public string guidReference;
            /// <summary>
            /// Localised label for refApplicationType, taken from SiteResource.
            /// </summary>
            public string namedRefApplicationType;
        }
        #endregion Structure

    }
}
