namespace HttpDefault.Add
{
    public partial class windowAssociated
    {
        protected global::Ext.Net.Store StoreAppType;

        protected global::Ext.Net.Window window_Associated;

        protected global::Ext.Net.Toolbar Toolbar1;

        protected global::Ext.Net.Button SaveButton;

        protected global::Ext.Net.Button CancelButton;

        protected global::Ext.Net.TabPanel tbl_ReferenceApp;

        protected global::Ext.Net.FormPanel pnl_ReferenceApp;

        protected global::Ext.Net.TextField txt_Description;

        protected global::Ext.Net.ComboBox cmb_ApplicationType;
    }
}
