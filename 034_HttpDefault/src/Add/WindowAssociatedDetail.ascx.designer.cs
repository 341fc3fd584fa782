namespace HttpDefault.Add {
    
    
    public partial class windowAssociatedDetail {
        
        /// <summary>
        /// StoreAppType control.
        /// </summary>
        protected global::Ext.Net.Store StoreAppType;
        
        /// <summary>
        /// EnableRemoveAsoc control.
        /// </summary>
        protected global::Ext.Net.Store EnableRemoveAsoc;
        
        /// <summary>
        /// window_AssociatedDetail control.
        /// </summary>
        protected global::Ext.Net.Window window_AssociatedDetail;
        
        /// <summary>
        /// Toolbar1 control.
        /// </summary>
        protected global::Ext.Net.Toolbar Toolbar1;
        
        /// <summary>
        /// btn_delete_AssociatedDetail control.
        /// </summary>
        protected global::Ext.Net.Button btn_delete_AssociatedDetail;
        
        /// <summary>
        /// windowAssociatedDetail_btnViewDocument control.
        /// </summary>
        protected global::Ext.Net.Button windowAssociatedDetail_btnViewDocument;
        
        /// <summary>
        /// CancelButton control.
        /// </summary>
        protected global::Ext.Net.Button CancelButton;
        
        /// <summary>
        /// tbl_AssociatedDetail control.
        /// </summary>
        protected global::Ext.Net.TabPanel tbl_AssociatedDetail;
        
        /// <summary>
        /// pnl_AssociatedDetail control.
        /// </summary>
        protected global::Ext.Net.FormPanel pnl_AssociatedDetail;
        
        /// <summary>
        /// gridAssociatedDetail control.
        /// </summary>
        protected global::Ext.Net.GridPanel gridAssociatedDetail;
        
        /// <summary>
        /// Store1 control.
        /// </summary>
        protected global::Ext.Net.Store Store1;
        
        /// <summary>
        /// RowSelectionModel1 control.
        /// </summary>
        protected global::Ext.Net.RowSelectionModel RowSelectionModel1;
        
        /// <summary>
        /// PagingToolbar1 control.
        /// </summary>
        protected global::Ext.Net.PagingToolbar PagingToolbar1;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::Ext.Net.Label Label1;
        
        /// <summary>
        /// ToolbarSpacer1 control.
        /// </summary>
        protected global::Ext.Net.ToolbarSpacer ToolbarSpacer1;
        
        /// <summary>
        /// ComboBox1 control.
        /// </summary>
        protected global::Ext.Net.ComboBox ComboBox1;
    }
}
