/*
 * User control that links a set of documents to one reference document in digital storage. A
 * parent calls SetDetails with the document guids, a description, the reference guid and an
 * application type name. SetDetails fills the window's fields, keeps those values in the ASP.NET
 * session under DATA_WINDOW_ASSOCIATED and saves the references at once through SaveDetailDirect.
 * SaveDetail runs the same save from an Ext.NET direct event and takes the description and type
 * from the client. Both saves read the stored struct back from the session, so SetDetails must
 * have run first. After a successful save both raise reloadgrid so the parent can refresh.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using TorvoTo.DigitalStorageServices;
using System.Web.UI.WebControls;

using SaciEntities.Sessions.Etc;
using Ext.Net;

namespace HttpDefault.Add
{
    public partial class windowAssociated : System.Web.UI.UserControl
    {

        #region "Variables_Globales"

        private ObSession obSession;
        /// <summary>
        /// Holds everything a save needs. As a struct it is boxed into the session as a copy and
        /// unboxed whole when read back.
        /// </summary>
        public struct WindowAssociatedData
        {
            public string _guidReference;  //Guid de Referencia a crear
            public List<string> _guidDocuments; //Guid de Documentos
            /// <summary>
            /// Parsed from the type name given to SetDetails. Both saves parse their own type name
            /// again rather than reading this field.
            /// </summary>
            public MetadataDocumentRefApplicationType _refApplicationType;
        }
        public WindowAssociatedData dataOfWindowAssociated;
        /// <summary>
        /// Session key under which SetDetails stores dataOfWindowAssociated so that a later request
        /// can read it back.
        /// </summary>
        private const string DATA_WINDOW_ASSOCIATED = "dataOfWindowAssociated";

        #endregion

        #region "Eventos"

        /// <summary>
        /// Without an ObSession the whole response is redirected to the session error page, not
        /// just this control.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["ObSession"] == null)
            {
                Response.Redirect("~/sessionError.html");
            }
            else
            {
                obSession = (ObSession)Session["ObSession"];
            }
        }



        public delegate void ReloadGridFromParent();
        /// <summary>
        /// Raised after references are saved. ReloadGridParent invokes it directly, so a parent
        /// must subscribe before any save, or the invocation throws NullReferenceException.
        /// </summary>
        public event ReloadGridFromParent reloadgrid;
        /// <summary>
        /// dispara el evento reloadgrid
        /// </summary>
        protected void ReloadGridParent()
        {
            reloadgrid();
        }

        public void Show()
        {
        }

        /// <summary>
        /// Metodo revisado y metodo con el cual se Setean todos los items necesarios para el control de asociacion de Documentos
        /// </summary>
        /// <param name="guidDocuments">Listado de Guid de documentos</param>
        public void SetDetails(List<string> guidDocuments, string description, string guidReference, string refApplicationType)
        {
            // The reference guid is set on the field before the session check, so it is assigned
            // even when the session has ended.
            dataOfWindowAssociated._guidReference = guidReference;

            obSession = (ObSession)Session["ObSession"];

                // Enum.Parse throws for a name that is not a member of
                // MetadataDocumentRefApplicationType. It throws before anything is stored in the
                // session.
                dataOfWindowAssociated._refApplicationType = (MetadataDocumentRefApplicationType)Enum.Parse(typeof(MetadataDocumentRefApplicationType), refApplicationType);

                dataOfWindowAssociated._guidDocuments = guidDocuments;

                if (obSession != null)
                {
                    InitValues(description, dataOfWindowAssociated._refApplicationType, guidDocuments, obSession);

                }
                else
                {
                    // The redirect ends the response, so the session store and the save below are
                    // not reached.
                    Response.Redirect("~/sessionError.html");
                    return;
                }

            // Storing the struct boxes a copy, so later changes to the field do not reach the
            // session.
            Session[DATA_WINDOW_ASSOCIATED] = dataOfWindowAssociated;

            // SetDetails saves right away with the same description and type it was given, without
            // waiting for the user to press Save.
            SaveDetailDirect(description, refApplicationType);
        }


        

        /// <summary>
        /// metodo Revisado para guardar las relaciones de entre los documentos, es el mismo que el metodo SaveDetail pero no necesita valores de ext, una modificacion para cuando viene del crm
        /// </summary>
        /// <param name="adescription"></param>
        /// <param name="arefApplicationType"></param>
        protected void SaveDetailDirect(string adescription, string arefApplicationType)
        {
            DigitalStorageClient ws = new DigitalStorageClient();
            obSession = (ObSession)Session["ObSession"];
            if (obSession != null)
            {
                // Overwrites the field with the struct SetDetails stored. If the entry is missing,
                // the unboxing cast throws.
                dataOfWindowAssociated = (WindowAssociatedData)Session[DATA_WINDOW_ASSOCIATED];
                // An empty reference guid shows an Ext.NET message box instead of saving.
                if (!string.IsNullOrEmpty(dataOfWindowAssociated._guidReference))
                {
                    string description = adescription;
                    string strRefApplicationType = arefApplicationType;
                    MetadataDocumentRefApplicationType refApplicationType = (MetadataDocumentRefApplicationType)Enum.Parse(typeof(MetadataDocumentRefApplicationType), strRefApplicationType);

                    // One MetadataDocumentRef is shared by all entries, so every document gets the
                    // same reference guid, type and comment. For example, documents A and B with
                    // reference R produce two entries, A to R and B to R.
                    var newMDRef = new MetadataDocumentRef();
                    newMDRef.ApplicationType = refApplicationType;
                    newMDRef.Comment = description;
                    newMDRef.Guid = dataOfWindowAssociated._guidReference;

                    List<MetadataDocumentRefs> metadataDocRefList = new List<MetadataDocumentRefs>();
                    // An empty _guidDocuments list sends an empty array to SetReferences.
                    foreach (string variable in dataOfWindowAssociated._guidDocuments)
                    {
                        metadataDocRefList.Add(new MetadataDocumentRefs() { Guid = variable, Reference = newMDRef });
                    }
                    // All references go to the service in one call under the session guid. The
                    // grid reload happens only if that call returns without throwing.
                    ws.SetReferences(obSession.Guid, metadataDocRefList.ToArray());
                    ReloadGridParent();
                }
                else
                {                    
                    ExtNet.Msg.Show(new MessageBoxConfig
                  {
                      Title = "Error",
                      Message = "Sin documento Referencia Seleccionado.",
                      Buttons = MessageBox.Button.OK,
                      Icon = MessageBox.Icon.INFO,
                  });
                    return;
                }
            }
            else
            {
                Response.Redirect("~/sessionError.html");
                return;
            }
        }
        /// <summary>
        /// metodo Revisado para guardar las relaciones de entre los documentos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SaveDetail(object sender, DirectEventArgs e)
        {
            DigitalStorageClient ws = new DigitalStorageClient();
            obSession = (ObSession)Session["ObSession"];
            if (obSession != null)
            {
                dataOfWindowAssociated = (WindowAssociatedData)Session[DATA_WINDOW_ASSOCIATED];
                if (!string.IsNullOrEmpty(dataOfWindowAssociated._guidReference))
                {
                    //Obtener los parametros que se mandaron por javascript
                    string description = e.ExtraParams["Description"];
                    // Description and ApplicationType arrive as extra parameters of the direct
                    // event, set by client script.
                    string strRefApplicationType = e.ExtraParams["ApplicationType"];

                    // The type here comes from the client, not from the _refApplicationType that
                    // SetDetails stored.
                    MetadataDocumentRefApplicationType refApplicationType = (MetadataDocumentRefApplicationType)Enum.Parse(typeof(MetadataDocumentRefApplicationType), strRefApplicationType);

                    var newMDRef = new MetadataDocumentRef();
                    newMDRef.ApplicationType = refApplicationType;
                    newMDRef.Comment = description;
                    newMDRef.Guid = dataOfWindowAssociated._guidReference;

                    List<MetadataDocumentRefs> metadataDocRefList = new List<MetadataDocumentRefs>();
                    foreach (string variable in dataOfWindowAssociated._guidDocuments)
                    {
                        metadataDocRefList.Add(new MetadataDocumentRefs() { Guid = variable, Reference = newMDRef });
                    }
                    ws.SetReferences(obSession.Guid, metadataDocRefList.ToArray());
                    ReloadGridParent();
                }
                else
                {
                    ExtNet.Msg.Show(new MessageBoxConfig
                   {
                       Title = "Error",
                       Message = "Sin documento Referencia Seleccionado.",
                       Buttons = MessageBox.Button.OK,
                       Icon = MessageBox.Icon.INFO,
                   });
                    return;
                }
            }
            else
            {
                Response.Redirect("~/sessionError.html");
                return;
            }
            
            // The window is hidden only after a successful save; the error and redirect branches
            // return before this line.
            window_Associated.Hide();
        }

        #endregion

        #region "metodos"

        /// <summary>
        /// Metodo para cargar datos en el Window de Asociacion de Documentos
        /// </summary>
        /// <param name="description">Descripcion a colocar en el cuadro de texto</param>
        /// <param name="refApplicationType">Tipo de Asociacion a mostrar y seleccionar</param>
        /// <param name="guidDocuments">lista de Guids de Documentos</param>
        /// <param name="obSession">Guid de la sesion validada</param>
        protected void InitValues(string description, MetadataDocumentRefApplicationType refApplicationType,
                                    List<string> guidDocuments, ObSession obSession)
        {

            // The same label text is used for the description field label and for the save button
            // caption.
            string textoPopUp = "Asociación";
            txt_Description.FieldLabel = textoPopUp;
            List<object> items = new List<object>();

            // Builds one pair of name and display text per enum name. The text is taken from the
            // SiteResource global resource under that name.
            foreach (string refApplicationTypeName in Enum.GetNames(typeof(DSLCommon.MetadataDocumentRefApplicationType)))
            {
                string descriptionGlobalRes = (string)HttpContext.GetGlobalResourceObject("SiteResource", refApplicationTypeName);
                items.Add(new object[] { refApplicationTypeName, descriptionGlobalRes });
            }

            StoreAppType.DataSource = items;
            StoreAppType.DataBind();

            // Selects the combo item whose value is the type name, which matches the first element
            // of each pair bound above.
            cmb_ApplicationType.SelectedItem.Value = refApplicationType.ToString();
            txt_Description.Text = description;
            SaveButton.Text = "Guardar " + textoPopUp;
        }

        #endregion
    }
}
