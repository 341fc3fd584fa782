/*
 * Runs a document viewer page whose tabs each list one kind of stored document in an Ext.Net grid,
 * with the rows supplied by a document search service. On first load it reads the user's session,
 * picks which of nine tab panels to show, and stores an ActiveControls object under DATA_ACTIVE.
 * Every later request reads that object back, and OnTabChange rewrites its prefilter, grid and
 * view type. grid_RefreshData and GetExportedDocument both join the date range, column filters,
 * tab prefilter and free text into one search string, then either page the results into the active
 * grid or ask for an export file. The other direct methods act on the rows selected in the active
 * grid.
 */
using DSLCommon.Add;
using Ext.Net;
using HttpDefault.App_Code;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SaciEntities.Sessions;
using SaciEntities.Sessions.Etc;
using TorvoTo.ConfigurationServices;
using TorvoTo.DeliveryServices;
using TorvoTo.DigitalStorageServices;
using TorvoTo.FiscalServices;
using TorvoTo.SessionsServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using UtilsExtensions;
using ViewType = DSLCommon.Add.ViewType;
using PreFilter = DSLCommon.Add.PreFilter;

namespace HttpDefault
{
    public partial class VisorADD : System.Web.UI.Page
    {
        private static int pageSize = 50;

        /// <summary>
        /// Sum shown by SetTotales. It belongs to the page instance, so it is 0 at the start of
        /// each request and only changes when grid_RefreshData asks the service for a sum.
        /// </summary>
        private decimal TotalSum = 0;
        /// <summary>
        /// Holds the active tab's grid, view type, prefilter, column filters and sort column. The
        /// object lives in session under DATA_ACTIVE, so it carries over between requests, and this
        /// field is reassigned from session on every load.
        /// </summary>
        App_Code.ActiveControls active;
        /// <summary>
        /// Filled in Page_Load on every request. GetDocumentsSelected,
        /// GetDocumentsSelectedDoctosDigitales, GetExportedDocument and GetDocumentsList read this
        /// field rather than reading session again, so they depend on Page_Load having run first.
        /// </summary>
        private ObSession obSession;
        //Const ENABLE_REMOVE_ASOC To session ENABLE_REMOVE_ASOC= VisorADD.enableRemoveAsoc;
        private const string ENABLE_REMOVE_ASOC = "VisorADD.enableRemoveAsoc";
        /// <summary>
        /// Start of the description passed to the associate window. Associate adds a space and the
        /// current short date after it.
        /// </summary>
        private const string DEFAULT_VALUE_ASOC_DESCRIPT = "Documento Asociado";
        /// <summary>
        /// Session key under which the shared ActiveControls object is stored between requests.
        /// </summary>
        private const string DATA_ACTIVE = "VisorADD.active";

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // These three handlers are attached on every request, postbacks included, so a
                // child window that raises reloadgrid during a direct event reaches
                // ReloadGridFromUc.
                Window_ReferenceApp.reloadgrid += new HttpDefault.Add.windowReferenceApp.ReloadGridFromParent(ReloadGridFromUc);
                Window_AssociatedDetail.reloadgrid += new HttpDefault.Add.windowAssociatedDetail.ReloadGridFromParent(ReloadGridFromUc);
                WindowAssociate_Recived.reloadgrid += new HttpDefault.Add.windowAssociate_Received.ReloadGridFromParent(ReloadGridFromUc);

                if (!this.Page.IsPostBack)
                {
                    if (Session["ObSession"] == null)
                    {
                        // Response.Redirect with a single argument ends the response, so nothing
                        // after it runs for a request with no session object.
                        Response.Redirect("Logout.aspx");
                    }
                    else
                    {
                        obSession = (ObSession)Session["ObSession"];
                    }

                    ISessionServices iss = new SessionServicesClient();
                    // The service session is looked up by the guid of the web session. Its values
                    // arrive as an array of key=value strings.
                    Session session = iss.GetSession(new Session() { guid = obSession.Guid });
                    string[] values = iss.GetValues(session);
                    // The nine keys a user profile can set to override the default tab set. Each
                    // key matches one panel in VistaPersonalizada.
                    var pestanas = new String[] { "PFacturasRecibidas", "PFacturasEmitidas", "PSobreRecibos", "POtrosDocumentos", "PRetencionesRecibidas", "PRetencionesEmitidas", "PContabilidadElectronica", "PPagosRecibidos", "PPagosEmitidos" };

                    Dictionary<string, string> sessionValuesDictionary = new Dictionary<string, string>();
                    foreach (var value in values)
                    {
                        // Split on '=' keeps only the first two parts: "a=b=c" gives key "a" and
                        // value "b". A value with no '=' throws at ElementAt(1), and a repeated
                        // key throws in Dictionary.Add. Either exception reaches the outer catch
                        // and is rethrown.
                        var valueSplit = value.Split('=');
                        sessionValuesDictionary.Add(valueSplit.ElementAt(0), valueSplit.ElementAt(1));
                    }

                    // Deferred query that yields the tab keys present in the session values. It is
                    // evaluated only by the Count() call below.
                    var existsPages = (from pestana in pestanas
                                       where sessionValuesDictionary.Any(p => pestana == p.Key)
                                       select pestana);

                    // When none of the nine keys is present, the application type chooses a fixed
                    // mask. When any key is present, every panel is hidden first and only the keys
                    // present can show their panel again, so a panel whose key is missing stays
                    // hidden.
                    if (existsPages.Count() == 0)
                    {
                        switch (session.aplication.type)
                        {
                            case SaciEntities.Sessions.Type.Despachos: // "Nominas":
                                MascaraNominas();
                                break;
                            case SaciEntities.Sessions.Type.Administrativos: // "Contabilidad":
                                MascaraContabilidad();
                                break;
                            case SaciEntities.Sessions.Type.Bancos: // "Bancos":
                                MascaraBancos();
                                break;
                            case SaciEntities.Sessions.Type.Comercial: // "Comercial":
                            case SaciEntities.Sessions.Type.GestionDocumental: // "Gestión Documental":
                            case SaciEntities.Sessions.Type.OperacionesProceso: // "Operaciones y Proceso": 
                                MascaraComercial();
                                break;
                            default: // "Fiscal":
                                MascaraDefault();
                                break;
                        }
                    }
                    else
                    {
                        pnlAlmacenados.Hidden = true;
                        pnlEmitidos.Hidden = true;
                        pnlReciboNomina.Hidden = true;
                        pnlOtrosDocumentos.Hidden = true;
                        pnlRetencionesRecibidas.Hidden = true;
                        pnlRetencionesEmitidas.Hidden = true;
                        pnlDoctosContaBan.Hidden = true;
                        pnlPagosRecibidos.Hidden = true;
                        pnlPagosEmitidos.Hidden = true;

                        // Each present key's value is read as a boolean meaning hidden.
                        VistaPersonalizada(sessionValuesDictionary);
                    }
                    int enableRemoveAsoc = 1; //Default = 1 habilita remover asociados
                    // A missing parameter keeps the default of 1. A value that is present but
                    // unparsable becomes 0, because int.TryParse writes 0 on failure; "abc"
                    // therefore yields 0, not 1.
                    if (Request["enableRemoveAsoc"] != null) int.TryParse(Request["enableRemoveAsoc"], out enableRemoveAsoc);
                    // Stored as the enum value that AssociatedDetail unboxes later. If this entry
                    // is absent, that unboxing throws.
                    Session[ENABLE_REMOVE_ASOC] = (DSLCommon.Add.EnableRemoveAsoc)enableRemoveAsoc;
                    // The initial state is the received-invoices grid with the IncomeInvoice view.
                    // No prefilter is assigned here; only OnTabChange sets one.
                    active = new ActiveControls();
                    Session[DATA_ACTIVE] = active;
                    active.rgv = gridAlmacenados;
                    active.ViewType = DSLCommon.Add.ViewType.IncomeInvoice;
                    InitAdvancedFilters();
                    txtSearchTerm.Focus();
                }
                else
                {
                    obSession = (ObSession)Session["ObSession"];
                    if (obSession == null)
                    {
                        Response.Redirect("Logout.aspx");
                    }
                }
                // The ActiveControls object stored in session keeps a GridPanel from the page
                // instance that created it. Looking the grid up again by ID binds active.rgv to
                // this request's control tree, which the selection-based methods read.
                active = (ActiveControls)Session[DATA_ACTIVE];
                active.rgv = (GridPanel)this.Page.FindControl(active.rgv.ID);
                ConfigurationClient csc = new ConfigurationClient();
                // Server, user name and password for the storage lookup all come from the
                // AppSettings section registered for "Saci.exe" in the configuration service.
                string dbServer = (string)csc.GetValue("Saci.exe", "AppSettings", "DBServerName");
                string dbUsername = (string)csc.GetValue("Saci.exe", "AppSettings", "DBUserName");
                string dbPwd = (string)csc.GetValue("Saci.exe", "AppSettings", "DBPassword");
                // Without the directory database the company's store is the file index, and the
                // search controls stay.
                string EngineName = string.Empty;
                try
                {
                    // If this lookup throws, the exception is swallowed and EngineName stays
                    // empty, so the comparison below leaves the search controls visible.
                    EngineName = DSLCommon.SQLStorage.SqlConnector.getStorageName(obSession.ControlTagSaci.GuidDSL, dbServer, dbUsername, dbPwd);
                }
                catch (Exception)
                {
                }
                // string.Equals is ordinal and case-sensitive, so only the exact text "SQL" hides
                // the two display fields, the search box and the approximate-match checkbox.
                if (EngineName.Equals("SQL"))
                {
                    DisplayField2.Visible = false;
                    txtSearchTerm.Visible = false;
                    chkAproximaciones.Visible = false;
                    DisplayField3.Visible = false;
                }

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// Hides eight of the nine panels, leaves only the payroll receipts panel, and makes it the
        /// active tab.
        /// </summary>
        private void MascaraNominas()
        {
            pnlAlmacenados.Hidden = true;
            pnlEmitidos.Hidden = true;
            pnlOtrosDocumentos.Hidden = true;
            pnlRetencionesEmitidas.Hidden = true;
            pnlRetencionesRecibidas.Hidden = true;
            pnlDoctosContaBan.Hidden = true;
            tabPanelMain.ActiveTab = pnlReciboNomina;
            pnlPagosRecibidos.Hidden = true;
            pnlPagosEmitidos.Hidden = true;
        }

        /// <summary>
        /// Hides only the payroll receipts panel, leaving the other eight visible.
        /// </summary>
        private void MascaraContabilidad()
        {
            pnlReciboNomina.Hidden = true;
        }

        /// <summary>
        /// Hides the payroll receipts and accounting documents panels, leaving seven visible.
        /// </summary>
        private void MascaraBancos()
        {
            pnlReciboNomina.Hidden = true;
            pnlDoctosContaBan.Hidden = true;
        }

        /// <summary>
        /// Hides six panels, leaving only received invoices, issued invoices and other documents
        /// visible.
        /// </summary>
        private void MascaraDefault()
        {
            pnlReciboNomina.Hidden = true;
            pnlRetencionesEmitidas.Hidden = true;
            pnlRetencionesRecibidas.Hidden = true;
            pnlDoctosContaBan.Hidden = true;
            pnlPagosEmitidos.Hidden = true;
            pnlPagosRecibidos.Hidden = true;
        }

        /// <summary>
        /// Hides four panels, leaving received and issued invoices, other documents and both
        /// payment panels visible.
        /// </summary>
        private void MascaraComercial()
        {
            pnlReciboNomina.Hidden = true;
            pnlRetencionesEmitidas.Hidden = true;
            pnlRetencionesRecibidas.Hidden = true;
            pnlDoctosContaBan.Hidden = true;
        }

        /// <summary>
        /// Sets each panel's Hidden flag from the value of its own key and leaves panels without a
        /// key as they are. Convert.ToBoolean accepts only "true" or "false", in any case and with
        /// surrounding spaces; a value such as "1" throws FormatException, which Page_Load
        /// rethrows.
        /// </summary>
        public void VistaPersonalizada(Dictionary<string, string> aPestanas)
        {
            if (aPestanas.ContainsKey("PFacturasRecibidas"))
            {
                pnlAlmacenados.Hidden = System.Convert.ToBoolean(aPestanas["PFacturasRecibidas"]);
            }
            if (aPestanas.ContainsKey("PFacturasEmitidas"))
            {
                pnlEmitidos.Hidden = System.Convert.ToBoolean(aPestanas["PFacturasEmitidas"]);
            }
            if (aPestanas.ContainsKey("PSobreRecibos"))
            {
                pnlReciboNomina.Hidden = System.Convert.ToBoolean(aPestanas["PSobreRecibos"]);
            }
            if (aPestanas.ContainsKey("POtrosDocumentos"))
            {
                pnlOtrosDocumentos.Hidden = System.Convert.ToBoolean(aPestanas["POtrosDocumentos"]);
            }
            if (aPestanas.ContainsKey("PRetencionesRecibidas"))
            {
                pnlRetencionesRecibidas.Hidden = System.Convert.ToBoolean(aPestanas["PRetencionesRecibidas"]);
            }
            if (aPestanas.ContainsKey("PRetencionesEmitidas"))
            {
                pnlRetencionesEmitidas.Hidden = System.Convert.ToBoolean(aPestanas["PRetencionesEmitidas"]);
            }
            if (aPestanas.ContainsKey("PContabilidadElectronica"))
            {
                pnlDoctosContaBan.Hidden = System.Convert.ToBoolean(aPestanas["PContabilidadElectronica"]);
            }
            if (aPestanas.ContainsKey("PPagosRecibidos"))
            {
                pnlPagosRecibidos.Hidden = System.Convert.ToBoolean(aPestanas["PPagosRecibidos"]);
            }
            if (aPestanas.ContainsKey("PPagosEmitidos"))
            {
                pnlPagosEmitidos.Hidden = System.Convert.ToBoolean(aPestanas["PPagosEmitidos"]);
            }
        }

        /// <summary>
        /// Sends a script that calls the client function remoteLoad, which makes the browser reload
        /// the grid. Page_Load wires the three child windows to this method, and DeleteDocuments
        /// calls it after deleting.
        /// </summary>
        public void ReloadGridFromUc()
        {
            Ext.Net.ExtNet.AddScript("remoteLoad();");
        }

        /// <summary>
        /// Sets the default date range to run from the first day of the previous month to the last
        /// day of the current month. In January, for example, the previous month falls in the prior
        /// year, so Start is the first of December of that year and End is the thirty-first of
        /// January.
        /// </summary>
        private void InitAdvancedFilters()
        {
            int CurrentYear = DateTime.Now.Year;
            int CurrentMonth = DateTime.Now.Month;
            int PreviousMonth = DateTime.Now.AddMonths(-1).Month;
            int PreviousYear = DateTime.Now.AddMonths(-1).Year;
            int DaysInCurrentMonth = DateTime.DaysInMonth(CurrentYear, CurrentMonth);
            DateTime End = new DateTime(CurrentYear, CurrentMonth, DaysInCurrentMonth);
            DateTime Start = new DateTime(PreviousYear, PreviousMonth, 1);

            dtFrom.Value = Start;
            dtTo.Value = End;
        }

        /// <summary>
        /// Store refresh handler for the active grid. It builds the search string, asks the storage
        /// service for one page of rows, and reports the total row count back to the grid's pager
        /// through e.Total.
        /// </summary>
        protected void grid_RefreshData(object sender, StoreRefreshDataEventArgs e)
        {
            // Se valida el parametro columnFilter para que permita la busqueda cuando el campo viene vacio
            string storeFilter = e.Parameters["columnFilter"];
            // Holds the page-size combo value of the active view's tab. That value is used only
            // when the grid sends no positive limit.
            object size_old = 0;
            bool sortUnique = false;
            active.columnFilters = SearchExtensions.GetFilters(storeFilter, active.prefilter);
            // A negative start from the client is clamped to 0.
            int start = e.Start < 0 ? 0 : e.Start;
            int stop = 0;
            size_old = 0;
            if (active.ViewType == DSLCommon.Add.ViewType.OtherDocs)
            {
                size_old = ComboBox1.Value;
                // For OtherDocs and ElectronicAccounting, sortUnique makes the totals labels show
                // plain "Total:" and skips the sum query.
                sortUnique = true;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.OutcomeInvoice)
            {
                size_old = ComboBox4.Value;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.IncomeInvoice)
            {
                size_old = ComboBox3.Value;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.BalanceSheet)
            {
                size_old = ComboBox2.Value;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.OutcomeRetention)
            {
                size_old = ComboRetRecibidas.Value;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.IncomeRetention)
            {
                size_old = ComboRetEmitidas.Value;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.ElectronicAccounting)
            {
                size_old = ComboDoctosContaBan.Value;
                sortUnique = true;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.PaymentIncome)
            {
                size_old = ComboPagosRecibidos.Value;
            }
            if (active.ViewType == DSLCommon.Add.ViewType.PaymentOutcome)
            {
                size_old = ComboPagosEmitidos.Value;
            }
            // The page is the half-open range from start to stop. Start 100 with limit 50 gives
            // stop 150. With no limit and a combo value of 25, stop is start plus 25. A null combo
            // value converts to 0. A non-numeric value throws here, before the try block, so the
            // exception leaves the handler.
            if (e.Limit > 0)
            {
                stop = start + e.Limit;
            }
            else
            {
                stop = start + Convert.ToInt32(size_old);
            }
            // Stored as the column name and the lowercased direction, for example "fecha asc".
            active.sortColumn = e.Sort + " " + e.Dir.ToString().ToLower();

            System.Text.StringBuilder searchTerm = new System.Text.StringBuilder();
            int totalCount = 0;

            Ext.Net.GridPanel rgv = (Ext.Net.GridPanel)this.Page.FindControl(active.rgv.ID);
            Store myStore = rgv.GetStore();

            TorvoTo.DigitalStorageServices.DigitalStorageClient dsc = new TorvoTo.DigitalStorageServices.DigitalStorageClient();


            active = (ActiveControls)Session[DATA_ACTIVE];
            try
            {
                DateTime dateFrom;
                DateTime.TryParse(dtFrom.Value != null ? dtFrom.Value.ToString() : "", out dateFrom);
                DateTime dateTo;
                DateTime.TryParse(dtTo.Value != null ? dtTo.Value.ToString() : "", out dateTo);

                // The date-range clause is written for the field "fecha". Other documents and
                // accounting documents rename it to the field their own records carry.
                switch (active.ViewType)
                {
                    case DSLCommon.Add.ViewType.OtherDocs:
                        searchTerm.Append(SearchExtensions.GetFilterDates(dateFrom, dateTo)
                            .Replace("\"fecha:", "\"timeStamp:"));
                        break;
                    // Se agrego para que filtre como los pdf`s de los comprobantes contables
                    case DSLCommon.Add.ViewType.ElectronicAccounting:
                        searchTerm.Append(SearchExtensions.GetFilterDates(dateFrom, dateTo)
                            .Replace("\"fecha:", "\"EmisionDate:"));
                        break;
                    default:
                        searchTerm.Append(SearchExtensions.GetFilterDates(dateFrom, dateTo));
                        break;

                }



                string sortField = string.Empty;
                bool ascending = true;

                // The grid column name is mapped to a storage field name using the tab's
                // prefilter, and the sort type is derived from that field name. An empty result is
                // replaced by a per-view default further down.
                sortField = SearchExtensions.GetFilterNameByString(e.Sort, active.prefilter);
                TorvoTo.DigitalStorageServices.SortFieldType sfType = SearchExtensions.GetSortFieldType(sortField);

                if (!string.IsNullOrEmpty(e.Dir.ToString()))
                {
                    ascending = e.Dir.ToString().ToLower() == "asc" ? false : true;
                }

                // The search string is built in a fixed order, each part separated by a space:
                // date range, then column filters, then the tab prefilter, then the free text.
                if (!string.IsNullOrEmpty(active.columnFilters))
                {
                    searchTerm.Append(" " + active.columnFilters);
                }

                if (!string.IsNullOrEmpty(active.prefilter))
                {
                    searchTerm.Append(" " + active.prefilter);
                }

                if (!string.IsNullOrEmpty(txtSearchTerm.Text))
                {
                    string searchQuery = txtSearchTerm.Text;
                    DateTime dt;
                    // Free text in either yyyy-MM-dd or dd/MM/yyyy form is rewritten to yyyy-MM-dd
                    // with a trailing asterisk, so a date typed either way becomes the same term.
                    if (DateTime.TryParseExact(searchQuery, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) || DateTime.TryParseExact(searchQuery, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    {
                        searchQuery = dt.ToString("yyyy-MM-dd");
                        searchQuery += "*";
                    }
                    // The term is HTML-encoded and wrapped in double quotes, so "A&B" is sent as
                    // "A&amp;B". When approximate matching is checked, a tilde is added inside the
                    // closing quote.
                    if (chkAproximaciones.Checked)
                        searchTerm.Append(" \"" + HttpUtility.HtmlEncode(searchQuery) + "~\"");
                    else
                        searchTerm.Append(" \"" + HttpUtility.HtmlEncode(searchQuery) + "\"");
                }

                // The view type is converted between the two enums by member name. A name missing
                // from the service enum throws ArgumentException, which the catch below absorbs,
                // leaving the grid unbound and the total at 0.
                TorvoTo.DigitalStorageServices.ViewType vt = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());
                if (string.IsNullOrEmpty(sortField))
                {
                    switch (active.ViewType)
                    {
                        case DSLCommon.Add.ViewType.OtherDocs:
                            sortField = "timeStamp";
                            break;
                        //      Se agrego para que ordene como los pdf`s de los comprobantes contables
                        //      En caso de pdf`s almacenados sin este campo, regresa los registso de manera random
                        case DSLCommon.Add.ViewType.ElectronicAccounting:
                            sortField = "EmisionDate";
                            break;
                        default:
                            sortField = "fecha";
                            break;
                    }

                }

                // Se obtienen los resultados del DSL
                PVResultHeader pvrh = dsc.SearchDocumentDSL(obSession.Guid, searchTerm.ToString(), start, stop, sortField, ascending, sfType, vt);
                JArray jaPagination;
                // The service returns the page as a JSON array string, and that array becomes the
                // store's data source.
                jaPagination = (JArray)JsonConvert.DeserializeObject(pvrh.PVResultsJSON);

                // Si el usuario realiza una búsqueda de texto por folio hacemos la búsqueda nuevamente por el campo folio#
                if (searchTerm.ToString().Contains("folio#"))
                {
                    // The query is repeated with every "folio#" replaced by "folio" and ordered by
                    // descending relevance. Its rows are appended to the first page, so the store
                    // can receive more rows than the page size. For example, 50 rows plus 12 gives
                    // 62 bound rows, while the total still comes from the first search only.
                    PVResultHeader pvrhByFolio = dsc.SearchDocumentDSL(obSession.Guid, searchTerm.ToString().Replace("folio#", "folio"), start, stop, sortField, ascending, SortFieldType.RelevanceDescending, vt);
                    JArray jaPaginationByFolio = new JArray();
                    jaPaginationByFolio = (JArray)JsonConvert.DeserializeObject(pvrhByFolio.PVResultsJSON);
                    //Insertar el array de elementos encontrados por folio en el jaPagination resultado de la otra busqueda
                    if (jaPaginationByFolio.Count > 0)
                    {
                        for (int i = 0; i < jaPaginationByFolio.Count; i++)
                        {
                            jaPagination.Add(jaPaginationByFolio[i]);
                        }
                    }
                }

                if (sortUnique)
                {
                    // Passing an empty string makes SetTotales show the plain "Total:" labels for
                    // these two views.
                    SetTotales("");
                }
                else
                {
                    if (!string.IsNullOrEmpty(active.columnFilters) || !string.IsNullOrEmpty(txtSearchTerm.Text))
                    {
                        // The sum is recomputed only while a column filter or search text is
                        // present, over rows 0..1000000. Otherwise TotalSum stays 0, and
                        // SetTotales receives an empty string and shows no amount.
                        TotalSum = dsc.GetSumTotalField(obSession.Guid, searchTerm.ToString(), 0, 1000000, null, ascending, sfType, vt);
                    }
                    SetTotales(active.columnFilters + txtSearchTerm.Text);
                }

                // The store is bound, and the total taken, only when the first search returned a
                // non-empty JSON string. Otherwise the grid keeps its previous rows and the
                // reported total is 0.
                if (pvrh != null && !string.IsNullOrEmpty(pvrh.PVResultsJSON))
                {

                    myStore.DataSource = jaPagination;
                    myStore.DataBind();
                    totalCount = pvrh.TotalRows;

                }

            }
            catch (Exception ex)
            {
                // On any failure the current ActiveControls object is written back to session. The
                // store is left unbound and the total stays 0.
                Session[DATA_ACTIVE] = active;
            }

            // Tells the Ext.Net store how many rows match in all, which the pager uses to count
            // pages.
            e.Total = totalCount;
        }

        /// <summary>
        /// Formats TotalSum as currency in the current culture, with a tab before and after. In a
        /// culture such as en-US, 1234.5 becomes "$1,234.50".
        /// </summary>
        private string GetTotal()
        {
            string topRight = "\t Total: " + TotalSum.ToString("C", CultureInfo.CurrentCulture) + "\t";
            return topRight;
        }

        /// <summary>
        /// A non-empty filter text puts the formatted sum on all seven totals labels. An empty one
        /// resets them to "Total:".
        /// </summary>
        private void SetTotales(string Filtro)
        {
            if (!string.IsNullOrEmpty(Filtro))
            {
                lblTotal01.Text = GetTotal();
                lblTotal02.Text = GetTotal();
                lblTotal03.Text = GetTotal();
                lblTotal04.Text = GetTotal();
                lblTotal07.Text = GetTotal();
                lblTotalPagosRecibidos.Text = GetTotal();
                lblTotalPagosEmitidos.Text = GetTotal();
            }
            else
            {
                lblTotal01.Text = "Total:";
                lblTotal02.Text = "Total:";
                lblTotal03.Text = "Total:";
                lblTotal04.Text = "Total:";
                lblTotal07.Text = "Total:";
                lblTotalPagosRecibidos.Text = "Total:";
                lblTotalPagosEmitidos.Text = "Total:";
            }
        }

        private void ClearTab()
        {
            Session[DATA_ACTIVE] = active;
        }

        /// <summary>
        /// Called from the client when the user switches tabs. It points the shared ActiveControls
        /// object at that tab's grid, view type and prefilter, then saves it to session so later
        /// refreshes, exports and selection actions use the new tab.
        /// </summary>
        [DirectMethod]
        public void OnTabChange(string stype)
        {
            try
            {
                // Se agregan captcha de tipo de vistas
                App_Code.TabType tabType = App_Code.TabType.NA;
                // Enum.IsDefined is case-sensitive even though Enum.Parse is called with
                // ignoreCase, so stype must match a TabType name exactly. Any other text becomes
                // NA, which leaves the active tab unchanged but still saves it.
                if (Enum.IsDefined(typeof(App_Code.TabType), stype)) tabType = (App_Code.TabType)Enum.Parse(typeof(App_Code.TabType), stype, true);

                switch (tabType)
                {
                    case App_Code.TabType.pnlAlmacenados:
                        // Each case sets three values together: a prefilter string that is
                        // appended to every search and used to map sort columns, the grid whose
                        // store and selection are used, and the view type sent to the storage
                        // service.
                        active.prefilter = "\"appStatus:Recibido\" \"ClaveDescripcion:NOT [0 TO z{]*\" \"formadepagop:NOT [0 TO z{]*\" ";
                        active.rgv = gridAlmacenados;
                        active.ViewType = DSLCommon.Add.ViewType.IncomeInvoice;
                        break;
                    case App_Code.TabType.pnlEmitidos:
                        active.prefilter = "\"appStatus:NOT Recibido\" \"Nom NumEmpleado:NOT [0 TO z{]*\" \"ClaveDescripcion:NOT [0 TO z{]*\" \"Mes:NOT [0 TO z{]*\" \"formadepagop:NOT [0 TO z{]*\" ";
                        active.rgv = gridEmitidos;
                        active.ViewType = DSLCommon.Add.ViewType.OutcomeInvoice;
                        break;
                    case App_Code.TabType.pnlReciboNomina:
                        active.prefilter = "\"appStatus:NOT Recibido\" \"Nom NumEmpleado:[0 TO z{]*\"";
                        active.rgv = gridReciboNomina;
                        active.ViewType = DSLCommon.Add.ViewType.BalanceSheet;
                        break;
                    case App_Code.TabType.pnlOtrosDocumentos:
                        active.prefilter = "\"type:Other\" ";
                        active.rgv = gridOtrosDocumentos;
                        active.ViewType = DSLCommon.Add.ViewType.OtherDocs;
                        break;
                    case App_Code.TabType.pnlRetencionesRecibidas:
                        active.prefilter = "\"appStatus:Recibido\" \"ClaveDescripcion:[0 TO z{]*\"";
                        active.rgv = gridRetencionesRecibidas;
                        active.ViewType = DSLCommon.Add.ViewType.OutcomeRetention;
                        break;
                    case App_Code.TabType.pnlRetencionesEmitidas:
                        active.prefilter = "\"appStatus:NOT Recibido\" \"ClaveDescripcion:[0 TO z{]*\"";
                        active.rgv = gridRetencionesEmitidas;
                        active.ViewType = DSLCommon.Add.ViewType.IncomeRetention;
                        break;
                    case App_Code.TabType.pnlDoctosContaBan:
                        active.prefilter = "\"appStatus:NOT Recibido\" \"Mes:[0 TO z{]*\" ";
                        active.rgv = gridDoctosContaBan;
                        active.ViewType = DSLCommon.Add.ViewType.ElectronicAccounting;
                        break;
                    case App_Code.TabType.pnlPagosRecibidos:
                        active.prefilter = "\"appStatus:Recibido\" \"formadepagop:[0 TO z{]*\" ";
                        active.rgv = gridPagosRecibidos;
                        active.ViewType = DSLCommon.Add.ViewType.PaymentIncome;
                        break;
                    case App_Code.TabType.pnlPagosEmitidos:
                        active.prefilter = "\"appStatus:NOT Recibido\" \"formadepagop:[0 TO z{]*\" ";
                        active.rgv = gridPagosEmitidos;
                        active.ViewType = DSLCommon.Add.ViewType.PaymentOutcome;
                        break;
                    case App_Code.TabType.NA:
                        break;
                    // Reached only by a TabType member not listed above. It changes the view type
                    // alone and keeps the previous grid and prefilter.
                    default:
                        active.ViewType = DSLCommon.Add.ViewType.IncomeInvoice;
                        break;
                }

                Session[DATA_ACTIVE] = active;
            }
            catch (Exception ex)
            {

            }
        }

        [DirectMethod]
        public void ShowDetails(int type)
        {
            try
            {
                active = (ActiveControls)Session[DATA_ACTIVE];
                Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> guids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        guids.Add(row.RecordID);
                    }


                    DSLCommon.MetadataAppType idType = DSLCommon.MetadataAppType.Reference;

                    // An integer that is not a defined MetadataAppType value falls back to
                    // Reference; for example, 99 opens the window with Reference.
                    if (Enum.IsDefined(typeof(DSLCommon.MetadataAppType), type)) idType = (DSLCommon.MetadataAppType)type;

                    Window_ReferenceApp.SetDetails(guids, idType);







                    Window_ReferenceApp.Show();
                }
                else
                {
                    Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Error",
                        Message = "No se seleccionó ningún registro",
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }
            }
            catch (Exception ex)
            {

                Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                {
                    Title = "Error",
                    Message = ex.Message,
                    Buttons = MessageBox.Button.OK,
                    Icon = MessageBox.Icon.ERROR
                });
            }

        }

        [DirectMethod]
        public void AssociatedDetail()
        {
            try
            {
                Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> guids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        guids.Add(row.RecordID);
                    }

                    Window_AssociatedDetail.SetDetails(guids, (DSLCommon.Add.EnableRemoveAsoc)Session[ENABLE_REMOVE_ASOC]);
                    Window_AssociatedDetail.Show();
                }
                else
                {
                    Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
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

        [DirectMethod]
        public void Associate()
        {
            try
            {
                // Reads the session object into a local variable, and throws "Sesión Inválida"
                // when it is absent.
                ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                if (obSession != null)
                {
                    Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                    if (sm != null && sm.SelectedRows.Count == 1)
                    {
                        WindowAssociate_Recived.SetDetails(DSLCommon.MetadataDocumentRefApplicationType.Associated,
                            GetViewTypeAssociate(active.ViewType),
                            GetPrefilterAssociate(active.ViewType),
                            DEFAULT_VALUE_ASOC_DESCRIPT + " " + DateTime.Now.ToShortDateString(),
                            sm.SelectedRows.First().RecordID);

                    }
                    else if (sm != null && sm.SelectedRows.Count > 1)
                    {
                        Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Alerta",
                            Message = "Solo se puede seleccionar un registro para esta operación.",
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.WARNING
                        });
                    }
                    else
                    {
                        Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Alerta",
                            Message = "No se seleccionó ningún registro",
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.WARNING
                        });
                    }
                }
                else
                {
                    throw new Exception("Sesión Inválida");
                }
            }
            catch (Exception)
            {

                throw;
            }

        }

        [DirectMethod]
        public bool HasValidationDocument(string guidDocument)
        {
            bool isCorrectSolicitude = false;

            try
            {
                ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                if (obSession != null)
                {
                    StampServiceClient spc = new StampServiceClient();
                    isCorrectSolicitude = spc.HasValidationDocument(obSession.Guid, guidDocument);

                }
                else
                {
                    throw new Exception("Sesión Inválida");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return isCorrectSolicitude;
        }

        /// <summary>
        /// The timeout of 180000 ms allows the client three minutes. The returned string is passed
        /// to the client exactly as the delivery service gives it.
        /// </summary>
        [DirectMethod(Timeout = 180000)]
        public string GetPDF(string aGuidDocument)
        {
            DeliveryClient dc = new DeliveryClient();
            ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
            string pdf = dc.GetPDF(obSession.Guid, aGuidDocument);

            return pdf;
        }

        /// <summary>
        /// The requested format name is uppercased before the lookup, and IsDefined is
        /// case-sensitive. So only a member whose name is entirely upper case can be chosen, and
        /// any other text falls back to ExcelXLSXFormat.
        /// </summary>
        [DirectMethod(Timeout = 480000)]
        public string GetDocuments(string columnFilter, string sortColumn, string sortDir, string file)
        {
            file = file.ToUpper();
            ExportDocumentDSLDocumentType type = ExportDocumentDSLDocumentType.ExcelXLSXFormat;

            if (Enum.IsDefined(typeof(ExportDocumentDSLDocumentType), file)) type = (ExportDocumentDSLDocumentType)Enum.Parse(typeof(ExportDocumentDSLDocumentType), file, true);

            return GetExportedDocument(columnFilter, sortColumn, sortDir, type);
        }

        [DirectMethod(Timeout = 480000)]
        public string GetDocumentsSelected()
        {
            string url = "";
            // Se agrega la exportación de documentos seleccionados
            DeliveryClient dce = new DeliveryClient();
            active = (ActiveControls)Session[DATA_ACTIVE];
            try
            {
                Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> guids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        guids.Add(row.RecordID);
                    }

                    url = dce.ExportDocuments(obSession.Guid, guids.ToArray());
                }
                else
                {
                    Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Ocurrió un problema",
                        Message = "No se seleccionó ningún registro",
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }
            }
            catch (Exception ex)
            {
                Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                {
                    Title = "Ocurrió un problema",
                    Message = "No fue posible exportar los documentos. " + ex.Message,
                    Buttons = MessageBox.Button.OK,
                    Icon = MessageBox.Icon.ERROR
                });
            }

            return url;
        }

        [DirectMethod(Timeout = 480000)]
        public string GetDocumentsSelectedDoctosDigitales(int option)
        {
            string url = "";
            // Se agrega la exportación de documentos seleccionados
            DeliveryClient dce = new DeliveryClient();
            active = (ActiveControls)Session[DATA_ACTIVE];
            try
            {
                Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                if (sm != null && sm.SelectedRows.Count > 0)
                {
                    List<string> guids = new List<string>();
                    foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                    {
                        guids.Add(row.RecordID);
                    }

                    url = dce.GetDocumentsSelectedDoctosDigitales(obSession.Guid, guids.ToArray(), option);
                }
                else
                {
                    Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Ocurrió un problema",
                        Message = "No se seleccionó ningún registro",
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }
            }
            catch (Exception ex)
            {
                Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                {
                    Title = "Ocurrió un problema",
                    Message = "No fue posible exportar los documentos. " + ex.Message,
                    Buttons = MessageBox.Button.OK,
                    Icon = MessageBox.Icon.ERROR
                });
            }

            return url;
        }

        /// <summary>
        /// Builds the same search string as grid_RefreshData for the whole result set, rows 0 to
        /// 99999999, and returns what the export service gives for the chosen format. Free text is
        /// handled differently here: no date rewriting and no HTML encoding, only removal of double
        /// quotes, so a"b is sent as "ab".
        /// </summary>
        private string GetExportedDocument(string columnFilter, string sortColumn, string sortDir, ExportDocumentDSLDocumentType documentType)
        {
            string url = "";
            // Se valida el parametro columnFilter para que permita la busqueda cuando el campo viene vacio
            string filters = SearchExtensions.GetFilters(columnFilter, active.prefilter);
            int start = 0;
            int stop = 99999999;

            StringBuilder searchTerm = new StringBuilder();

            DigitalStorageClient dsc = new DigitalStorageClient();
            active = (ActiveControls)Session[DATA_ACTIVE];

            try
            {
                DateTime dateFrom;
                DateTime.TryParse(dtFrom.Value != null ? dtFrom.Value.ToString() : "", out dateFrom);
                DateTime dateTo;
                DateTime.TryParse(dtTo.Value != null ? dtTo.Value.ToString() : "", out dateTo);

                switch (active.ViewType)
                {
                    case DSLCommon.Add.ViewType.OtherDocs:
                        searchTerm.Append(SearchExtensions.GetFilterDates(dateFrom, dateTo)
                            .Replace("\"fecha:", "\"timeStamp:"));
                        break;
                    // Se agrego para que filtre como los pdf`s de los comprobantes contables
                    case DSLCommon.Add.ViewType.ElectronicAccounting:
                        searchTerm.Append(SearchExtensions.GetFilterDates(dateFrom, dateTo)
                            .Replace("\"fecha:", "\"EmisionDate:"));
                        break;
                    default:
                        searchTerm.Append(SearchExtensions.GetFilterDates(dateFrom, dateTo));
                        break;
                }

                string sortField = string.Empty;
                bool ascending = true;

                sortField = SearchExtensions.GetFilterNameByString(sortColumn, active.prefilter);
                TorvoTo.DigitalStorageServices.SortFieldType sfType = SearchExtensions.GetSortFieldType(sortField);

                if (!string.IsNullOrEmpty(sortDir))
                {
                    ascending = sortDir.ToLower() == "asc" ? false : true;
                }

                if (!string.IsNullOrEmpty(filters))
                {
                    searchTerm.Append(" " + filters);
                }

                if (!string.IsNullOrEmpty(active.prefilter))
                {
                    searchTerm.Append(" " + active.prefilter);
                }

                if (!string.IsNullOrEmpty(txtSearchTerm.Text))
                {
                    if (chkAproximaciones.Checked)
                        searchTerm.Append(" \"" + txtSearchTerm.Text.Replace("\"", "") + "~\"");
                    else
                        searchTerm.Append(" \"" + txtSearchTerm.Text.Replace("\"", "") + "\"");
                }

                TorvoTo.DigitalStorageServices.ViewType vt = (TorvoTo.DigitalStorageServices.ViewType)Enum.Parse(typeof(TorvoTo.DigitalStorageServices.ViewType), active.ViewType.ToString());
                if (string.IsNullOrEmpty(sortField))
                {
                    switch (active.ViewType)
                    {
                        case DSLCommon.Add.ViewType.OtherDocs:
                            sortField = "timeStamp";
                            break;
                        //      Se agrego para que ordene como los pdf`s de los comprobantes contables
                        //      En caso de pdf`s almacenados sin este campo, regresa los registso de manera random
                        case DSLCommon.Add.ViewType.ElectronicAccounting:
                            sortField = "EmisionDate";
                            break;
                        default:
                            sortField = "fecha";
                            break;
                    }

                }

                url = dsc.ExportDocumentDSL(obSession.Guid, searchTerm.ToString(), start, stop, sortField, ascending, sfType, vt, documentType);

            }
            catch (Exception ex)
            {
                // On failure, active is written back to session and the empty URL is returned, so
                // the client receives "" with no message.
                Session[DATA_ACTIVE] = active;
            }

            return url;
        }

        [DirectMethod(Timeout = 480000)]
        public string GetDocumentOther(string aGuidDocument)
        {
            DeliveryClient dc = new DeliveryClient();
            ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
            string file = dc.ViewFileExplorer(obSession.Guid, aGuidDocument);
            return file;
        }

        /// <summary>
        /// Gives the view on which the associate window searches for counterparts. Other documents
        /// pair with received invoices, and every other listed view pairs with other documents. A
        /// view not listed also gets IncomeInvoice.
        /// </summary>
        private ViewType GetViewTypeAssociate(ViewType actualView)
        {
            ViewType vT = ViewType.IncomeInvoice;

            switch (actualView)
            {
                case ViewType.OutcomeInvoice:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.IncomeInvoice:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.BalanceSheet:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.OtherDocs:
                    vT = ViewType.IncomeInvoice;
                    break;
                case ViewType.OutcomeRetention:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.IncomeRetention:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.ElectronicAccounting:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.PaymentIncome:
                    vT = ViewType.OtherDocs;
                    break;
                case ViewType.PaymentOutcome:
                    vT = ViewType.OtherDocs;
                    break;
            }

            return vT;
        }

        /// <summary>
        /// Mirrors GetViewTypeAssociate case by case, so the view and prefilter sent to the
        /// associate window always name the same document kind.
        /// </summary>
        private PreFilter GetPrefilterAssociate(ViewType actualView)
        {
            PreFilter preFilter = PreFilter.IncomeInvoice;

            switch (actualView)
            {
                case ViewType.OutcomeInvoice:
                    preFilter = PreFilter.OtherDocs;
                    break;
                case ViewType.IncomeInvoice:
                    preFilter = PreFilter.OtherDocs;
                    break;
                case ViewType.BalanceSheet:
                    preFilter = PreFilter.OtherDocs;
                    break;
                case ViewType.OtherDocs:
                    preFilter = PreFilter.IncomeInvoice;
                    break;
                case ViewType.OutcomeRetention:
                    preFilter = PreFilter.OtherDocs;
                    break;
                case ViewType.IncomeRetention:
                    preFilter = PreFilter.OtherDocs;
                    break;
                case ViewType.ElectronicAccounting:
                    preFilter = PreFilter.OtherDocs;
                    break;
                case ViewType.PaymentIncome:
                    preFilter = DSLCommon.Add.PreFilter.OtherDocs;
                    break;
                case ViewType.PaymentOutcome:
                    preFilter = DSLCommon.Add.PreFilter.OtherDocs;
                    break;
            }

            return preFilter;
        }

        [DirectMethod]
        public void DeleteDocuments(bool respaldar, List<string> listaRespaldo)
        {
            bool processEnable = false;
            try
            {
                string result = "";
                ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                if (obSession != null)
                {
                    DigitalStorageClient dsc = new DigitalStorageClient();
                    processEnable = dsc.canProcessIndex(this.obSession.ControlTagSaci.GuidDSL, 8);
                    Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                    if (sm != null && sm.SelectedRows.Count > 0)
                    {
                        List<string> guids = new List<string>();
                        foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                        {
                            guids.Add(row.RecordID);
                        }

                        // The row record IDs are sent as the document guids, and the returned
                        // string is shown to the user as-is.
                        result = dsc.DeleteDocumentsCFDI(obSession.Guid, guids.ToArray());
                        Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Resultado",
                            Message = result,
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.INFO,
                            Width = 500,

                        });
                    }
                    else
                    {
                        Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Error",
                            Message = "No se seleccionó ningún registro",
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.ERROR
                        });
                    }
                }
                else
                {
                    throw new Exception("Sesión Inválida");
                }
            }
            catch (Exception)
            {
                throw;

            }

            ReloadGridFromUc();
        }

        [DirectMethod]
        public string ValidateDeleteDocumentstest()
        {
            return "testXYZ";
        }
        [DirectMethod]
        public List<string> ValidateDeleteDocuments()
        {
            bool processEnable = false;
            List<String> listDeleteResults = new List<string>();

            try
            {
                ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                if (obSession != null)
                {
                    DigitalStorageClient dsc = new DigitalStorageClient();
                    processEnable = dsc.canProcessIndex(this.obSession.ControlTagSaci.GuidDSL, 8);
                    Ext.Net.RowSelectionModel sm = active.rgv.SelectionModel.Primary as Ext.Net.RowSelectionModel;
                    if (sm != null && sm.SelectedRows.Count > 0)
                    {
                        // Obtiene GUIDS de documnetos para usar el Metodo que valida si el documento tiene link activo
                        List<string> guids = new List<string>();
                        foreach (Ext.Net.SelectedRow row in sm.SelectedRows)
                        {
                            guids.Add(row.RecordID);
                        }

                        string[] deleteResult = dsc.ValidateDeleteDocumentsCFDI(obSession.Guid, guids.ToArray());

                        listDeleteResults = deleteResult.ToList();
                    }
                }
                else
                {
                    throw new Exception("Sesión Inválida");
                }
            }
            catch (Exception)
            {
                throw;

            }
            return listDeleteResults;


        } // [DirectMethod] END public List<string> ValidateDeleteDocuments() 

        [DirectMethod(Timeout = 480000)]
        public string GetDocumentsList(List<string> listToExport)
        {
            string url = "";
            DeliveryClient dce = new DeliveryClient();
            try
            {
                // Only the entries before the last one are exported. A list of 4 exports its first
                // 3, and a list of 1 sends an empty array to the delivery service.
                if (listToExport.Count > 0)
                {
                    List<string> guidsToExport = listToExport.GetRange(0, listToExport.Count() - 1);
                    url = dce.ExportDocuments(obSession.Guid, guidsToExport.ToArray());
                }
                else
                {
                    Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Ocurrió un problema",
                        Message = "No se envió ningún documento para exportar",
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }
            }
            catch (Exception ex)
            {
                Ext.Net.ExtNet.Msg.Show(new MessageBoxConfig
                {
                    Title = "Ocurrió un problema",
                    Message = "No fue posible exportar los documentos. " + ex.Message,
                    Buttons = MessageBox.Button.OK,
                    Icon = MessageBox.Icon.ERROR
                });
            }

            return url;
        }
    }
}
