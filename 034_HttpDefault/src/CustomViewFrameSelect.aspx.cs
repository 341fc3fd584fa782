/*
 * Serves a page that lists stored digital documents in tabbed grids and lets the user search,
 * total, export and associate them with a reference document. On the first load Page_Load reads
 * the query string into CustomViewFrameData, shows tabs from the enableTabs flag string, builds an
 * ActiveControls through SetActiveControls and keeps both in session under the class's keys. Later
 * requests read them back. ActiveControls carries the state these methods share: the active grid,
 * its view type, its prefilter, its column filters and its sort. grid_RefreshData and
 * GetExportedDocument turn that state, the date range and the search box into one query string for
 * the digital storage service, and OnTabChange swaps the prefilter and grid when the user changes
 * tab. The direct methods act on the selected rows of whichever grid SetActiveControls or
 * OnTabChange last stored.
 */
namespace HttpDefault
{
    using Ext.Net;
    using DSLCommon;
    using DSLCommon.Add;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using TorvoTo;
    using TorvoTo.ConfigurationServices;
    using SaciEntities.Sessions.Etc;
    using HttpDefault.App_Code;
    using HttpDefault.Add;
    using TorvoTo.DigitalStorageServices;
    using TorvoTo.SessionsServices;
    using SaciEntities.Sessions;
    using Newtonsoft.Json.Linq;
    using ViewType = DSLCommon.Add.ViewType;
    using PreFilter = DSLCommon.Add.PreFilter;
    using MetadataDocumentRefApplicationType = DSLCommon.MetadataDocumentRefApplicationType;
    using MetadataAppType = DSLCommon.MetadataAppType;
    using MetadataDocumentRef = TorvoTo.DigitalStorageServices.MetadataDocumentRef;
    using PVResultHeader = TorvoTo.DigitalStorageServices.PVResultHeader;

    public partial class CustomViewFrameSelect : System.Web.UI.Page
    {
        private static int pageSize = 50;
        /// <summary>
        /// Per-request copy of the active tab's state. Page_Load fills it from session under
        /// DATA_ACTIVE, and the methods that change it write it back to that key so the next
        /// request sees the change.
        /// </summary>
        private ActiveControls active;
        /// <summary>
        /// Copy of the frame data that OnTabChange reads back from session to build the reference
        /// filter for PreviewModule.
        /// </summary>
        public CustomViewFrameData dataOfCustomViewFrameTmp;
        private SaciEntities.Sessions.Etc.ObSession obSession;
        /// <summary>
        /// Holds the sum computed during this request, which the total labels show.
        /// </summary>
        private decimal TotalSum = 0;

        /// <summary>
        /// Request parameters of the frame, parsed on the first load and kept in session under
        /// DATA_CUSTOM_VIEW_FRAME. Because this is a struct, each read from session yields a
        /// separate copy, so a change made to it is only seen by later requests once it is stored
        /// again.
        /// </summary>
        public struct CustomViewFrameData
        {
            public string description;
            public MetadataDocumentRefApplicationType refApplicationType;
            public ViewType viewType;
            public PreFilter preFilter;
            /// <summary>
            /// Bit mask that getEnableDesAsoc tests: 1 for purchase orders, 2 for sales orders, 4
            /// for operation orders and 8 for purchase bills.
            /// </summary>
            public EnableRemoveAsoc enableRemoveAsoc;
            public string guidReference;
            public string namedRefApplicationType;
            /// <summary>
            /// Flag string with one character per tab, in the order Almacenados, Emitidos,
            /// ReciboNomina, OtrosDocumentos, RetencionesRecibidas, RetencionesEmitidas,
            /// DoctosContaBan, PagosRecibidos, PagosEmitidos. A '0' hides the tab.
            /// </summary>
            public string enableTabs;
            /// <summary>
            /// f1 to f9 hold the raw query-string values. Page_Load takes the RFC preset for a tab
            /// out of f1, f2, f3, f8 and f9.
            /// </summary>
            public string f1;
            public string f2;
            public string f3;
            public string f4;
            public string f5;
            public string f6;
            public string f7;
            public string f8;
            public string f9;
        }

        /// <summary>
        /// Frame data of the current request. Page_Load fills it on the first load, and the
        /// association methods reload it from session before they use it.
        /// </summary>
        public CustomViewFrameData dataOfCustomViewFrame;

        /// <summary>
        /// Session keys shared by the first load and later requests. Page_Load writes all three
        /// before any postback can read them.
        /// </summary>
        private const string DATA_CUSTOM_VIEW_FRAME = "dataOfCustomViewFrame";
        private const string ENABLE_REMOVE_ASOC = "CustomViewFrameSelect.enableRemoveAsoc";
        private const string DATA_ACTIVE = "CustomViewFrameSelect.active";
        /// <summary>
        /// Runs on every request. It wires the child windows' reload events, does the query-string
        /// setup only when the request is not a postback, then always restores active from session
        /// and hides the search controls when the storage is SQL.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Each child window raises reloadgrid after it changes data, and the event is
                // routed to ReloadGridFromUc. The subscriptions last only for this page instance,
                // so they are made on every request and not just the first.
                Window_Associated.reloadgrid += new windowAssociated.ReloadGridFromParent(ReloadGridFromUc);
                Window_ReferenceApp.reloadgrid += new windowReferenceApp.ReloadGridFromParent(ReloadGridFromUc);
                Window_AssociatedDetail.reloadgrid += new windowAssociatedDetail.ReloadGridFromParent(ReloadGridFromUc);
                WindowAssociate_Recived.reloadgrid += new windowAssociate_Received.ReloadGridFromParent(ReloadGridFromUc);
                if (!Page.IsPostBack)
                {
                    // Without a session object the request ends with a redirect to Logout.aspx.
                    // Every service call below needs obSession.
                    if (Session["ObSession"] == null)
                    {
                        Response.Redirect("Logout.aspx");
                    }
                    else
                    {
                        obSession = (SaciEntities.Sessions.Etc.ObSession)Session["ObSession"];
                    }

                    // TryParse leaves 0 for a missing or non-numeric value, so refApplicationType,
                    // viewType and preFilter fall back to 0 here.
                    int refApplicationType, viewType, preFilter, enableRemoveAsoc;
                    int.TryParse(Request["refApplicationType"], out refApplicationType);
                    int.TryParse(Request["viewType"], out viewType);
                    int.TryParse(Request["preFilter"], out preFilter);
                    dataOfCustomViewFrame.description = (Request["description"]==null) ? "" : Request["description"];
                    dataOfCustomViewFrame.guidReference = (Request["guidReference"] == null) ? "" : Request["guidReference"];
                    // Without enableTabs the frame uses the flag string 110100, which shows
                    // Almacenados, Emitidos and OtrosDocumentos.
                    dataOfCustomViewFrame.enableTabs = (Request["enableTabs"] == null) ? "110100" : Request["enableTabs"];
                    dataOfCustomViewFrame.f1 = (Request["f1"] == null) ? "" : Request["f1"];
                    dataOfCustomViewFrame.f2 = (Request["f2"] == null) ? "" : Request["f2"];
                    dataOfCustomViewFrame.f3 = (Request["f3"] == null) ? "" : Request["f3"];
                    dataOfCustomViewFrame.f4 = (Request["f4"] == null) ? "" : Request["f4"];
                    dataOfCustomViewFrame.f5 = (Request["f5"] == null) ? "" : Request["f5"];
                    dataOfCustomViewFrame.f6 = (Request["f6"] == null) ? "" : Request["f6"];
                    dataOfCustomViewFrame.f7 = (Request["f7"] == null) ? "" : Request["f7"];
                    dataOfCustomViewFrame.f8 = (Request["f8"] == null) ? "" : Request["f8"];
                    dataOfCustomViewFrame.f9 = (Request["f9"] == null) ? "" : Request["f9"];
                    // enableRemoveAsoc defaults to 1 when the parameter is absent. When it is
                    // present but not a number, TryParse yields 0, which sets no bit.
                    if (Request["enableRemoveAsoc"] != null) int.TryParse(Request["enableRemoveAsoc"], out enableRemoveAsoc); else enableRemoveAsoc = 1;
                    ISessionServices isessionSvc = new SessionServicesClient();
                    SaciEntities.Sessions.Session session = isessionSvc.GetSession(new SaciEntities.Sessions.Session { guid = obSession.Guid });

                    string Mode = "";
                    Mode = dataOfCustomViewFrame.enableTabs;

                    // Empty strings and all-zero strings of length 4, 7 or 9 fall back to the
                    // default tab set, and Mode is replaced by its nine-character form so the RFC
                    // presets below can index it. An all-zero string of any other length takes the
                    // else branch and hides every tab.
                    if (Mode == "" || Mode == null || Mode == "0000" || Mode == "0000000" || Mode == "000000000")
                    {
                        pnlAlmacenados.Hidden = false;
                        pnlEmitidos.Hidden = false;
                        pnlReciboNomina.Hidden = true;
                        pnlOtrosDocumentos.Hidden = false;
                        pnlRetencionesRecibidas.Hidden = true;
                        pnlRetencionesEmitidas.Hidden = true;
                        pnlDoctosContaBan.Hidden = true;
                        pnlPagosRecibidos.Hidden = true;
                        pnlPagosEmitidos.Hidden = true;
                        Mode = "110100000";
                    }
                    else
                    {
                        // Padding with nine zeros makes indexes 0 to 8 exist for any input, and
                        // tabs the caller left out stay hidden. Example: 1101 becomes
                        // 1101000000000, which shows Almacenados, Emitidos and OtrosDocumentos.
                        // Any character other than '0' shows a tab.
                        Mode = Mode + "000000000";
                        if (Mode[0] == '0')
                        {
                            pnlAlmacenados.Hidden = true;
                        }
                        else
                        {
                            pnlAlmacenados.Hidden = false;
                        }
                        if (Mode[1] == '0')
                        {
                            pnlEmitidos.Hidden = true;
                        }
                        else
                        {
                            pnlEmitidos.Hidden = false;
                        }
                        if (Mode[2] == '0')
                        {
                            pnlReciboNomina.Hidden = true;
                        }
                        else
                        {
                            pnlReciboNomina.Hidden = false;
                        }
                        if (Mode[3] == '0')
                        {
                            pnlOtrosDocumentos.Hidden = true;
                        }
                        else
                        {
                            pnlOtrosDocumentos.Hidden = false;
                        }
                        if (Mode[4] == '0')
                        {
                            pnlRetencionesRecibidas.Hidden = true;
                        }
                        else
                        {
                            pnlRetencionesRecibidas.Hidden = false;
                        }
                        if (Mode[5] == '0')
                        {
                            pnlRetencionesEmitidas.Hidden = true;
                        }
                        else
                        {
                            pnlRetencionesEmitidas.Hidden = false;
                        }
                        if (Mode[6] == '0')
                        {
                            pnlDoctosContaBan.Hidden = true;
                        }
                        else
                        {
                            pnlDoctosContaBan.Hidden = false;
                        }

                        // The two payment tabs follow the same rule: '0' hides the tab and
                        // anything else shows it.
                        pnlPagosRecibidos.Hidden = Mode[7] == '0' ? true : false;
                        pnlPagosEmitidos.Hidden = Mode[8] == '0' ? true : false;
                    }

                    
                    string f1 = dataOfCustomViewFrame.f1;
                    string f2 = dataOfCustomViewFrame.f2;
                    string f3 = dataOfCustomViewFrame.f3;
                    string f8 = dataOfCustomViewFrame.f8;
                    string f9 = dataOfCustomViewFrame.f9;

                    // An undefined number leaves the field at its default value. The display name
                    // is then looked up in SiteResource under the enum member's name.
                    if (Enum.IsDefined(typeof(MetadataDocumentRefApplicationType), refApplicationType))
                        dataOfCustomViewFrame.refApplicationType = (MetadataDocumentRefApplicationType)refApplicationType;
                    dataOfCustomViewFrame.namedRefApplicationType = (string)GetGlobalResourceObject("SiteResource", dataOfCustomViewFrame.refApplicationType.ToString());
                    if (Enum.IsDefined(typeof(ViewType), viewType))
                        dataOfCustomViewFrame.viewType = (ViewType)viewType;
                    if (Enum.IsDefined(typeof(PreFilter), preFilter))
                        dataOfCustomViewFrame.preFilter = (PreFilter)preFilter;
                    // The value is cast without a range check because it is a bit mask that
                    // getEnableDesAsoc tests one bit at a time.
                    dataOfCustomViewFrame.enableRemoveAsoc = (EnableRemoveAsoc)enableRemoveAsoc;
                    dataOfCustomViewFrame.preFilter = (PreFilter)preFilter;
                    // Builds the initial ActiveControls for the prefilter and stores it under
                    // DATA_ACTIVE. It must run after obSession is set, and it must receive the
                    // padded Mode, because the AsociarDocumentos case reads Mode[1].
                    SetActiveControls(dataOfCustomViewFrame.preFilter, dataOfCustomViewFrame.viewType, dataOfCustomViewFrame.guidReference, Mode, "", "", "", "", "", "", "", "", "");

                    // Session receives a boxed copy of the struct, so anything this request
                    // changes afterwards is not seen by later requests.
                    Session[DATA_CUSTOM_VIEW_FRAME] = this.dataOfCustomViewFrame;
                    Session[ENABLE_REMOVE_ASOC] = (EnableRemoveAsoc)enableRemoveAsoc;
                

                    // For each tab flagged '1', the RFC found in the matching f value goes into
                    // that tab's field and a client reload is queued. A tab flagged with another
                    // non-zero character is shown without a preset. The received and issued
                    // retention tabs reuse f1 and f2, and OtrosDocumentos and DoctosContaBan get
                    // no preset.
                    if (Mode[0] =='1')
                    {
                        rfc_Almacenados.Value = extraeRFC(f1);
                        ReloadGridFromUc();
                    }
                    if (Mode[1] == '1')
                    {
                        rfc_Emitidos.Value = extraeRFC(f2);
                        ReloadGridFromUc();
                    }
                    if (Mode[2] == '1')
                    {
                        rfc_ReciboNomina.Value = extraeRFC(f3);
                        ReloadGridFromUc();
                    }
                    if (Mode[4] == '1')
                    {
                        rfc_RetencionesRecibidas.Value = extraeRFC(f1);
                        ReloadGridFromUc();
                    }
                    if (Mode[5] == '1')
                    {
                        rfc_RetencionesEmitidas.Value = extraeRFC(f2);
                        ReloadGridFromUc();
                    }
                    if (Mode[7] == '1')
                    {
                        rfc_PagosRecibidos.Value = extraeRFC(f8);
                        ReloadGridFromUc();
                    }
                    if (Mode[8] == '1')
                    {
                        rfc_PagosEmitidos.Value = extraeRFC(f9);
                        ReloadGridFromUc();
                    }
                    txtSearchTerm.Focus();

                }
                else
                {
                    // A postback restores obSession from session, and a lost session redirects to
                    // Logout.aspx.
                    obSession = (SaciEntities.Sessions.Etc.ObSession)Session["ObSession"];
                    if (obSession == null)
                    {
                        Response.Redirect("Logout.aspx");
                    }
                }

                // The grid held in session belongs to an earlier page instance. It is looked up
                // again by ID so later calls work with this request's control. A missing
                // DATA_ACTIVE entry throws here, and the catch below passes the exception on.
                active = (ActiveControls)Session[DATA_ACTIVE];
                active.rgv = (GridPanel)Page.FindControl(active.rgv.ID);


                // The database settings come from the configuration service and pass through
                // Util.DecodeValue. The storage-name lookup then uses them together with the
                // session's GuidDSL.
                TorvoTo.ConfigurationServices.ConfigurationClient configSvc = new TorvoTo.ConfigurationServices.ConfigurationClient();
                string dbServerName = Util.DecodeValue(configSvc.GetValue("Saci.exe", "AppSettings", "DBServerName"));
                string dbUserName = Util.DecodeValue(configSvc.GetValue("Saci.exe", "AppSettings", "DBUserName"));
                string dbPassword = Util.DecodeValue(configSvc.GetValue("Saci.exe", "AppSettings", "DBPassword"));
                string nameStorage = DSLCommon.SQLStorage.SqlConnector.getStorageName(obSession.ControlTagSaci.GuidDSL, dbServerName, dbUserName, dbPassword);
                
                // When the storage is SQL, the search box, the approximation checkbox and their
                // display fields are hidden.
                if (nameStorage.Equals("SQL"))
                {
                    DisplayField2.Visible = false;
                    txtSearchTerm.Visible = false;
                    chkAproximaciones.Visible = false;
                    DisplayField3.Visible = false;
                }
            }
            catch (Exception ex)
            {      
                // Without its active controls the page's grids and direct methods cannot work, so
                // that failure reaches the client; a failing storage lookup only leaves the search
                // controls shown.
                if (active == null) throw;
            }            
        }

        /// <summary>
        /// Returns the up to 14 characters that follow the first rfc: tag in the lower-cased text,
        /// with double quotes turned into spaces and the result trimmed. Without a tag it returns
        /// an empty string. Example: Emisor "RFC:ABC123" gives abc123. The 16 padding spaces keep
        /// Substring inside the string even when the tag sits at the very end. A null argument
        /// throws at ToLower.
        /// </summary>
        public string extraeRFC(string ssearch) {
            ssearch = ssearch.ToLower() + "                ";
            int position = 0;
            position = ssearch.IndexOf(@"rfc:");
            if (position >= 0)
            {
                ssearch = ssearch.Replace('"', ' ');
                ssearch = ssearch.Substring(position + 4, 14);
                ssearch = ssearch.Trim();
            }
            else
            {
                ssearch = "";
            }
            return ssearch;
        }
        
        /// <summary>
        /// Queues the client script remoteLoad(); for the response. Each call queues it again, so
        /// Page_Load can add it once for each preset tab.
        /// </summary>
        public void ReloadGridFromUc()
        {            
            ExtNet.AddScript("remoteLoad();");
        }

        /// <summary>
        /// Sets the advanced date range, which always ends on the last day of the current month.
        /// With allDocuments the range starts at a fixed early date; without it, the range starts
        /// on the first day of the previous month.
        /// </summary>
        private void InitAdvancedFilters(bool allDocuments = true)
        {
            int year, month;

            year = DateTime.Now.Year;
            month = DateTime.Now.Month;

            if (!allDocuments)
            {
                int years, months;
                DateTime dateFinMonth, dateInitMonth;
                // AddMonths carries the year, so a January request starts the range on the first
                // of December of the previous year.
                months = DateTime.Now.AddMonths(-1).Month;
                years = DateTime.Now.AddMonths(-1).Year;

                // DaysInMonth gives the last day of the current month, 28 to 31, which becomes the
                // end of the range.
                int days = DateTime.DaysInMonth(year, month);


                dateFinMonth = new DateTime(year, month, days);
                dateInitMonth = new DateTime(years, months, 1);

                dtFrom.Value = dateInitMonth;
                dtTo.Value = dateFinMonth;

            }
            else
            {
                int days = DateTime.DaysInMonth(year, month);
                DateTime dateFinMonth, dateInitMonth;

                dateFinMonth = new DateTime(year, month, days);
                // A fixed early lower bound lets the range take in all older documents.
                dateInitMonth = new DateTime(1800, 1, 1);

                dtFrom.Value = dateInitMonth;
                dtTo.Value = dateFinMonth;
        }
        }

        /// <summary>
        /// Store refresh handler for the active grid. It builds the query from the date range,
        /// column filters, active prefilter and search box, and asks the digital storage service
        /// for rows start to limit. It then binds the result to the active grid's store and reports
        /// TotalRows as the total, or 0 when the search fails.
        /// </summary>
        protected void grid_RefreshData(object sender, StoreRefreshDataEventArgs e)
        {
            string columFilter = e.Parameters["columnFilter"];
            bool SinPaginacion = false;

            // The parsed column filters are kept on active, and the totals step below tests them.
            active.columnFilters = SearchExtensions.GetFilters(columFilter, active.prefilter);
            
            int start = e.Start < 0 ? 0 : e.Start;
            int limit = 0;
            object records;
            records = 0;
            // When the client sends no limit, the page-size combo of the active tab supplies the
            // row count. OtrosDocumentos and DoctosContaBan are also marked as unpaged, which only
            // switches the totals off.
            if (active.ViewType == ViewType.OtrosDocumentos)
            {
                records = ComboBox4.Value;
                SinPaginacion = true;
            }
            if (active.ViewType == ViewType.Emitidos)
            {
                records = ComboBox2.Value;
            }
            if (active.ViewType == ViewType.Almacenados)
            {
                records = ComboBox1.Value;
            }
            if (active.ViewType == ViewType.ReciboNomina)
            {
                records = ComboBox3.Value;
            }
            if (active.ViewType == ViewType.RetencionesRecibidos)
            {
                records = ComboRetRecibidas.Value;
            }
            if (active.ViewType == ViewType.RetencionesEmitidos)
            {
                records = ComboRetEmitidas.Value;
            }
            if (active.ViewType == ViewType.DoctosContaBan)
            {
                records = ComboDoctosContaBan.Value;
                SinPaginacion = true;
            }
            if (active.ViewType == ViewType.PagosRecibidos)
            {
                records = ComboPagosRecibidos.Value;
            }
            if (active.ViewType == ViewType.PagosEmitidos)
            {
                records = ComboPagosEmitidos.Value;
            }
            // limit is an end index and not a count: a start of 50 with a page of 50 gives 100.
            // Without a client limit the combo's value is used instead, and Convert.ToInt32 turns
            // a null combo value into 0.
            if (e.Limit > 0)
            {
                limit = start + e.Limit;
            }
            else
            {
                limit = start + Convert.ToInt32(records);
            }

            // Kept as the column name followed by the lower-cased direction.
            active.sortColumn = e.Sort + " " + e.Dir.ToString().ToLower();
            
            StringBuilder sbWheres = new StringBuilder();
           
            int totalRows = 0;

            

           
            // The store is taken from this request's grid control, found by the ID saved in
            // active.
            GridPanel someGvID = (GridPanel)Page.FindControl(active.rgv.ID);
            Store store = someGvID.GetStore();

            DigitalStorageClient digitalSvc = new DigitalStorageClient();

            active = (ActiveControls)Session[DATA_ACTIVE];

            try
            {
                DateTime.TryParse(dtFrom.Value != null ? dtFrom.Value.ToString() : "", out DateTime dtFromDate);
                DateTime.TryParse(dtTo.Value != null ? dtTo.Value.ToString() : "", out DateTime dtToDate);

                // The date clause is built on the fecha field. The two views without that field
                // get it renamed to timeStamp or EmisionDate, the same fields they use as default
                // sort below.
                switch (active.ViewType)
                {
                    case ViewType.OtrosDocumentos:
                        sbWheres.Append(SearchExtensions.GetFilterDates(dtFromDate, dtToDate).Replace("\"fecha:", "\"timeStamp:"));
                        break;
                    case ViewType.DoctosContaBan:
                        sbWheres.Append(SearchExtensions.GetFilterDates(dtFromDate, dtToDate).Replace("\"fecha:", "\"EmisionDate:"));
                        break;
                    default:
                        sbWheres.Append(SearchExtensions.GetFilterDates(dtFromDate, dtToDate));
                        break;
                }              
                #region Order
                string filterByName = string.Empty;
                bool descendingOrder = true;
                // The sort field and its type come from the grid's sort column. Any direction
                // other than asc, and a missing direction, gives descending order.
                filterByName = SearchExtensions.GetFilterNameByString(e.Sort, active.prefilter);
                SortFieldType sortType = SearchExtensions.GetSortFieldType(filterByName);
                if (!string.IsNullOrEmpty(e.Dir.ToString()))
                {
                    descendingOrder = e.Dir.ToString().ToLower() != "asc";
                }
                #endregion

                // Terms are joined with single spaces in this order: dates, column filters,
                // prefilter, search text.
                if (!string.IsNullOrEmpty(active.columnFilters))
                {
                    sbWheres.Append(" " + active.columnFilters);
                }
                if (!string.IsNullOrEmpty(active.prefilter))
                {
                    sbWheres.Append(" " + active.prefilter);
                }
                if (!string.IsNullOrEmpty(txtSearchTerm.Text))
                {

                    string txtSearchString = txtSearchTerm.Text;

                    // A search term that parses as a date in yyyy-MM-dd or dd/MM/yyyy is rewritten
                    // to yyyy-MM-dd with a trailing *, so a day typed either way gives the same
                    // term.
                    if (DateTime.TryParseExact(txtSearchString, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime resultado) ||
                        DateTime.TryParseExact(txtSearchString, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out resultado)
                        )
                    {
                        txtSearchString = resultado.ToString("yyyy-MM-dd");
                        txtSearchString = txtSearchString + "*";
                    }

                    // The term is HTML-encoded and quoted. A checked approximations box appends ~
                    // inside the quotes.
                    if (chkAproximaciones.Checked)
                        sbWheres.Append(" \"" + HttpUtility.HtmlEncode(txtSearchString) + "~\"");
                    else
                        sbWheres.Append(" \"" + HttpUtility.HtmlEncode(txtSearchString) + "\"");
                }

                // Maps the page's ViewType to the service enum member of the same name. If that
                // name does not exist there, the parse throws and the grid gets no rows.
                TorvoTo.DigitalStorageServices.ViewType actualViewType = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());

                // Without a sort column, the list is sorted by the view's date field, the same
                // field the date clause uses.
                if (string.IsNullOrEmpty(filterByName))
                {
                    switch (active.ViewType)
                    {
                        case ViewType.OtrosDocumentos:
                            filterByName = "timeStamp";
                            break;
                        case ViewType.DoctosContaBan:
                            filterByName = "EmisionDate";
                            break;
                        default:
                            filterByName = "fecha";
                            break;
                    }
                }

                // Rows start to limit are requested, and the returned JSON text is parsed into the
                // array bound to the store.
                PVResultHeader PVResult = digitalSvc.SearchDocumentDSL(obSession.Guid, sbWheres.ToString(), start, limit, filterByName, descendingOrder, sortType, actualViewType);
                JArray jArrayPVResults = (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(PVResult.PVResultsJSON);

                // When the query holds folio#, a second search with plain folio and numeric sort
                // is made. Its rows are appended after those of the first search, while the total
                // still comes only from the first search.
                if(sbWheres.ToString().Contains("folio#"))
                {
                    PVResultHeader PVResult1 = digitalSvc.SearchDocumentDSL(obSession.Guid, sbWheres.ToString().Replace("folio#", "folio"), start, limit, filterByName, descendingOrder, SortFieldType.Numeric, actualViewType);
                    JArray jArrayPVResults1 = (JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(PVResult1.PVResultsJSON);
                    if (jArrayPVResults1.Count > 0)
                    {
                        for (int i = 0; i < jArrayPVResults1.Count; i++)
                        {
                            jArrayPVResults.Add(jArrayPVResults1[i]);
                        }
                    }
                }

                // Unpaged views clear the total labels and skip the sum request.
                if (SinPaginacion)
                {
                    SetTotales("");
                }
                else
                {
                    if (!string.IsNullOrEmpty(active.columnFilters) || !string.IsNullOrEmpty(txtSearchTerm.Text))

                    {
                        // The sum is requested only when a column filter or search text narrows
                        // the list, over rows 0 to 1000000 with no sort field. Otherwise TotalSum
                        // stays 0.
                        TotalSum = digitalSvc.GetSumTotalField(obSession.Guid, sbWheres.ToString(), 0, 1000000,null, descendingOrder, sortType, actualViewType);
                    }

                    // Passing the concatenated text makes SetTotales show the sum exactly when one
                    // of the two is non-empty.
                    SetTotales(active.columnFilters + txtSearchTerm.Text);
                }
                

                // Rows are bound only when the service returned JSON text. TotalRows becomes the
                // grid's total.
                if (PVResult != null && !string.IsNullOrEmpty(PVResult.PVResultsJSON))
                {
                    store.DataSource = jArrayPVResults;
                    store.DataBind();

                    totalRows = PVResult.TotalRows;
                }

        }
            catch (Exception ex)
            {
                Session[DATA_ACTIVE] = active;
            }
            // totalRows stays 0 when the search fails, so the pager shows no rows.
            e.Total = totalRows;
        }
        /// <summary>
        /// Formats TotalSum as currency in the request's culture, between tabs. Example: 1234.5
        /// under an en-US culture gives a tab, Total: $1,234.50 and a tab.
        /// </summary>
        private string GetTotal()
        {
            return "\t Total: " + TotalSum.ToString("C", CultureInfo.CurrentCulture) + "\t";
        }
        /// <summary>
        /// A non-empty filter text makes every total label show GetTotal. Otherwise the five tab
        /// labels are cleared and the two payment labels keep a bare Total: caption.
        /// </summary>
        private void SetTotales(string Filtro)
        {
            if (!string.IsNullOrEmpty(Filtro))
            {
                lblTotal01.Text = GetTotal();
                lblTotal02.Text = GetTotal();
                lblTotal03.Text = GetTotal();
                lblTotal04.Text = GetTotal();
                lblTotal05.Text = GetTotal();
                lblTotalPagosRecibidos.Text = GetTotal();
                lblTotalPagosEmitidos.Text = GetTotal();
            }
            else {
                lblTotal01.Text = "";
                lblTotal02.Text = "";
                lblTotal03.Text = "";
                lblTotal04.Text = "";
                lblTotal05.Text = "";
                lblTotalPagosRecibidos.Text = "Total:";
                lblTotalPagosEmitidos.Text = "Total:";
            }
        }

        /// <summary>
        /// Stores the current active state back under DATA_ACTIVE.
        /// </summary>
        private void ClearTab()
        {
            Session[DATA_ACTIVE] = active;
        }

        /// <summary>
        /// Starts a fresh ActiveControls on the first load. The prefilter picks the grid, the query
        /// prefilter, the date range and, for the association cases, which menu items and buttons
        /// are shown. The result is stored under DATA_ACTIVE.
        /// </summary>
        private void SetActiveControls(PreFilter type, ViewType viewType, string guidReference, string Mode = "", string f1 = "", string f2 = "", string f3 = "", string f4 = "", string f5 = "", string f6 = "", string f7 = "", string f8 = "", string f9 = "")
        {
            try
            {
                active = new ActiveControls();
                active.ViewType = viewType;
                // Each term ends with a space, so terms can be concatenated directly.
                string strfiltroAppstatusRecibido = "\"appStatus:Recibido\" ";
                string strfiltroVacio = "";
                switch (type)
                {
                    
                    case PreFilter.Papelera:                        
                        active.rgv = this.gridAlmacenados;
                        // Papelera limits the list to documents whose issuer RFC is the session's
                        // own RFC.
                        active.prefilter = "\"emisor rfc:" + obSession.ControlTagSaci.Rfc + "\" ";
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.CfdiDelProvedor:
                        active.rgv = this.gridAlmacenados;
                        active.prefilter = strfiltroAppstatusRecibido + strfiltroVacio;
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.PagoAProveedor:
                        active.rgv = this.gridAlmacenados;
                        active.prefilter = strfiltroAppstatusRecibido + strfiltroVacio + "\"appTypeReference:NOT Comercial\" ";
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.AsociarDocumentos:
                        // Mode[1] picks the Emitidos grid when that tab is enabled. Mode must have
                        // at least two characters, which the padded string from Page_Load
                        // guarantees.
                        if (Mode[1] == '1')
                        {
                            active.rgv = this.gridEmitidos;
                        }
                        else
                        {
                            active.rgv = this.gridAlmacenados;
                        }
                        
                        active.prefilter = strfiltroAppstatusRecibido + strfiltroVacio;
                        // Association mode shows the associate-document menu item and the
                        // btnAsocciateDoc button, and hides the other associate controls.
                        MnuiAsociarDoc.Hidden = false;
                        MenuItemAsoc.Hidden = true;
                        btnAsociarDoc.Hidden = true;
                        btnAsocciateDoc.Hidden = false;
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.PagosPendientes:
                        active.rgv = this.gridAlmacenados;
                        // Pending payments are received documents whose appNoPaymentStatus is
                        // Proyectado or is not Pagado.
                        active.prefilter = strfiltroAppstatusRecibido + strfiltroVacio + "\"appNoPaymentStatus:Proyectado\" OR \"appNoPaymentStatus:NOT Pagado\" ";
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.CfdiDelReceptor:
                        active.rgv = this.gridAlmacenados;
                        active.prefilter = strfiltroAppstatusRecibido + strfiltroVacio;
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.PreviewModule:
                        active.rgv = this.gridAlmacenados;
                        // PreviewModule lists documents whose DocumentReferences holds
                        // guidReference, HTML-encoded into the term. It shows the
                        // remove-association controls instead of the associate ones and covers all
                        // dates.
                        active.prefilter = strfiltroVacio + "\"DocumentReferences:" + HttpUtility.HtmlEncode(guidReference) + "\" ";
                        MnuiDesasociarDoc.Hidden = false;
                        MnuiAsociarDoc.Hidden = true;
                        MenuItemAsoc.Hidden = true;
                        btnDesasociarDoc.Hidden = false;
                        btnAsociarDoc.Hidden = true;
                        btnAsocciateDoc.Hidden = true;
                        // getEnableDesAsoc returns false when the bit for the reference type is
                        // set, and that value enables the remove controls.
                        this.MnuiDesasociarDoc.Disabled = getEnableDesAsoc();
                        this.btnDesasociarDoc.Disabled = getEnableDesAsoc(); 
                        InitAdvancedFilters(true);
                        break;
                    default:
                        active.rgv = this.gridAlmacenados;
                        active.prefilter = strfiltroVacio;
                        InitAdvancedFilters(false);
                        break;
                }
                Session[DATA_ACTIVE] = active;
            }
            catch (Exception ex)
            {                
            }
            txtSearchTerm.Focus();
        }

        /// <summary>
        /// Returns false, meaning not disabled, when enableRemoveAsoc has the bit for the frame's
        /// reference type set. Example: a mask of 3 enables removal for purchase and sales orders
        /// but not for operation orders. Every other reference type returns true.
        /// </summary>
        private bool getEnableDesAsoc()
        {
            if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.PurchaseOrder && (((int)dataOfCustomViewFrame.enableRemoveAsoc & 1) == 1))
                return false;
            else if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.SalesOrder && (((int)dataOfCustomViewFrame.enableRemoveAsoc & 2) == 2))
                return false;
            else if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.OperationOrder && (((int)dataOfCustomViewFrame.enableRemoveAsoc & 4) == 4))
                return false;
            else if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.PurchaseBill && (((int)dataOfCustomViewFrame.enableRemoveAsoc & 8) == 8))
                return false;
            else
                return true;

        }

        /// <summary>
        /// Switches active to the tab named by stype, setting its grid, view type and prefilter,
        /// and stores the result under DATA_ACTIVE. It relies on active having been loaded from
        /// session by Page_Load for this request.
        /// </summary>
        [DirectMethod]
        public void OnTabChange(string stype)
        {
            try
            {
                dataOfCustomViewFrameTmp = (HttpDefault.CustomViewFrameSelect.CustomViewFrameData)Session[DATA_CUSTOM_VIEW_FRAME];

                string strfiltroVacio = "";
                // In PreviewModule with a reference set, every tab's prefilter starts with the
                // DocumentReferences term, so tab changes stay inside the referenced documents.
                if (dataOfCustomViewFrameTmp.guidReference != "" && dataOfCustomViewFrameTmp.preFilter == PreFilter.PreviewModule)
                {
                    strfiltroVacio = "\"DocumentReferences:" + HttpUtility.HtmlEncode(dataOfCustomViewFrameTmp.guidReference) + "\" ";
                }

                TabType typeCase = TabType.NA;
                // Enum.IsDefined on a string needs the exact member name, so the ignore-case parse
                // only ever receives an exact match. An unknown name leaves NA and keeps active as
                // it was.
                if (Enum.IsDefined(typeof(TabType), stype))
                    typeCase = (TabType)Enum.Parse(typeof(TabType), stype, true);
                switch (typeCase) { 
                    case TabType.pnlAlmacenados:
                    
                        // The range term [0 TO z{]* marks records that carry the field, and NOT
                        // before it keeps those records out. This splits the tabs apart: received
                        // documents without ClaveDescripcion or formadepagop land here, and the
                        // retention and payment tabs require those fields.
                        active.prefilter = strfiltroVacio+"\"appStatus:Recibido\" \"ClaveDescripcion:NOT [0 TO z{]*\" \"formadepagop:NOT [0 TO z{]*\" ";
                        active.rgv = this.gridAlmacenados;
                        active.ViewType = ViewType.Almacenados;
                        break;
                    case TabType.pnlEmitidos:
                        active.prefilter = strfiltroVacio + "\"appStatus:NOT Recibido\" \"Nom NumEmpleado:NOT [0 TO z{]*\" \"ClaveDescripcion:NOT [0 TO z{]*\" \"Mes:NOT [0 TO z{]*\" \"formadepagop:NOT [0 TO z{]*\" ";
                        active.rgv = this.gridEmitidos;
                        active.ViewType = ViewType.Emitidos;
                        break;

                    case TabType.pnlReciboNomina:                    
                        active.prefilter = strfiltroVacio + "\"appStatus:NOT Recibido\" \"Nom NumEmpleado:[0 TO z{]*\"";
                        active.rgv = this.gridReciboNomina;
                        active.ViewType = ViewType.ReciboNomina;
                        break;
                    case TabType.pnlOtrosDocumentos:                    
                        active.prefilter = strfiltroVacio + "\"type:Other\" ";
                        active.rgv = this.gridOtrosDocumentos;
                        active.ViewType = ViewType.OtrosDocumentos;
                        break;

                    case TabType.pnlRetencionesRecibidas:
                        active.prefilter = strfiltroVacio + "\"appStatus:Recibido\" \"ClaveDescripcion:[0 TO z{]*\"";
                        active.rgv = this.gridRetencionesRecibidas;
                        active.ViewType = ViewType.RetencionesRecibidos;
                        break;
                    case TabType.pnlRetencionesEmitidas:
                        active.prefilter = strfiltroVacio + "\"appStatus:NOT Recibido\" \"ClaveDescripcion:[0 TO z{]*\"";
                        active.rgv = this.gridRetencionesEmitidas;
                        active.ViewType = ViewType.RetencionesEmitidos;
                        break;

                    case TabType.pnlDoctosContaBan:
                        active.prefilter = strfiltroVacio + "\"appStatus:NOT Recibido\" \"Mes:[0 TO z{]*\" ";
                        active.rgv = this.gridDoctosContaBan;
                        active.ViewType = ViewType.DoctosContaBan;
                        break;

                    case TabType.pnlPagosRecibidos:
                        active.prefilter = strfiltroVacio + "\"appStatus:Recibido\" \"formadepagop:[0 TO z{]*\" ";
                        active.rgv = this.gridPagosRecibidos;
                        active.ViewType = ViewType.PagosRecibidos;
                        break;
                    case TabType.pnlPagosEmitidos:
                        active.prefilter = strfiltroVacio + "\"appStatus:NOT Recibido\" \"formadepagop:[0 TO z{]*\" ";
                        active.rgv = this.gridPagosEmitidos;
                        active.ViewType = ViewType.PagosEmitidos;
                        break;
                    // A defined tab with no case of its own gets the Almacenados view type and the
                    // bare reference filter, and keeps the current grid.
                    default:
                        if (typeCase != TabType.NA)
                        {
                            active.ViewType = ViewType.Almacenados;
                            active.prefilter = strfiltroVacio;
                        }
                        break;
               
                }
                // Stored even when nothing changed, so DATA_ACTIVE always holds this request's
                // state.
                Session[DATA_ACTIVE] = active;

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the reference window for the selected rows of the active grid, passing their
        /// record IDs and the application type given by the client.
        /// </summary>
        [DirectMethod]
        public void ShowDetails(int type)
        {
            try
            {
                active = (ActiveControls)Session[DATA_ACTIVE];
                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> lstRecordsID = new List<string>();
                    foreach (SelectedRow row in sm.SelectedRows)
                    {
                        lstRecordsID.Add(row.RecordID);
                    }
                    // A number that MetadataAppType does not define becomes Unknown.
                    MetadataAppType Metype = MetadataAppType.Unknown;
                    if (Enum.IsDefined(typeof(MetadataAppType), type))
                        Metype = (MetadataAppType)type;
                    Window_ReferenceApp.SetDetails(lstRecordsID, Metype);
                    Window_ReferenceApp.Show();
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }
            }
            catch (Exception exc)
            {
                ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = exc.Message, Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
            }
        }

        /// <summary>
        /// Opens the associated-documents detail window for the selected rows of the active grid.
        /// </summary>
        [DirectMethod]
        public void AssociatedDetail()
        {
            try
            {
                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> lstRecordsID = new List<string>();
                    foreach (SelectedRow row in sm.SelectedRows)
                    {
                        lstRecordsID.Add(row.RecordID);
                    }

                    // The window receives the remove-association mask that Page_Load stored in
                    // session.
                    Window_AssociatedDetail.SetDetails(lstRecordsID, (EnableRemoveAsoc)Session[ENABLE_REMOVE_ASOC]);
                    Window_AssociatedDetail.Show();

                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }
            }
            catch (Exception exc)
            {
                throw;
            }
        }

        /// <summary>
        /// When search text is present and the associate button is shown, marks row 0 as selected
        /// on the active grid's selection model and stores active again.
        /// </summary>
        [DirectMethod]
        public void DoSelectServer()
        {            
            if (!String.IsNullOrEmpty(txtSearchTerm.Text))
            {
                if (btnAsocciateDoc.Hidden == false)
                {                    
                    active = (ActiveControls)Session[DATA_ACTIVE];
                    RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                    sm.SelectedRow = new SelectedRow(0);
                    sm.SelectedRows.Add(new SelectedRow(0));
                    Session[DATA_ACTIVE] = active;                                       
                }
            }
        }


        /// <summary>
        /// Opens the association window for the selected rows without checking for existing
        /// references. It passes the frame's description, reference GUID and reference type name.
        /// </summary>
        [DirectMethod]
        public void AssociatedNoQuestion()
        {
            try
            {
                active = (ActiveControls)Session[DATA_ACTIVE];
                dataOfCustomViewFrame = (HttpDefault.CustomViewFrameSelect.CustomViewFrameData)Session[DATA_CUSTOM_VIEW_FRAME];
                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> lstRecordsID = new List<string>();
                    foreach (SelectedRow row in sm.SelectedRows)
                    {
                        lstRecordsID.Add(row.RecordID);
                    }

                    Window_Associated.SetDetails(lstRecordsID, dataOfCustomViewFrame.description, dataOfCustomViewFrame.guidReference, dataOfCustomViewFrame.refApplicationType.ToString());
                    Window_Associated.Show();


                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });                     
                }
            }
            catch (Exception exc)
            {
                throw;
            }
        
        }

        /// <summary>
        /// Checks the selected rows for earlier associations before it opens the association
        /// window. The timeout is 8 minutes, written in milliseconds.
        /// </summary>
        [DirectMethod(Timeout = 8 * 60 * 1000)]
        public void Associated()
        {
            // A new GUID identifies this call's hold on the exclusive lock for the DSL's
            // association process.
            Guid associatedIdLocker = Guid.NewGuid();
            try
            {
                DSLCommon.semaphore.ProviderLock.canProcessExclusive(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.CFDIsAssociatedDocument, associatedIdLocker.ToString());

                dataOfCustomViewFrame = (HttpDefault.CustomViewFrameSelect.CustomViewFrameData)Session[DATA_CUSTOM_VIEW_FRAME];

                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    DigitalStorageClient digitalStorageSvc = new DigitalStorageClient();
                    int totalAssociated = 0;
                    MetadataDocumentRef[] documentRefs=null;
                    List<string> lstRecordsID = new List<string>();
                    foreach (SelectedRow row in sm.SelectedRows)
                    {
                        // The existing references are fetched for every selected row. Rows are
                        // collected whether or not they already have references.
                        documentRefs = digitalStorageSvc.GetDocumentRefs(obSession.Guid, row.RecordID);

                        if (documentRefs.Count() > 0)
                        {

                            // Only SalesOrder and PurchaseBill frames count rows whose first
                            // reference already has the same type. Other reference types never ask
                            // for confirmation.
                            if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.SalesOrder)
                            {
                                if (documentRefs[0].ApplicationType == TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType.SalesOrder)
                                {
                                    totalAssociated++;
                                }

                            }
                            if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.PurchaseBill)
                            {
                                if (documentRefs[0].ApplicationType == TorvoTo.DigitalStorageServices.MetadataDocumentRefApplicationType.PurchaseBill)
                                {
                                    totalAssociated++;
                                }
                            }
                        }                        
                        lstRecordsID.Add(row.RecordID);
                    }
                    if (totalAssociated > 0)
                    {
                        string  lmensaje = "Los CFDIs seleccionados ya tienen asociación a otros documentos. ¿Desea continuar con la asociación de los documentos?";
                        // The singular message is used only when the single selected row is the
                        // one already associated.
                        if (totalAssociated==1 && (sm.SelectedRows.Count==1))
                        {
                            lmensaje = "El CFDI seleccionado ya se asoció anteriormente a otro documento. ¿Desea asociarlo otra vez?";
                        }
                        // The confirmation leaves the window closed. Its Yes and No buttons call
                        // the client functions DoYes() and DoNo().
                        DoConfirm(lmensaje);
                        
                    }
                    else
                    {
                        Window_Associated.SetDetails(lstRecordsID, dataOfCustomViewFrame.description, dataOfCustomViewFrame.guidReference, dataOfCustomViewFrame.refApplicationType.ToString());
                        Window_Associated.Show();
                    }
                    // The lock is released on every path: after either outcome, when nothing is
                    // selected, and in the catch.
                    DSLCommon.semaphore.ProviderLock.setAsyncProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.CFDIsAssociatedDocument, associatedIdLocker.ToString());                    
                }
                else
                {
                    DSLCommon.semaphore.ProviderLock.setAsyncProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.CFDIsAssociatedDocument, associatedIdLocker.ToString());
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }
            }
            catch (Exception exc)
            {
                DSLCommon.semaphore.ProviderLock.setAsyncProcess(obSession.ControlTagSaci.GuidDSL, DSLCommon.semaphore.ProviderProcess.CFDIsAssociatedDocument, associatedIdLocker.ToString());
                // A message containing 160610| is shown as a warning after the page is unmasked.
                // Any other failure is rethrown to the client.
                if (exc.Message.Contains("160610|"))
                {
                    ExtNet.AddScript("bodyunmask();");
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Alerta", Message = exc.Message, Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.WARNING });                    
                }
                else
                {
                    throw;
                }
            }
           
        }

        /// <summary>
        /// Shows a Yes/No box with lmensaje. The answer is handled on the client by DoYes() or
        /// DoNo().
        /// </summary>
        public void DoConfirm(string lmensaje)
        {

            ExtNet.Msg.Confirm("Mensaje", lmensaje, new MessageBoxButtonsConfig
            {
                Yes = new MessageBoxButtonConfig
                {
                    Handler = "DoYes()",
                    Text = "Sí"
                },
                No = new MessageBoxButtonConfig
                {
                    Handler = "DoNo()",
                    Text = "No"
                }


            }).Show();
        }

        /// <summary>
        /// Removes the frame's reference from every selected row, then reloads the grid and reports
        /// success.
        /// </summary>
        [DirectMethod]
        public void RemoveAssociated()
        {
            try
            {
                dataOfCustomViewFrame = (HttpDefault.CustomViewFrameSelect.CustomViewFrameData)Session[DATA_CUSTOM_VIEW_FRAME];

                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    // A frame without a reference GUID has nothing to remove from, so it only
                    // shows an error.
                    if (!string.IsNullOrEmpty(dataOfCustomViewFrame.guidReference))
                    {
                        foreach (SelectedRow row in sm.SelectedRows)
                        {
                            DigitalStorageClient digitalSvc = new DigitalStorageClient();

                            digitalSvc.RemoveReference(obSession.Guid, row.RecordID, dataOfCustomViewFrame.guidReference);
                        }
                        ReloadGridFromUc();
                        ExtNet.Msg.Show(new MessageBoxConfig { Title = "Información", Message = "Guardado Correctamente", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.INFO });
                    }
                    else
                    {
                        ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "Sin documento Referencia Seleccionado.", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                    }
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                    return;
                }
            }
            catch (Exception exc)
            {
                throw;
            }
            finally
            {
                // The mask is hidden on every exit, including the early return and a rethrown
                // failure.
                ExtNet.Mask.Hide();
            }

        }

        /// <summary>
        /// Opens the receive-association window for exactly one selected row. The window is given
        /// the purchase-order type and the view and prefilter mapped from the active view.
        /// </summary>
        [DirectMethod]
        public void Associate()
        {
            try
            {
                // The session object is read into a local that hides the field, and a missing one
                // is reported as an invalid session.
                ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                if (obSession != null)
                {
                    RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                    if (sm != null && sm.SelectedRows.Count == 1)
                    {
                        WindowAssociate_Recived.SetDetails(MetadataDocumentRefApplicationType.PurchaseOrder, GetViewTypeAssociate(active.ViewType), GetPrefilterAssociate(active.ViewType), "", sm.SelectedRows.First().RecordID);
                    }
                    else if (sm != null && sm.SelectedRows.Count > 1)
                    {
                        ExtNet.Msg.Show(new MessageBoxConfig { Title = "Alerta", Message = "Solo se puede seleccionar un registro para esta operación.", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.WARNING });
                    }
                    else
                    {
                        ExtNet.Msg.Show(new MessageBoxConfig { Title = "Alerta", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.WARNING });
                    }
                }
                else
                {
                    throw new Exception("Sesión Inválida");
                }
            }
            catch (Exception exc)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks the stamp service whether the document has a validation document.
        /// </summary>
        [DirectMethod]
        public bool HasValidationDocument(string guidDocument)
        {
            bool result = false;
            try
            {
                ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                if (obSession != null)
                {
                    TorvoTo.FiscalServices.StampServiceClient stampServiceClient = new TorvoTo.FiscalServices.StampServiceClient();
                    result = stampServiceClient.HasValidationDocument(obSession.Guid, guidDocument);
                }
                else
                {
                    throw new Exception("Sesión Inválida");
                }
            }
            catch (Exception exc)
            {
                // The failure is rethrown as a plain Exception that keeps only the message.
                throw new Exception(exc.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns the path the delivery service gives for the document's PDF. The timeout is
        /// 180000 ms, three minutes.
        /// </summary>
        [DirectMethod(Timeout = 180000)]
        public string GetPDF(string aGuidDocument)
        {
            TorvoTo.DeliveryServices.DeliveryClient dSvc = new TorvoTo.DeliveryServices.DeliveryClient();
            ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
            string PDFPath = dSvc.GetPDF(obSession.Guid, aGuidDocument);
            return PDFPath;
        }

        /// <summary>
        /// Exports every document that matches the current query as the requested file type, and
        /// returns the export path.
        /// </summary>
        [DirectMethod(Timeout = 480000)]
        public string GetDocuments(string columnFilter, string sortColumn, string sortDir,string file)
        {
            file = file.ToUpper();
            ExportDocumentDSLDocumentType typeFile = ExportDocumentDSLDocumentType.ZIP;

            // The name is matched after upper-casing, so zip and ZIP both select ZIP. A name the
            // enum does not define also gives ZIP.
            if (Enum.IsDefined(typeof(ExportDocumentDSLDocumentType), file))
                typeFile = (ExportDocumentDSLDocumentType)Enum.Parse(typeof(ExportDocumentDSLDocumentType), file, true);
            return GetExportedDocument(columnFilter, sortColumn, sortDir, typeFile);
        }

        /// <summary>
        /// Exports the selected rows of the active grid and returns the service's path. When
        /// nothing is selected or the export fails, a message is shown and an empty string is
        /// returned.
        /// </summary>
        [DirectMethod(Timeout = 480000)]
        public string GetDocumentsSelected()
        {
            string PathViewTemp = "";

            TorvoTo.DeliveryServices.DeliveryClient dSvc = new TorvoTo.DeliveryServices.DeliveryClient();

            active = (ActiveControls)Session[DATA_ACTIVE];

            try
            {
                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> lstRecordsID = new List<string>();
                    foreach (SelectedRow row in sm.SelectedRows)
                    {
                        lstRecordsID.Add(row.RecordID);
                    }
                    PathViewTemp = dSvc.ExportDocuments(obSession.Guid, lstRecordsID.ToArray());

                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });

                }
            }
            catch (Exception exc)
            {
                ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No fue posible exportar los documentos. " + exc.Message, Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
            }

            return PathViewTemp;
        }

        /// <summary>
        /// Same flow as GetDocumentsSelected, with option passed straight to the delivery service.
        /// </summary>
        [DirectMethod(Timeout = 480000)]
        public string GetDocumentsSelectedDoctosDigitales(int option)
        {
            string path = "";

            TorvoTo.DeliveryServices.DeliveryClient dSvc = new TorvoTo.DeliveryServices.DeliveryClient();

            active = (ActiveControls)Session[DATA_ACTIVE];

            try
            {
                RowSelectionModel sm = active.rgv.SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> lstRecordsID = new List<string>();
                    foreach (SelectedRow row in sm.SelectedRows)
                    {
                        lstRecordsID.Add(row.RecordID);
                    }
                    // The delivery service receives the record IDs in selection order.
                    path = dSvc.GetDocumentsSelectedDoctosDigitales(obSession.Guid, lstRecordsID.ToArray(), option);

                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });

                }
            }
            catch (Exception exc)
            {
                ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No fue posible exportar los documentos. " + exc.Message, Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
            }

            return path;
        }

        /// <summary>
        /// Builds the same query as grid_RefreshData from the client's column filter and sort plus
        /// the page's date range, prefilter and search box, and exports the matches as
        /// documentType. It returns the export path, or an empty string on failure.
        /// </summary>
        private string GetExportedDocument(string columnFilter, string sortColumn, string sortDir, ExportDocumentDSLDocumentType documentType)
        {
            string PathViewTemp = "";
            string columFilter = columnFilter;
            string filters = SearchExtensions.GetFilters(columFilter, active.prefilter);

            int start = 0;
            // Rows 0 to 99999999 are requested, which exports every match instead of one page.
            int limit = 99999999;

            StringBuilder sbWheres = new StringBuilder();
            
            DigitalStorageClient digitalStorage = new DigitalStorageClient();

            active = (ActiveControls)Session[DATA_ACTIVE];

            try
            {
                DateTime.TryParse(dtFrom.Value != null ? dtFrom.Value.ToString() : "", out DateTime dtFromDate);
                DateTime.TryParse(dtTo.Value != null ? dtTo.Value.ToString() : "", out DateTime dtToDate);

                switch (active.ViewType)
                {
                    case ViewType.OtrosDocumentos:
                        sbWheres.Append(SearchExtensions.GetFilterDates(dtFromDate, dtToDate).Replace("\"fecha:", "\"timeStamp:"));
                        break;
                    case ViewType.DoctosContaBan:
                        sbWheres.Append(SearchExtensions.GetFilterDates(dtFromDate, dtToDate).Replace("\"fecha:", "\"EmisionDate:"));
                        break;
                    default:
                        sbWheres.Append(SearchExtensions.GetFilterDates(dtFromDate, dtToDate));
                        break;
                }
                #region Order
                string filterByName = string.Empty;
                bool descendingOrder = true;
                filterByName = SearchExtensions.GetFilterNameByString(sortColumn, active.prefilter);
                SortFieldType sortType = SearchExtensions.GetSortFieldType(filterByName);
                if (!string.IsNullOrEmpty(sortDir))
                {
                    descendingOrder = sortDir.ToLower() != "asc";
                }
                #endregion
                

                if (!string.IsNullOrEmpty(filters))
                {
                    sbWheres.Append(" " + filters);
                }
                if (!string.IsNullOrEmpty(active.prefilter))
                {
                    sbWheres.Append(" " + active.prefilter);
                }
                // Unlike the grid, the search term is not rewritten when it is a date, and no
                // second folio search is made.
                if (!string.IsNullOrEmpty(txtSearchTerm.Text))
                {
                    if (chkAproximaciones.Checked)
                        sbWheres.Append(" \"" + HttpUtility.HtmlEncode(txtSearchTerm.Text) + "~\"");
                    else
                        sbWheres.Append(" \"" + HttpUtility.HtmlEncode(txtSearchTerm.Text) + "\"");
                }

                TorvoTo.DigitalStorageServices.ViewType actualViewType = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());

                if (string.IsNullOrEmpty(filterByName))
                {
                    switch (active.ViewType) {
                        case ViewType.OtrosDocumentos:
                            filterByName = "timeStamp";
                            break;
                        case ViewType.DoctosContaBan:
                            filterByName = "EmisionDate";
                            break;
                        default:
                            filterByName = "fecha";
                            break;
                    }
                    
                }

                PathViewTemp = digitalStorage.ExportDocumentDSL(obSession.Guid, sbWheres.ToString(), start, limit, filterByName, descendingOrder, sortType, actualViewType, documentType);
            }
            catch (Exception exc)
            {
                Session[DATA_ACTIVE] = active;
            }

            return PathViewTemp;
        }

        [DirectMethod(Timeout = 480000)]
        public string GetDocumentOther(string aGuidDocument)
        {
            TorvoTo.DeliveryServices.DeliveryClient dSvc = new TorvoTo.DeliveryServices.DeliveryClient();
            ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
            string PDFPath = dSvc.ViewFileExplorer(obSession.Guid, aGuidDocument);
            return PDFPath;
        }

        /// <summary>
        /// Picks the view the associate window opens. OtrosDocumentos maps to Almacenados and every
        /// other listed view maps to OtrosDocumentos. Emitidos has no case, so it keeps the
        /// Almacenados default.
        /// </summary>
        private ViewType GetViewTypeAssociate(ViewType actualView)
        {
            ViewType viewType = ViewType.Almacenados;
            switch (actualView)
            {
                case ViewType.Almacenados:
                    viewType = ViewType.OtrosDocumentos;
                    break;
                case ViewType.ReciboNomina:
                    viewType = ViewType.OtrosDocumentos;
                    break;
                case ViewType.OtrosDocumentos:
                    viewType = ViewType.Almacenados;
                    break;      
                case ViewType.RetencionesRecibidos:
                    viewType = ViewType.OtrosDocumentos;
                    break;
                case ViewType.RetencionesEmitidos:
                    viewType = ViewType.OtrosDocumentos;
                    break;
                case ViewType.DoctosContaBan:
                    viewType = ViewType.OtrosDocumentos;
                    break;
                case ViewType.PagosRecibidos:
                    viewType = ViewType.OtrosDocumentos;
                    break;
                case ViewType.PagosEmitidos:
                    viewType = ViewType.OtrosDocumentos;
                    break;
            }
            return viewType;
        }

        /// <summary>
        /// Picks the prefilter that goes with GetViewTypeAssociate's view. OtrosDocumentos maps to
        /// CfdiDelProvedor and every other listed view maps to OtrosDocumentos. Emitidos keeps the
        /// CfdiDelProvedor default.
        /// </summary>
        private PreFilter GetPrefilterAssociate(ViewType actualView)
        {
            PreFilter preFilter = PreFilter.CfdiDelProvedor;
            switch (actualView)
            {
                case ViewType.Almacenados:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
                case ViewType.ReciboNomina:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
                case ViewType.OtrosDocumentos:
                    preFilter = PreFilter.CfdiDelProvedor;
                    break;

                case ViewType.RetencionesRecibidos:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
                case ViewType.RetencionesEmitidos:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
                case ViewType.DoctosContaBan:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
                case ViewType.PagosRecibidos:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
                case ViewType.PagosEmitidos:
                    preFilter = PreFilter.OtrosDocumentos;
                    break;
            }
            return preFilter;
        }
    }
}
