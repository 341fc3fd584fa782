namespace HttpDefault
{
    public partial class CustomViewFrame
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Ext.Net.ResourceManager ResourceManager1;
        protected global::Ext.Net.Menu RowContextMenu;
        protected global::Ext.Net.MenuItem MnuiReferencia;
        protected global::Ext.Net.MenuItem MnuiObservaciones;
        protected global::Ext.Net.MenuItem MnuiAsociarDoc;
        protected global::Ext.Net.MenuItem MenuItemAsoc2;
        protected global::Ext.Net.MenuItem MnuiDesasociarDoc;
        protected global::Ext.Net.MenuItem MnuiPreliminar;
        protected global::Ext.Net.Viewport Viewport1;
        protected global::Ext.Net.Panel Panel1;
        protected global::Ext.Net.Button btnReferencia;
        protected global::Ext.Net.Button btnObservaciones;
        protected global::Ext.Net.Button btnAsociarDoc;
        protected global::Ext.Net.Button btnDesasociarDoc;
        protected global::Ext.Net.Button btnPreliminar;
        protected global::Ext.Net.Button btnExportExcel_tb;
        protected global::Ext.Net.Button btnExportar;
        protected global::Ext.Net.Button btnExportarSel;
        protected global::Ext.Net.FormPanel pnlAvanzadas;
        protected global::Ext.Net.CompositeField CompositeField1;
        protected global::Ext.Net.DateField dtFrom;
        protected global::Ext.Net.DisplayField DisplayField1;
        protected global::Ext.Net.DateField dtTo;
        protected global::Ext.Net.DisplayField DisplayField2;
        protected global::Ext.Net.TextField txtSearchTerm;
        protected global::Ext.Net.Button Button7;
        protected global::Ext.Net.Checkbox chkAproximaciones;
        protected global::Ext.Net.DisplayField DisplayField3;
        protected global::Ext.Net.TabPanel tabPanelMain;
        protected global::Ext.Net.Panel pnlAlmacenados;
        protected global::Ext.Net.GridPanel gridAlmacenados;
        protected global::Ext.Net.RowSelectionModel RowSelectionModel1;
        protected global::Ext.Net.Button ClearFilterButton;
        protected global::Ext.Net.ToolTip ToolTip1;
        protected global::Ext.Net.DateField fecha_Almacenados;
        protected global::Ext.Net.TextField serie_Almacenados;
        protected global::Ext.Net.TextField folio_Almacenados;
        protected global::Ext.Net.TextField rfc_Almacenados;
        protected global::Ext.Net.TextField razonSocial_Almacenados;
        protected global::Ext.Net.TextField total_Almacenados;
        protected global::Ext.Net.ComboBox chConta_Almacenados;
        protected global::Ext.Net.ComboBox chBancos_Almacenados;
        protected global::Ext.Net.ComboBox chComer_Almacenados;
        protected global::Ext.Net.TextField referenceApp_Almacenados;
        protected global::Ext.Net.TextField notesApp_Almacenados;
        protected global::Ext.Net.TextField usrResponsibleApp_Almacenados;
        protected global::Ext.Net.ComboBox cbValidStatus_Almacenados;
        protected global::HttpDefault.Add.windowReferenceApp Window_ReferenceApp;
        protected global::HttpDefault.Add.windowAssociated Window_Associated;
        protected global::HttpDefault.Add.windowAssociatedDetail Window_AssociatedDetail;
    }
}
