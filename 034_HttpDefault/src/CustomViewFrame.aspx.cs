/*
 * Runs a document search view: on the first request it reads query-string parameters into a
 * CustomViewFrameData struct, builds an ActiveControls object with a prefilter and date range
 * chosen by PreFilter, and stores both in session. Postbacks and DirectMethods read those session
 * entries back, so the first-request path of Page_Load must have run before grid refreshes,
 * exports or association actions work. grid_RefreshData and GetExportedDocument build the same
 * query text from dates, column filters, prefilter and search term, and send it to the
 * DigitalStorage service. The refresh binds the returned JSON into the grid store, and the export
 * returns the service result as a string. The remaining DirectMethods act on the selected grid
 * rows, and child windows ask for a client-side grid reload through their reloadgrid events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using SaciEntities.Sessions.Etc;
using TorvoTo.DeliveryServices;
using TorvoTo.DigitalStorageServices;
using TorvoTo.SessionsServices;
using Ext.Net;
using HttpDefault.App_Code;
using DSLCommon;
using Newtonsoft.Json;
using HttpDefault.Add;
using DSLCommon.Add;
using ViewType = DSLCommon.Add.ViewType;
using MetadataDocumentRefApplicationType = DSLCommon.MetadataDocumentRefApplicationType;
using MetadataAppType = DSLCommon.MetadataAppType;
using PVResultHeader = TorvoTo.DigitalStorageServices.PVResultHeader;

namespace HttpDefault
{
    public partial class CustomViewFrame : System.Web.UI.Page
    {
        /// <summary>
        /// Parameters of one view, kept in session under DATA_CUSTOM_VIEW_FRAME between requests;
        /// as a struct it is copied when cast out of session, so later edits to the field stay
        /// local until stored again.
        /// </summary>
        public struct CustomViewFrameData
        {
            public string description;
            public MetadataDocumentRefApplicationType refApplicationType;
            public ViewType viewType;
            public PreFilter preFilter;
            public EnableRemoveAsoc enableRemoveAsoc;
            public string guidReference;
            /// <summary>
            /// Localized label taken from the SiteResource global resources, keyed by the name of
            /// refApplicationType.
            /// </summary>
            public string namedRefApplicationType;
        }
        private const string DATA_CUSTOM_VIEW_FRAME = "dataOfCustomViewFrame";
        /// <summary>
        /// Session key for the ActiveControls of the current view, shared by Page_Load, the refresh
        /// handler, exports and the DirectMethods.
        /// </summary>
        private const string DATA_ACTIVE = "CustomViewFrame.active";

        /// <summary>
        /// Rows per grid page; the refresh handler computes its end index as start plus this value.
        /// </summary>
        private static int pageSize = 25;
        /// <summary>
        /// Per-view state (grid, prefilter, view type, column filters, sort), restored from session
        /// on every request.
        /// </summary>
        ActiveControls active;
        ObSession obSession;

        public CustomViewFrameData dataOfCustomViewFrame;

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Subscriptions belong to this page instance only, so they are added again on
                // every request to keep the windows' reload requests reaching ReloadGridFromUc.
                Window_ReferenceApp.reloadgrid += ReloadGridFromUc;
                Window_Associated.reloadgrid += ReloadGridFromUc;
                Window_AssociatedDetail.reloadgrid += ReloadGridFromUc;
                if (!this.Page.IsPostBack)
                {
                    if (Session["ObSession"] == null)
                    {
                        if (obSession == null)
                        {
                            HttpContext.Current.Response.Redirect("~/sessionError.html", true);
                        }
                    }
                    else
                    {
                        obSession = (ObSession)Session["ObSession"];
                    }
                    int val;
                    // TryParse leaves 0 when a parameter is missing or not numeric, and that 0
                    // then goes through the IsDefined checks below like any other value.
                    int.TryParse(Request["refApplicationType"], out val);
                    int viewtype;
                    int.TryParse(Request["viewType"], out viewtype);
                    int iPreFilter;
                    int.TryParse(Request["preFilter"], out iPreFilter);
                    dataOfCustomViewFrame.description = Request["description"] == null ? "" : Request["description"];
                    dataOfCustomViewFrame.guidReference = Request["guidReference"] == null ? "" : Request["guidReference"];
                    
                    // An undefined number, e.g. refApplicationType=999, is ignored and the field
                    // keeps its default, whose name is then used for the resource lookup.
                    if (Enum.IsDefined(typeof(MetadataDocumentRefApplicationType), val))
                        dataOfCustomViewFrame.refApplicationType = (MetadataDocumentRefApplicationType)val;
                    dataOfCustomViewFrame.namedRefApplicationType = (string)HttpContext.GetGlobalResourceObject("SiteResource", dataOfCustomViewFrame.refApplicationType.ToString());
                    if (Enum.IsDefined(typeof(ViewType), viewtype))
                        dataOfCustomViewFrame.viewType = (ViewType)viewtype;
                    if (Enum.IsDefined(typeof(PreFilter), iPreFilter))
                        dataOfCustomViewFrame.preFilter = (PreFilter)iPreFilter;
                    // Defaults to the OrdenCompra flag when the parameter is absent; a present but
                    // non-numeric value makes TryParse write 0 instead, and no IsDefined check
                    // runs, so combined flag values pass through for getEnableDesAsoc.
                    int enableRemoveAsoc = (int)EnableRemoveAsoc.OrdenCompra;
                    if (Request["enableRemoveAsoc"] != null)
                        int.TryParse(Request["enableRemoveAsoc"], out enableRemoveAsoc);
                    // All struct fields must be set before SetActiveControls, since
                    // getEnableDesAsoc reads refApplicationType and enableRemoveAsoc from this
                    // field.
                    dataOfCustomViewFrame.enableRemoveAsoc = (EnableRemoveAsoc)enableRemoveAsoc;

                    // Set Active Controls
                    SetActiveControls(dataOfCustomViewFrame.preFilter, dataOfCustomViewFrame.viewType, dataOfCustomViewFrame.guidReference);
                    // Saved so the postback branch and the DirectMethods can restore the same
                    // parameters.
                    Session[DATA_CUSTOM_VIEW_FRAME] = dataOfCustomViewFrame;
                }
                else
                {
                    obSession = (ObSession)Session["ObSession"];
                    // Later requests do not re-read the query string; they rely on the struct
                    // saved on the first request.
                    dataOfCustomViewFrame = (CustomViewFrameData)Session[DATA_CUSTOM_VIEW_FRAME];
                    if (obSession == null)
                    {
                        HttpContext.Current.Response.Redirect("~/sessionError.html", true);
                    }
                }
                // The stored rgv belongs to an earlier page instance, so it is swapped for the
                // control with the same ID in this page's tree.
                active = (ActiveControls)Session[DATA_ACTIVE];
                active.rgv = (Ext.Net.GridPanel)this.Page.FindControl(active.rgv.ID);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Sends a client script call to remoteLoad(); used by the three windows' reloadgrid events
        /// and after references are removed.
        /// </summary>
        public void ReloadGridFromUc()
        {
            ExtNet.AddScript("remoteLoad();");
        }
        

        /// <summary>
        /// Sets the date pickers: a false argument gives the first day of last month through the
        /// last day of this month, e.g. in March the range is February 1 to March 31, and in
        /// January AddMonths rolls back to December 1 of the previous year; true keeps the same end
        /// but starts at a fixed early date.
        /// </summary>
        private void InitAdvancedFilters(bool allDocuments)
        {
            int year, month;
            year = DateTime.Now.Year;
            month = DateTime.Now.Month;
            if (!allDocuments)
            {
                int month2, year2;
                month2 = DateTime.Now.AddMonths(-1).Month;
                year2 = DateTime.Now.AddMonths(-1).Year;
                int days = DateTime.DaysInMonth(year, month);
                DateTime end = new DateTime(year, month, days);
                DateTime start = new DateTime(year2, month2, 1);
                this.dtFrom.Value = start;
                this.dtTo.Value = end;
            }
            else
            {
                int days = DateTime.DaysInMonth(year, month);
                DateTime end = new DateTime(year, month, days);
                DateTime start = new DateTime(1800, 1, 1);
                this.dtFrom.Value = start;
                this.dtTo.Value = end;
            }
        }

        #region Refresh Data
        /// <summary>
        /// Store refresh handler: builds the search query, calls SearchDocumentDSL for one page and
        /// binds the JSON rows into the grid's store, reporting the total row count back to the
        /// grid.
        /// </summary>
        protected void grid_RefreshData(object sender, StoreRefreshDataEventArgs e)
        {
            // These parse outside the try block, so a missing or non-numeric parameter raises out
            // of the handler.
            int startRemote = int.Parse(e.Parameters["startRemote"]);
            int limitRemote = int.Parse(e.Parameters["limitRemote"]);
            string columnFilter = e.Parameters["columnFilter"];
            active.columnFilters = SearchExtensions.GetFilters(columnFilter, active.prefilter);
            // A negative start is clamped to 0; e.g. Start 50 gives end 75 with a page size of 25.
            int start = e.Start < 0 ? 0 : e.Start;
            int end = start + pageSize;
            active.sortColumn = e.Sort + " " + e.Dir.ToString().ToLower();
            StringBuilder query = new StringBuilder();
            int total = 0;
            // The grid is found by the ID recorded in active, so it must match a control in this
            // page.
            Ext.Net.GridPanel myGridPanel = (Ext.Net.GridPanel)this.Page.FindControl(active.rgv.ID);
            Ext.Net.Store myStore = myGridPanel.GetStore();
            DigitalStorageClient proxy = new DigitalStorageClient();
            active = (ActiveControls)Session[DATA_ACTIVE];
            try
            {
                DateTime dFrom, dTo;
                // A null or unparsable picker value leaves DateTime.MinValue in the out variable.
                DateTime.TryParse(dtFrom.Value != null ? dtFrom.Value.ToString() : "", out dFrom);
                DateTime.TryParse(dtTo.Value != null ? dtTo.Value.ToString() : "", out dTo);
                // Only the ViewAll view filters on timeStamp, done by rewriting the quoted
                // "fecha:" prefix in the text from GetFilterDates; if that text is absent, Replace
                // changes nothing.
                if (active.ViewType != ViewType.ViewAll)
                {
                    query.Append(SearchExtensions.GetFilterDates(dFrom, dTo));
                }
                else
                {
                    query.Append(SearchExtensions.GetFilterDates(dFrom, dTo).Replace("\"fecha:", "\"timeStamp:"));
                }
                string SortNameRequested = string.Empty;
                bool isDescending = false;
                // The grid's sort column is mapped to a search field name with the prefilter; an
                // empty result falls back to "fecha" before the call.
                SortNameRequested = SearchExtensions.GetFilterNameByString(e.Sort, active.prefilter);
                SortFieldType SortFieldType = SearchExtensions.GetSortFieldType(SortNameRequested);
                if (!string.IsNullOrEmpty(e.Dir.ToString()))
                {
                    // Only a case-insensitive "desc" sorts descending; anything else sorts
                    // ascending.
                    isDescending = e.Dir.ToString().ToLower() == "desc";
                }
                // Parts are joined with spaces in a fixed order: dates, column filters, prefilter,
                // then the search term.
                if (!string.IsNullOrEmpty(active.columnFilters))
                {
                    query.Append(" " + active.columnFilters);
                }
                if (!string.IsNullOrEmpty(active.prefilter))
                {
                    query.Append(" " + active.prefilter);
                }
                if (!string.IsNullOrEmpty(txtSearchTerm.Text))
                {
                    // Quotes are stripped from the term so it stays one quoted phrase;
                    // approximation mode appends a tilde inside the quotes, e.g. abc becomes
                    // "abc~".
                    if (chkAproximaciones.Checked)//Se agrega filtrado por aproximaciones
                        query.Append(" \"" + txtSearchTerm.Text.Replace("\"", "") + "~\"");
                    else
                        query.Append(" \"" + txtSearchTerm.Text.Replace("\"", "") + "\"");
                }
                // The page's ViewType is mapped to the service's enum by member name; Enum.Parse
                // throws if the service enum lacks that name, which the catch turns into a total
                // of 0.
                TorvoTo.DigitalStorageServices.ViewType viewType = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());
                if (string.IsNullOrEmpty(SortNameRequested))
                {
                    SortNameRequested = "fecha";
                }
                PVResultHeader result = proxy.SearchDocumentDSL(obSession.Guid, query.ToString(), start, end, SortNameRequested, isDescending, SortFieldType, viewType);
                // Without a result or JSON the store is not rebound and the total stays 0.
                if (result != null && !string.IsNullOrEmpty(result.PVResultsJSON))
                {
                    object data = JsonConvert.DeserializeObject(result.PVResultsJSON);
                    myStore.DataSource = data;
                    myStore.DataBind();
                    total = result.TotalRows;
                }
            }
            catch (Exception)
            {
                // Any failure saves active back to session and returns a total of 0.
                Session[DATA_ACTIVE] = active;
            }
            e.Total = total;

        }
        #endregion
        #endregion

        #region Controls
        /// <summary>
        /// Writes the current active object back to session.
        /// </summary>
        private void ClearTab()
        {
            Session[DATA_ACTIVE] = active;
        }
        #endregion

        /// <summary>
        /// Builds a fresh ActiveControls for a PreFilter: sets the grid, the prefilter text, menu
        /// and button visibility and the date range, then saves it to session; the default case
        /// sets only the date range.
        /// </summary>
        private void SetActiveControls(DSLCommon.Add.PreFilter type, ViewType viewType, string guidReference)
        {
            try
            {
                active = new ActiveControls();
                active.ViewType = viewType;


                // Base clause shared by the pending views; each clause ends with a space so
                // clauses appended after it stay separated.
                string preFilterPending = "\"appStatus:Recibido\" ";
                switch (type)
                {
                    case PreFilter.Rep_Emis:
                        active.rgv = gridAlmacenados;
                        // Limits results to documents whose issuer RFC equals the one in the
                        // session's ControlTagSaci.
                        active.prefilter = "\"emisor rfc:" + obSession.ControlTagSaci.Rfc + "\" ";
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.VPendientesAll:
                        active.rgv = gridAlmacenados;
                        active.prefilter = preFilterPending;
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.VPendientesFlete:
                        active.rgv = gridAlmacenados;
                        active.prefilter = preFilterPending + "\"appTypeReference:NOT Comercial\" ";
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.VPendientesAsociar:
                        active.rgv = gridAlmacenados;
                        active.prefilter = preFilterPending;
                        // This view hides one associate menu item and shows the other.
                        this.MnuiAsociarDoc.Hidden = true;
                        this.MenuItemAsoc2.Hidden = false;
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.VCuentasporPagar:
                        active.rgv = gridAlmacenados;
                        // Yields the text "appStatus:Recibido" followed by two appNoPaymentStatus
                        // clauses joined by OR, each quoted.
                        active.prefilter = preFilterPending + "\"appNoPaymentStatus:Proyectado\" OR \"appNoPaymentStatus:NOT Pagado\" ";
                        InitAdvancedFilters(false);
                        break;
                    case PreFilter.VMasProximapPagar:
                        active.rgv = gridAlmacenados;
                        active.prefilter = preFilterPending;
                        InitAdvancedFilters(false);
                        break;

                    case PreFilter.VDocumentosAsociados:
                        active.rgv = gridAlmacenados;
                        // The reference guid from the query string is HTML-encoded before being
                        // placed inside the quoted clause.
                        active.prefilter = "\"DocumentReferences:" + HttpUtility.HtmlEncode(guidReference) + "\" ";
                        this.MnuiDesasociarDoc.Hidden = false;
                        this.MnuiAsociarDoc.Hidden = true;
                        this.btnDesasociarDoc.Hidden = false;
                        this.btnAsociarDoc.Hidden = true;
                        // getEnableDesAsoc returns true when removal is not allowed, which is why
                        // it is assigned to Disabled.
                        this.MnuiDesasociarDoc.Disabled = getEnableDesAsoc();
                        this.btnDesasociarDoc.Disabled = getEnableDesAsoc();
                        // Associated documents are searched with the full date range rather than
                        // the two-month window.
                        InitAdvancedFilters(true);
                        break;
                    default:
                        InitAdvancedFilters(false);
                        break;
                }

                Session[DATA_ACTIVE] = active;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns false, enabling removal, only when refApplicationType is one of four types and
        /// the matching bit is set in enableRemoveAsoc; e.g. Recepcion with only the default
        /// OrdenCompra flag returns true, so removal stays disabled.
        /// </summary>
        private bool getEnableDesAsoc()
        {
            if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.OrdenCompra && 
                ((dataOfCustomViewFrame.enableRemoveAsoc & EnableRemoveAsoc.OrdenCompra) == EnableRemoveAsoc.OrdenCompra)) 
                return false;
            else if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.Recepcion && 
                ((dataOfCustomViewFrame.enableRemoveAsoc & EnableRemoveAsoc.Recepcion) == EnableRemoveAsoc.Recepcion)) 
                return false;
            else if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.Traslado && 
                ((dataOfCustomViewFrame.enableRemoveAsoc & EnableRemoveAsoc.Traslado) == EnableRemoveAsoc.Traslado)) 
                return false;
            else if (dataOfCustomViewFrame.refApplicationType == MetadataDocumentRefApplicationType.Factura && 
                ((dataOfCustomViewFrame.enableRemoveAsoc & EnableRemoveAsoc.Factura) == EnableRemoveAsoc.Factura)) 
                return false;
            else
                return true;
        }
        /// <summary>
        /// Collects the record IDs of the selected rows and opens the reference window with them; a
        /// type number that is not defined in MetadataAppType becomes None.
        /// </summary>
        [DirectMethod]
        public void ShowDetails(int type)
        {
            try
            {
                active = (ActiveControls)Session[DATA_ACTIVE];
                // The selection comes from the grid held in session; a grid whose primary
                // selection model is not a RowSelectionModel gives null and falls to the
                // no-selection message.
                var sm = ((Ext.Net.GridPanel)active.rgv).SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> ids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        ids.Add(row.RecordID);
                    }
                    MetadataAppType metadataAppType = MetadataAppType.None;
                    if (Enum.IsDefined(typeof(MetadataAppType), type))
                        metadataAppType = (MetadataAppType)type;

                    Window_ReferenceApp.SetDetails(ids, metadataAppType);
                    Window_ReferenceApp.Show();
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }
            }
            catch (Exception e)
            {
                // Any failure is shown to the user with the exception text rather than raised.
                ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = e.Message, Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
            }
        }

        /// <summary>
        /// Opens the association window for the selected rows with the description, reference guid
        /// and type name saved on the first request; unlike ShowDetails it uses the active restored
        /// in Page_Load.
        /// </summary>
        [DirectMethod]
        public void Associated()
        {
            try
            {

                var sm = ((Ext.Net.GridPanel)active.rgv).SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> ids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        ids.Add(row.RecordID);
                    }
                    Window_Associated.SetDetails(ids, dataOfCustomViewFrame.description, dataOfCustomViewFrame.guidReference, dataOfCustomViewFrame.refApplicationType.ToString());
                    Window_Associated.Show();
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Error", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }

            }
            catch (Exception)
            {
                
                // Rethrown so the DirectMethod call reports the failure to the client.
                throw;
            }
        }


        /// <summary>
        /// Removes the link between each selected document and the reference guid, then reloads the
        /// grid and confirms; a failing call stops the loop and leaves earlier removals in place.
        /// </summary>
        [DirectMethod]
        public void RemoveAssociated()
        {
            try
            {
                var sm = ((Ext.Net.GridPanel)active.rgv).SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    // Removal needs a reference guid; an empty one from the query string shows an
                    // error instead.
                    if (!string.IsNullOrEmpty(dataOfCustomViewFrame.guidReference))
                    {
                        foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                        {
                            DigitalStorageClient proxy = new DigitalStorageClient();
                            //Remover Relación Agregar-Documento
                            proxy.RemoveReference(obSession.Guid, row.RecordID, dataOfCustomViewFrame.guidReference);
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
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                // Runs on success, on error messages and on exceptions alike, so the client mask
                // is always hidden.
                ExtNet.Mask.Hide();
            }
        }
        /// <summary>
        /// Opens the associated-detail window for the selected rows, passing the removal flags so
        /// it can apply the same permissions.
        /// </summary>
        [DirectMethod]
        public void AssociatedDetail()
        {
            try
            {
                var sm = ((Ext.Net.GridPanel)active.rgv).SelectionModel.Primary as RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> ids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        ids.Add(row.RecordID);
                    }
                    Window_AssociatedDetail.SetDetails(ids, dataOfCustomViewFrame.enableRemoveAsoc);
                    Window_AssociatedDetail.Show();
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }

            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Returns the delivery service's PDF result for one document as is, using the session
        /// object read straight from the current context.
        /// </summary>
        [DirectMethod(Timeout = 180000)]
        public string GetPDF(string aGuidDocument)
        {
            //Se consume el delivery
            DeliveryClient proxy = new DeliveryClient();

            //Se obtiene el contexto y se carga en la variable ct de tipo ObSession, entre paréntesis se indica el tipo (ObSession)
            ObSession ct = (ObSession)HttpContext.Current.Session["ObSession"];
            string PDF = proxy.GetPDF(ct.Guid, aGuidDocument);
            return PDF;
        }

        /// <summary>
        /// The name is upper-cased before matching, so only enum members whose names are upper case
        /// can match; any other name falls back to ZIP, and a null name throws at ToUpper.
        /// </summary>
        [DirectMethod(Timeout = 180000)]
        public string GetDocuments(string columnFilter, string sortColumn, string sortDir, string file)
        {
            file = file.ToUpper();
            ExportDocumentDSLDocumentType type = ExportDocumentDSLDocumentType.ZIP;
            if (Enum.IsDefined(typeof(ExportDocumentDSLDocumentType), file))
                type = (ExportDocumentDSLDocumentType)Enum.Parse(typeof(ExportDocumentDSLDocumentType), file, true);

            return this.GetExportedDocument(columnFilter, sortColumn, sortDir, type);
        }
        /// <summary>
        /// Builds the same query as grid_RefreshData but from the given filter and sort values,
        /// from row 0 up to a fixed high end, and returns the service's export result.
        /// </summary>
        private string GetExportedDocument(string columnFilter, string sortColumn, string sortDir,
            ExportDocumentDSLDocumentType documentType)
        {
            string documento = "";
            // Uses the prefilter of the active restored in Page_Load, before the session re-read
            // further down.
            string columnFilters = SearchExtensions.GetFilters(columnFilter, active.prefilter);
            int start = 0;
            int end = 99999999;
            string sortColumnDir = sortColumn + " " + sortDir.ToLower();

            StringBuilder query = new StringBuilder();
            int total = 0;
            DigitalStorageClient proxy = new DigitalStorageClient();
            active = (ActiveControls)Session[DATA_ACTIVE];
            try
            {
                DateTime dFrom, dTo;

                DateTime.TryParse(dtFrom.Value != null ? dtFrom.Value.ToString() : "", out dFrom);
                DateTime.TryParse(dtTo.Value != null ? dtTo.Value.ToString() : "", out dTo);

                if (active.ViewType != ViewType.ViewAll)
                {
                    query.Append(SearchExtensions.GetFilterDates(dFrom, dTo));
                }
                else
                {
                    query.Append(SearchExtensions.GetFilterDates(dFrom, dTo).Replace("\"fecha:", "\"timeStamp:"));
                }

                string SortNameRequested = string.Empty;
                bool isDescending = false;

                SortNameRequested = SearchExtensions.GetFilterNameByString(sortColumn, active.prefilter);
                SortFieldType SortFieldType = SearchExtensions.GetSortFieldType(SortNameRequested);
                if (!string.IsNullOrEmpty(sortDir))
                {
                    isDescending = sortDir.ToLower() == "desc";
                }

                if (!string.IsNullOrEmpty(columnFilters))
                {
                    query.Append(" " + columnFilters);
                }
                if (!string.IsNullOrEmpty(active.prefilter))
                {
                    query.Append(" " + active.prefilter);
                }
                if (!string.IsNullOrEmpty(txtSearchTerm.Text))
                {

                    if (chkAproximaciones.Checked)//Se agrega filtrado por aproximaciones
                        query.Append(" \"" + txtSearchTerm.Text.Replace("\"", "") + "~\"");
                    else
                        query.Append(" \"" + txtSearchTerm.Text.Replace("\"", "") + "\"");
                }
                TorvoTo.DigitalStorageServices.ViewType viewType = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());
                if (string.IsNullOrEmpty(SortNameRequested))
                {
                    SortNameRequested = "fecha";
                }
                // The export uses the same sort fallback, view type mapping and date field choice
                // as the grid refresh.
                documento = proxy.ExportDocumentDSL(obSession.Guid, query.ToString(), start, end, SortNameRequested, isDescending, 
                    SortFieldType, viewType, documentType);
            }
            catch (Exception)
            {
                // On failure the method returns an empty string after saving active back to
                // session.
                Session[DATA_ACTIVE] = active;
            }
            return documento;
        }
        /// <summary>
        /// Exports only the selected rows through the delivery service; an empty string is returned
        /// when nothing is selected or the export fails, and both cases show a message.
        /// </summary>
        [DirectMethod(Timeout = 180000)]
        public string GetDocumentsSelected()
        {
            string documento = "";
            DeliveryClient proxy = new DeliveryClient();
            active = (ActiveControls)Session[DATA_ACTIVE];
            try
            {
                var rsm = ((Ext.Net.GridPanel)active.rgv).SelectionModel.Primary as RowSelectionModel;
                if (rsm != null && rsm.SelectedRows.Count > 0)
                {

                    List<string> ids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in rsm.SelectedRows)
                    {
                        ids.Add(row.RecordID);
                    }
                    documento = proxy.ExportDocuments(obSession.Guid, ids.ToArray());

                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No se seleccionó ningún registro", Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
                }
            }
            catch (Exception ex)
            {
                ExtNet.Msg.Show(new MessageBoxConfig { Title = "Ocurrió un problema", Message = "No fue posible exportar los documentos. " + ex.Message, Buttons = MessageBox.Button.OK, Icon = MessageBox.Icon.ERROR });
            }

            return documento;
        }
    }
}
