namespace HttpDefault.Add
{
    public partial class windowReferenceApp
    {
        protected global::Ext.Net.Store StoreNoPayment;

        protected global::Ext.Net.Window window_ReferenceApp;

        protected global::Ext.Net.Toolbar Toolbar1;

        protected global::Ext.Net.Button SaveButton;

        protected global::Ext.Net.Button btn_delete_ReferenceApp;

        protected global::Ext.Net.Button CancelButton;

        protected global::Ext.Net.TabPanel tbl_ReferenceApp;

        protected global::Ext.Net.FormPanel pnl_ReferenceApp;

        protected global::Ext.Net.Label lblNota;

        protected global::Ext.Net.TextField txt_ReferenceApp;

        protected global::Ext.Net.ComboBox cmb_NoPaymentStatus;

        protected global::Ext.Net.LinkButton lnkBtn_AddResponsable;

        protected global::Ext.Net.TextField txt_AddResp;
    }
}
