/*
 * Shows a window with a grid of the references attached to a set of documents, and lets the user
 * open or remove those references. A parent calls SetDetails, which stores the document GUIDs and
 * the removal flags in Session, and then calls Show. Later direct events read those GUIDs back
 * from Session, because each request builds a new control instance. The grid refresh builds its
 * rows from one storage call per stored GUID. The view and delete handlers take the selected rows
 * as a JSON array in ExtraParams "Values". After removals, the control reloads its own grid and
 * raises reloadgrid for the parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DSLCommon;
using DSLCommon.Add;
using SaciEntities.Sessions.Etc;
using Ext.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorvoTo.DigitalStorageServices;
using TorvoTo.DeliveryServices;
using MetadataDocumentRefApplicationType = DSLCommon.MetadataDocumentRefApplicationType;
using PVResultHeader = TorvoTo.DigitalStorageServices.PVResultHeader;

namespace HttpDefault.Add
{
    public partial class windowAssociatedDetail : System.Web.UI.UserControl
    {
        /// <summary>
        /// Re-read from Session in each handler, since the field does not survive between requests;
        /// its Guid is passed to every service call.
        /// </summary>
        private ObSession obSession;
        /// <summary>
        /// Session key for the List&lt;string&gt; of document GUIDs; SetDetails writes it, and the
        /// refresh and view handlers read it.
        /// </summary>
        private const string GUID_DOCUMENTS = "windowAssociatedDetail._guidDocuments";
        /// <summary>
        /// Session key for the EnableRemoveAsoc flags value that InitValues reads.
        /// </summary>
        private const string ENABLE_REMOVE_ASOC = "windowAssociatedDetail.enableRemoveAsoc";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["ObSession"] == null)
            {
                Response.Redirect("~/sessionError.html");
            }
            else
            {
                obSession = ((ObSession)Session["ObSession"]);
            }
        }

        /// <summary>
        /// Both Session values must be written before InitValues runs, because InitValues casts the
        /// stored flags and would throw if the key were missing.
        /// </summary>
        public void SetDetails(List<string> guidDocuments, EnableRemoveAsoc enableRemoveAsoc)
        {
            obSession = ((ObSession)Session["ObSession"]);

            Session[GUID_DOCUMENTS] = guidDocuments;
            Session[ENABLE_REMOVE_ASOC] = enableRemoveAsoc;

            if (obSession != null)
            {
                InitValues();
            }
            else
                Response.Redirect("~/sessionError.html");
        }

        public delegate void ReloadGridFromParent();
        /// <summary>
        /// Raised after references are removed so the hosting page can refresh its own data.
        /// </summary>
        public event ReloadGridFromParent reloadgrid;

        /// <summary>
        /// Queues the client reload script first and then notifies the parent, so both grids
        /// refresh after a deletion.
        /// </summary>
        protected void ReloadGridParent()
        {
            RemoteLoad();
            reloadgrid();
        }

        public void Show()
        {
            window_AssociatedDetail.Show();
        }

        protected void btnDeleteAssociatedDetail_Click(object sender, DirectEventArgs e)
        {
            DigitalStorageClient digitalStorageClient = new DigitalStorageClient();
            obSession = ((ObSession)Session["ObSession"]);
            if (obSession != null)
            {
                try
                {
                    var listaString = e.ExtraParams["Values"];
                    // Expects an array of objects whose fields match AssociatedDocument, for
                    // example [{"GuidDocument":"A","GuidReference":"B"}].
                    var result = (List<AssociatedDocument>)JsonConvert.DeserializeObject<List<AssociatedDocument>>(listaString);

                    // An empty selection only shows an information message, and no service call is
                    // made.
                    if (result.Count() > 0)
                    {
                        foreach (AssociatedDocument registros in result)
                        {
                            // Each row is removed with its own call; if one call throws, earlier
                            // removals stay done and the reload below is skipped.
                            digitalStorageClient.RemoveReference(obSession.Guid, registros.GuidDocument, registros.GuidReference);
                        }
                        
                        ReloadGridParent();
                    }
                    else
                    {
                        ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Información",
                            Message = "Es necesario seleccionar al menos un registro.",
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.INFO
                        });
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Ocurrió un problema",
                        Message = "Tuvimos un problema. " + ex.Message,
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }

            }
            else
            {
                Response.Redirect("~/sessionError.html");
            }

        }

        /// <summary>
        /// Opens only the first selected row, even when several are selected.
        /// </summary>
        protected void GetDocumentOther(object sender, DirectEventArgs e)
        {
            DigitalStorageClient digitalStorageClient = new DigitalStorageClient();
            obSession = ((ObSession)Session["ObSession"]);
            if (obSession != null)
            {
                try
                {
                    var listaString = e.ExtraParams["Values"];
                    var result = (List<AssociatedDocument>)JsonConvert.DeserializeObject<List<AssociatedDocument>>(listaString);
                    
                    if (result.Count() > 0)
                    {
                        var deliveryClient = new DeliveryClient();
                        var listDocument = (List<string>)Session[GUID_DOCUMENTS];
                        var guidDocument = result.First().GuidDocument;
                        // For an ASBESTOS row whose GuidDocument is one of this window's
                        // documents, the file on the other side is opened. Example: with stored
                        // ["A"], the row {GuidDocument:"A", GuidReference:"B"} opens B, but a row
                        // with GuidDocument "C" opens C.
                        if (result.First().ApplicationType == Enum.GetName(typeof(MetadataDocumentRefApplicationType), MetadataDocumentRefApplicationType.ASBESTOS) && listDocument.Contains(result.First().GuidDocument))
                        {
                            guidDocument = result.First().GuidReference;
                        }
                        // ViewFileExplorer returns a path string. It is escaped with
                        // JavaScriptStringEncode so that quotes in it cannot end the single-quoted
                        // literal in the script.
                        var strRuta = deliveryClient.ViewFileExplorer(obSession.Guid, guidDocument);
                        ExtNet.AddScript("windowAssociatedDetail_openFile('" + HttpUtility.JavaScriptStringEncode(strRuta) + "');");
                    }
                    else
                    {
                        ExtNet.Msg.Show(new MessageBoxConfig
                        {
                            Title = "Información",
                            Message = "Es necesario seleccionar al menos un registro.",
                            Buttons = MessageBox.Button.OK,
                            Icon = MessageBox.Icon.INFO
                        });
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ExtNet.Msg.Show(new MessageBoxConfig
                    {
                        Title = "Ocurrió un problema",
                        Message = "Tuvimos un problema. " + ex.Message,
                        Buttons = MessageBox.Button.OK,
                        Icon = MessageBox.Icon.ERROR
                    });
                }

            }
            else
            {
                Response.Redirect("~/sessionError.html");
            }
        }

        /// <summary>
        /// Concatenates the reference rows of every stored document in list order and binds them
        /// all at once. The paging values in e are not used, and any exception leaves the store
        /// unchanged.
        /// </summary>
        protected void gridAssociatedDetail_RefreshData(object sender, StoreRefreshDataEventArgs e)
        {
            try
            {
                var digitalStorageClient = new DigitalStorageClient();
                var addedObjects = new List<object>();
                obSession = ((ObSession)Session["ObSession"]);
                if (obSession != null)
                {
                    var guidDocuments = ((List<string>)Session[GUID_DOCUMENTS]);
                    foreach (var guidDocument in guidDocuments)
                    {
                        PVResultHeader PV = digitalStorageClient.GetDocumentRefsView(obSession.Guid, guidDocument);
                        // Rows stay untyped so that whatever columns the service returns pass
                        // straight to the store.
                        var result = (List<object>)JsonConvert.DeserializeObject<List<object>>(PV.PVResultsJSON);
                        // Documents with a null or empty result add no rows.
                        if (result != null && result.Count() > 0)
                            addedObjects.AddRange(result.ToList<object>());
                    }
                    Store1.DataSource = addedObjects.ToArray();
                    Store1.DataBind();
                }
                else
                {
                    Response.Redirect("~/sessionError.html");
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Queues a call to the client-side function remoteLoadAssociatedDetail in the direct-event
        /// response.
        /// </summary>
        public void RemoteLoad()
        {
            ExtNet.AddScript("remoteLoadAssociatedDetail();");
        }

        protected void InitValues()
        {
            string mensaje = "Expediente del Documento ";
            window_AssociatedDetail.Title = mensaje;
            btn_delete_AssociatedDetail.Text = "Remover Asociación";

            var lista = new List<object>();
            // Each flag set in the stored value adds a row of ["false", name]. For example,
            // ADD|Accounting yields the rows ADD and Accounting but not Banks.
            if (((DSLCommon.Add.EnableRemoveAsoc)Session[ENABLE_REMOVE_ASOC] & DSLCommon.Add.EnableRemoveAsoc.ADD) == DSLCommon.Add.EnableRemoveAsoc.ADD) lista.Add(new object[] { "false", "ADD" });
            if (((DSLCommon.Add.EnableRemoveAsoc)Session[ENABLE_REMOVE_ASOC] & DSLCommon.Add.EnableRemoveAsoc.Banks) == DSLCommon.Add.EnableRemoveAsoc.Banks) lista.Add(new object[] { "false", "Banks" });
            if (((DSLCommon.Add.EnableRemoveAsoc)Session[ENABLE_REMOVE_ASOC] & DSLCommon.Add.EnableRemoveAsoc.Accounting) == DSLCommon.Add.EnableRemoveAsoc.Accounting) lista.Add(new object[] { "false", "Accounting" });

            EnableRemoveAsoc.DataSource = lista;
            EnableRemoveAsoc.DataBind();

            // Starts the grid empty, so rows from an earlier use of the window are not shown
            // before the next refresh.
            Store1.DataSource = new List<object>();
            Store1.DataBind();
        }
    }
}
