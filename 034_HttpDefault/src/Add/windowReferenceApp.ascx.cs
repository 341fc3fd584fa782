/*
 * Drives a popup window that edits one application metadata value, of a kind taken from
 * DSLCommon.MetadataAppType, across one or more documents. SetDetails must be called first: it
 * stores the metadata type and the document GUID list in session, then InitValues sets the title
 * and buttons and shows either a combo box or a text field to suit that type and the document
 * count. SaveDetail and btnDeleteDetail_Click read the same two session entries back and call
 * DigitalStorageClient once per document to set or remove the value. They then raise reloadgrid so
 * the owner can refresh, and hide the window. Each handler reloads ObSession from session and
 * redirects to the session error page when it is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Ext.Net;
using System.Web.UI;
using System.Web.UI.WebControls;

using SaciEntities.Sessions.Etc;
using TorvoTo.DigitalStorageServices;
using TorvoTo.ConfigurationServices;
using System.Xml.Serialization;

namespace HttpDefault.Add
{
    public partial class windowReferenceApp : System.Web.UI.UserControl
    {
        /// <summary>
        /// Per-request reference to the user's ObSession, read from session again in each handler
        /// because ASP.NET builds a new control instance for every request; its Guid is the first
        /// argument of every storage call.
        /// </summary>
        private ObSession obSession;

        /// <summary>
        /// Session keys shared by SetDetails and the later postback handlers; because they are
        /// fixed strings, every instance of this control in the same session reads and overwrites
        /// the same two entries.
        /// </summary>
        private const string APP_TYPE = "windowReferenceApp._appType";
        private const string GUID_DOCUMENTS = "windowReferenceApp._guidDocuments";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an ObSession no storage call can be made, so the request goes to the session
            // error page.
            if (Session["ObSession"] == null)
            {
                Response.Redirect("../sessionError.html");
            }
            else
            {
                obSession = (ObSession)Session["ObSession"];
            }
        }
        /// <summary>
        /// Owner pages subscribe to reloadgrid to refresh their grid after a save or delete has
        /// changed document metadata.
        /// </summary>
        public delegate void ReloadGridFromParent();
        public event ReloadGridFromParent reloadgrid;

        /// <summary>
        /// Called by SaveDetail and btnDeleteDetail_Click only after every per-document service
        /// call has returned.
        /// </summary>
        protected void ReloadGridParent()
        {
            reloadgrid();
        }
        /// <summary>
        /// Only makes the window visible; what the form shows comes from the last SetDetails call.
        /// </summary>
        public void Show()
        {
            this.window_ReferenceApp.Show();
        }

        /// <summary>
        /// Guarda en sesión el tipo de metadato y los documentos seleccionados
        /// e inicializa el formulario con sus valores
        /// </summary>
        /// <param name="guidDocuments"></param>
        /// <param name="metadataType"></param>
        public void SetDetails(List<string> guidDocuments, DSLCommon.MetadataAppType metadataType)
        {
            DSLCommon.MetadataAppType appType = metadataType;
            
            // The type must be in session before InitValues runs, because InitValues reads it from
            // Session[APP_TYPE] and not from its appType argument.
            Session[APP_TYPE] = metadataType;

            obSession = (ObSession)Session["ObSession"];

            // Kept for the postback handlers, which get no document list from the client.
            Session[GUID_DOCUMENTS] = guidDocuments;

            if (obSession != null)
            {
                // Cargar nueva tabla con los detalles
                InitValues(appType, guidDocuments, obSession);
            }
            else
                Response.Redirect("../sessionError.html");

        }
        /// <summary>
        /// Picks the value to store, then applies it to every document in the session list: a
        /// non-empty value is set, and an empty one removes the metadata instead.
        /// </summary>
        protected void SaveDetail(object sender, DirectEventArgs e)
        {
            DigitalStorageClient digitalService = new DigitalStorageClient();
            obSession = (ObSession)Session["ObSession"];
            // Converts between the two MetadataAppType enums by member name, so both must declare
            // the same name or Enum.Parse throws; if Session[APP_TYPE] is missing, the unboxing
            // cast fails before the session check is reached.
            MetadataAppType valtype = (MetadataAppType)Enum.Parse(typeof(MetadataAppType), ((DSLCommon.MetadataAppType)Session[APP_TYPE]).ToString());

            if (obSession != null)
            {
                List<string> guidDocuments = (List<string>)Session[GUID_DOCUMENTS];
                string strNoPaymentStatus;
                // Where the value comes from depends on the form mode. refapptype and procesos
                // post it as NoPaymentStatus. A usuarioresponsable picked from the combo
                // (txt_AddResp "0") is read from cmb_NoPaymentStatus. Every other case arrives as
                // ReferenceApp, including a new responsible typed after AddResponsable set
                // txt_AddResp to "1".
                if((((DSLCommon.MetadataAppType)Session[APP_TYPE]) == DSLCommon.MetadataAppType.refapptype) || (((DSLCommon.MetadataAppType)Session[APP_TYPE]) == DSLCommon.MetadataAppType.procesos))
                {
                    strNoPaymentStatus = e.ExtraParams["NoPaymentStatus"];
                }
                else
                {
                    if ((((DSLCommon.MetadataAppType)Session[APP_TYPE]) == DSLCommon.MetadataAppType.usuarioresponsable) && (this.txt_AddResp.Text == "0"))
                    {
                        strNoPaymentStatus = this.cmb_NoPaymentStatus.Value.ToString();
                    }
                    else
                    {
                        strNoPaymentStatus = e.ExtraParams["ReferenceApp"];
                    }
                }

                // The blank first entry of the combo lists ends up here, so choosing it clears the
                // metadata on all selected documents rather than storing an empty string.
                if (strNoPaymentStatus != "")
                {
                    foreach (string guidDocument in guidDocuments)
                    {
                        digitalService.SetMetadataApp(obSession.Guid, guidDocument, valtype, strNoPaymentStatus);
                    }
                }
                else
                {
                    foreach (string guidDocument in guidDocuments)
                    {
                        digitalService.RemoveMetadataApp(obSession.Guid, guidDocument, valtype);
                    }
                }

                ReloadGridParent();
            }
            else
            {
                Response.Redirect("../sessionError.html");
                return;
            }
            // Reached only on the success path, so the window closes only after the service calls
            // and the grid reload.
            this.window_ReferenceApp.Hide();

        }

        /// <summary>
        /// Switches the form from the responsible-user combo to the free text field for a new name,
        /// with Save and delete disabled; txt_AddResp "1" tells SaveDetail to read the typed value.
        /// </summary>
        protected void AddResponsable(object sender, DirectEventArgs e)
        {
            this.cmb_NoPaymentStatus.Hidden = true;
            this.txt_ReferenceApp.Hidden = false;
            this.txt_ReferenceApp.Text = "";
            this.lnkBtn_AddResponsable.Hidden = true;
            this.SaveButton.Enabled = false;
            this.btn_delete_ReferenceApp.Enabled = false;
            this.txt_AddResp.Text = "1";
            this.lblNota.Hidden = true;
        }

        /// <summary>
        /// Removes the metadata of the session type from every selected document, whatever the form
        /// currently shows, then refreshes the owner and hides the window.
        /// </summary>
        protected void btnDeleteDetail_Click(object sender, DirectEventArgs e)
        {
            DigitalStorageClient digitalService = new DigitalStorageClient();
            int metdataAppTypeValue;
            int.TryParse(e.ExtraParams["metadataAppType"], out metdataAppTypeValue);

            // Same name-based enum conversion as in SaveDetail.
            MetadataAppType valtype = (MetadataAppType)Enum.Parse(typeof(MetadataAppType), ((DSLCommon.MetadataAppType)Session[APP_TYPE]).ToString());

            obSession = (ObSession)Session["ObSession"];
            if (obSession != null)
            {
                List<string> guidDocuments = (List<string>)Session[GUID_DOCUMENTS];

                foreach (string guidDocument in guidDocuments)
                {
                    digitalService.RemoveMetadataApp(obSession.Guid, guidDocument, valtype);
                }


                ReloadGridParent();
            }
            else
            {
                Response.Redirect("../sessionError.html");
                return;
            }
            this.window_ReferenceApp.Hide();
        }


        /**
         * Inicializa el formulario. 
         **/
        protected void InitValues(DSLCommon.MetadataAppType appType, List<string> guidDocuments, ObSession obSession)
        {
            // Each call first resets the shared controls, then configures one of four modes by
            // metadata type, each in two variants: a single document shows its stored value, and
            // several documents start blank.
            DigitalStorageClient digitalService = new DigitalStorageClient();
            MetadataAppType valtype = (MetadataAppType)Enum.Parse(typeof(MetadataAppType), ((DSLCommon.MetadataAppType)Session[APP_TYPE]).ToString());
            // The window title, the field label and both button captions come from the
            // SiteResource global resource named after the metadata type member.
            string windowTitle = (string)HttpContext.GetGlobalResourceObject("SiteResource", ((DSLCommon.MetadataAppType)Session[APP_TYPE]).ToString());

            this.window_ReferenceApp.Title = windowTitle;
            this.txt_ReferenceApp.FieldLabel = windowTitle;

            // Reset on every call so that the usuarioresponsable or AddResponsable state of an
            // earlier call does not carry over.
            this.lnkBtn_AddResponsable.Hidden = true;
            this.txt_AddResp.Text = "0";
            this.lblNota.Hidden = true;

            // Only exactly one document lets the form preselect a stored value; zero or several
            // documents fall through to the blank variant.
            if (guidDocuments.Count == 1)
            {
                this.SaveButton.Text = "Guardar " + windowTitle;
                this.btn_delete_ReferenceApp.Text = "Eliminar " + windowTitle;

                // Stored value of the single document, used below as the combo selection or as the
                // text field content.
                string strReferenceNo = digitalService.GetMetadataApp(obSession.Guid, guidDocuments.First(), valtype);

                if ((DSLCommon.MetadataAppType)Session[APP_TYPE] == DSLCommon.MetadataAppType.refapptype)
                {
                    this.cmb_NoPaymentStatus.Editable = false;
                    this.cmb_NoPaymentStatus.Hidden = false;
                    this.txt_ReferenceApp.Hidden = true;

                    List<object[]> noPaymentTypes = new List<object[]> { };
                    // Options are every NoPaymentStatus member name, one per single-column row of
                    // the store.
                    foreach (string npstatus in Enum.GetNames(typeof(DSLCommon.NoPaymentStatus)))
                    {
                        noPaymentTypes.Add(new object[] { npstatus });
                    }
                    this.StoreNoPayment.DataSource = noPaymentTypes;
                    this.StoreNoPayment.DataBind();
                    // Preselects the document's stored value among the bound names.
                    this.cmb_NoPaymentStatus.SelectedItem.Value = strReferenceNo;
                }
                else if ((DSLCommon.MetadataAppType)Session[APP_TYPE] == DSLCommon.MetadataAppType.procesos)
                {
                    TorvoTo.ConfigurationServices.ConfigurationClient conf = new TorvoTo.ConfigurationServices.ConfigurationClient();
                    // Process options come from the Procesos setting as a pipe-separated list.
                    string metadataListado = (string)conf.GetValue("DigitalStorage", "AppSettings", "Procesos");

                    this.cmb_NoPaymentStatus.EmptyText = "";
                    this.cmb_NoPaymentStatus.Hidden = false;
                    this.txt_ReferenceApp.Hidden = true;

                    this.cmb_NoPaymentStatus.Items.Clear();

                    this.cmb_NoPaymentStatus.FieldLabel = "Proceso";

                    this.cmb_NoPaymentStatus.Editable = false;

                    List<object[]> metadatalist = new List<object[]> { };

                    // The leading empty option lets the user clear the value, which SaveDetail
                    // turns into a removal.
                    metadatalist.Add(new object[] { "" });

                    // When no list is configured, three built-in processes are offered.
                    if (string.IsNullOrEmpty(metadataListado))
                    {
                        metadatalist.Add(new object[] { "Compras" });
                        metadatalist.Add(new object[] { "Gastos" });
                        metadatalist.Add(new object[] { "Gastos fijos" });
                    }
                    else
                    {
                        // Empty pieces are skipped, so "A||B|" yields the options "", "A" and "B".
                        string[] opcionesLista = metadataListado.Split('|');
                        foreach (string opcion in opcionesLista)
                        {
                            if (!string.IsNullOrEmpty(opcion))
                            {
                                metadatalist.Add(new object[] { opcion });
                            }
                        }
                    }
                    this.StoreNoPayment.DataSource = metadatalist;
                    this.StoreNoPayment.DataBind();
                    this.cmb_NoPaymentStatus.SelectedItem.Value = strReferenceNo;

                }
                else if ((DSLCommon.MetadataAppType)Session[APP_TYPE] == DSLCommon.MetadataAppType.usuarioresponsable)
                {
                    this.lblNota.Hidden = false;
                    this.cmb_NoPaymentStatus.EmptyText = "";
                    this.cmb_NoPaymentStatus.Hidden = false;
                    this.txt_ReferenceApp.Hidden = true;
                    this.cmb_NoPaymentStatus.Items.Clear();


                    this.cmb_NoPaymentStatus.FieldLabel = "Usuario Responsable";
                    this.cmb_NoPaymentStatus.EmptyText = "";
                    this.lnkBtn_AddResponsable.Hidden = false;
                    // Editable lets the user type a name that is not in the list.
                    this.cmb_NoPaymentStatus.Editable = true;

                    // Responsible users are fetched from the storage service, with 0 passed as the
                    // second argument.
                    string[] metadatalist = digitalService.GetUsuariosResponsables(obSession.Guid, 0);
                    List<object[]> listResponsables = new List<object[]> { };

                    listResponsables.Add(new object[] { "" });
                    foreach (string metadata in metadatalist)
                    {
                        if (!string.IsNullOrEmpty(metadata))
                        {
                            if (!string.IsNullOrEmpty(metadata))
                            {
                                listResponsables.Add(new object[] { metadata });
                            }
                        }
                    }

                    this.StoreNoPayment.DataSource = listResponsables;
                    this.StoreNoPayment.DataBind();
                    this.cmb_NoPaymentStatus.SelectedItem.Value = strReferenceNo;

                }
                else
                {
                    // Any other type uses the plain text field, filled with the stored value.
                    this.cmb_NoPaymentStatus.Hidden = true;
                    this.txt_ReferenceApp.Hidden = false;
                    this.txt_ReferenceApp.Text = strReferenceNo;
                }

            }
            else
            {
                // Several documents: no value is read from the service, so every mode starts
                // empty.
                this.SaveButton.Text = "Guardar " + windowTitle;
                this.btn_delete_ReferenceApp.Text = "Eliminar " + windowTitle;

                if ((DSLCommon.MetadataAppType)Session[APP_TYPE] == DSLCommon.MetadataAppType.refapptype)
                {
                    this.cmb_NoPaymentStatus.Hidden = false;
                    this.txt_ReferenceApp.Hidden = true;

                    List<object[]> noPaymentTypes = new List<object[]> { };
                    foreach (string npstatus in Enum.GetNames(typeof(DSLCommon.NoPaymentStatus)))
                    {
                        // Unlike the single-document list, this one leaves out the Sí member.
                        if (npstatus != DSLCommon.NoPaymentStatus.Sí.ToString())
                        {
                            noPaymentTypes.Add(new object[] { npstatus });
                        }
                    }
                    this.StoreNoPayment.DataSource = noPaymentTypes;
                    this.StoreNoPayment.DataBind();
                    this.cmb_NoPaymentStatus.SelectedItem.Value = "";
                }
                else if( (DSLCommon.MetadataAppType)Session[APP_TYPE] == DSLCommon.MetadataAppType.procesos)
                {
                    // Builds the same options as the single-document procesos case, but sets no
                    // selection and does not change Editable.
                    TorvoTo.ConfigurationServices.ConfigurationClient conf = new TorvoTo.ConfigurationServices.ConfigurationClient();
                    string metadataListado = (string)conf.GetValue("DigitalStorage", "AppSettings", "Procesos");

                    this.cmb_NoPaymentStatus.EmptyText = "";
                    this.cmb_NoPaymentStatus.Hidden = false;
                    this.txt_ReferenceApp.Hidden = true;

                    this.cmb_NoPaymentStatus.Items.Clear();

                    this.cmb_NoPaymentStatus.FieldLabel = "Proceso";

                    List<object[]> metadatalist = new List<object[]> { };

                    metadatalist.Add(new object[] { "" });

                    if (string.IsNullOrEmpty(metadataListado))
                    {
                        metadatalist.Add(new object[] { "Compras" });
                        metadatalist.Add(new object[] { "Gastos" });
                        metadatalist.Add(new object[] { "Gastos fijos" });
                    }
                    else
                    {
                        string[] opcionesLista = metadataListado.Split('|');
                        foreach (string opcion in opcionesLista)
                        {
                            if (!string.IsNullOrEmpty(opcion))
                            {
                                metadatalist.Add(new object[] { opcion });
                            }
                        }
                    }
                    this.StoreNoPayment.DataSource = metadatalist;
                    this.StoreNoPayment.DataBind();

                }
                else if ((DSLCommon.MetadataAppType)Session[APP_TYPE] == DSLCommon.MetadataAppType.usuarioresponsable)
                {
                    // Unlike the single-document case, lblNota stays hidden, Editable is not set,
                    // and the names come from recent document metadata rather than from
                    // GetUsuariosResponsables.
                    this.cmb_NoPaymentStatus.EmptyText = "";
                    this.cmb_NoPaymentStatus.Hidden = false;
                    this.txt_ReferenceApp.Hidden = true;
                    this.cmb_NoPaymentStatus.Items.Clear();


                    this.cmb_NoPaymentStatus.FieldLabel = "Usuario Responsable";
                    this.cmb_NoPaymentStatus.EmptyText = "";
                    this.lnkBtn_AddResponsable.Hidden = false;


                    /*******Obtención de usuarios recientes de metadata usuarioresponsable en sentencia SOLR*******/
                    const string RangoFecha = "\"timeStamp:[{0} TO {1}]\" ";
                    // Builds two quoted clauses: a timeStamp range from midnight one month back to
                    // now, both given as DateTime.Ticks, followed by the usuarioresponsable
                    // clause. The result has the form "timeStamp:[t1 TO t2]"
                    // "usuarioresponsable:[0 TO z{]*".
                    string periodQuery = string.Format(RangoFecha, (DateTime.Today.AddMonths(-1)).Ticks, (DateTime.Now).Ticks)
                                     + "\"usuarioresponsable:[0 TO z{]*\"";

                    // requestCount (100) is passed to GetDocFieldsInPeriod together with 0, the
                    // field name and the query.
                    int requestCount = 100;
                    string[] metadatalist = digitalService.GetDocFieldsInPeriod(obSession.Guid, "usuarioresponsable", periodQuery, 0, requestCount);


                    List<object[]> listResponsables = new List<object[]> { };

                    // Same blank first entry as the other lists; empty names in the reply are
                    // dropped.
                    listResponsables.Add(new object[] { "" });
                    foreach (string metadata in metadatalist)
                    {
                        if (!string.IsNullOrEmpty(metadata))
                        {
                            if (!string.IsNullOrEmpty(metadata))
                            {
                                listResponsables.Add(new object[] { metadata });
                            }
                        }
                    }



                    this.StoreNoPayment.DataSource = listResponsables;
                    this.StoreNoPayment.DataBind();
                }
                else
                {
                    // Any other type gets an empty text field for typing the value.
                    this.cmb_NoPaymentStatus.Hidden = true;
                    this.txt_ReferenceApp.Hidden = false;
                    this.txt_ReferenceApp.Text = "";
                }
            }
        }
    }
}
