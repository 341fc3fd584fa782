<%@ Control Language="C#" Inherits="HttpDefault.Add.windowAssociate_Received" %>
    <ext:Menu ID="RowContextMenu" runat="server" Hidden="true" />
    <ext:MenuItem ID="windowAssociate_Received_MenuItem1" runat="server" />
    <ext:MenuItem ID="windowAssociate_Received_MenuItem9" runat="server" />
    <ext:Store ID="windowAssociate_Received_storeOtrosDocumentos" runat="server" OnRefreshData="windowAssociate_Received_grid_RefreshData" />
    <ext:Window ID="windowAssociate_Received_Window" runat="server" Hidden="true">
        <ext:Panel ID="windowAssociate_Received_Panel1" runat="server" />
        <ext:Toolbar ID="windowAssociate_Received_Toolbar1" runat="server" />
        <ext:TableLayout ID="windowAssociate_Received_TableLayout1" runat="server" />
        <ext:Button ID="btnAsociarDoc" runat="server" OnDirectClick="windowAssociate_Received_SaveDetail" />
        <ext:Button ID="windowAssociate_Received_btnViewXML_tb" runat="server" />
        <ext:Button ID="Button1" runat="server" />
        <ext:CompositeField ID="windowAssociate_Received_CompositeField3" runat="server" />
        <ext:TextField ID="windowAssociate_Received_txt_Description" runat="server" />
        <ext:ComboBox ID="windowAssociate_Received_cmb_ApplicationType" runat="server" StoreID="windowAssociate_Received_StoreAppType" />
        <ext:Store ID="windowAssociate_Received_StoreAppType" runat="server" OnRefreshData="windowAssociate_Received_grid_RefreshData" />
        <ext:FormPanel ID="windowAssociate_Received_pnlAvanzadas" runat="server" />
        <ext:CompositeField ID="windowAssociate_Received_CompositeField2" runat="server" />
        <ext:DateField ID="windowAssociate_Received_dtFrom" runat="server" />
        <ext:DisplayField ID="windowAssociate_Received_DisplayField1" runat="server" />
        <ext:DateField ID="windowAssociate_Received_dtTo" runat="server" />
        <ext:Checkbox ID="windowAssociate_Received_chkAproximaciones" runat="server" />
        <ext:CompositeField ID="windowAssociate_Received_CompositeField1" runat="server" />
        <ext:TextField ID="windowAssociate_Received_txtSearchTerm" runat="server" />
        <ext:Button ID="windowAssociate_Received_btnBuscar" runat="server" />
        <ext:Button ID="windowAssociate_Received_btnAvanzadas" runat="server" />
        <ext:TabPanel ID="windowAssociate_Received_tabPanelMain" runat="server">
            <ext:Panel ID="windowAssociate_Received_pnlAlmacenados" runat="server">
                <ext:GridPanel ID="windowAssociate_Received_gridAlmacenados" runat="server" StoreID="windowAssociate_Received_Store1">
                    <ext:Store ID="windowAssociate_Received_Store1" runat="server" OnRefreshData="windowAssociate_Received_grid_RefreshData" />
                    <ext:RowSelectionModel ID="windowAssociate_Received_RowSelectionModel1" runat="server" />
                </ext:GridPanel>
                <ext:GridView ID="windowAssociate_Received_GridView1" runat="server" />
                <ext:Button ID="windowAssociate_Received_ClearFilterButton" runat="server" />
                <ext:ToolTip ID="windowAssociate_Received_ToolTip1" runat="server" />
                <ext:DateField ID="windowAssociate_Received_fecha_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_serie_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_folio_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_rfc_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_razonSocial_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_total_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_responsable_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_proceso_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_referenceApp_Almacenados" runat="server" />
                <ext:TextField ID="windowAssociate_Received_notesApp_Almacenados" runat="server" />
                <ext:ComboBox ID="windowAssociate_Received_chConta_Almacenados" runat="server" />
                <ext:ComboBox ID="windowAssociate_Received_chBancos_Almacenados" runat="server" />
                <ext:ComboBox ID="windowAssociate_Received_chComer_Almacenados" runat="server" />
                <ext:ComboBox ID="windowAssociate_Received_cbValidStatus_Almacenados" runat="server" />
                <ext:PagingToolbar ID="windowAssociate_Received_PagingToolbar1" runat="server" />
            </ext:Panel>
            <ext:Panel ID="windowAssociate_Received_pnlOtrosDocumentos" runat="server">
                <ext:GridPanel ID="windowAssociate_Received_gridOtrosDocumentos" runat="server" StoreID="windowAssociate_Received_storeOtrosDocumentos">
                    <ext:RowSelectionModel ID="RowSelectionModel3" runat="server" />
                </ext:GridPanel>
                <ext:GridView ID="GridView2" runat="server" />
                <ext:Button ID="Button5" runat="server" />
                <ext:ToolTip ID="ToolTip7" runat="server" />
                <ext:DateField ID="windowAssociate_Received_fecha_OtrosDocumentos" runat="server" />
                <ext:TextField ID="windowAssociate_Received_otrosDoctosNombre_OtrosDocumentos" runat="server" />
                <ext:TextField ID="windowAssociate_Received_otrosDoctosTipo_OtrosDocumentos" runat="server" />
                <ext:TextField ID="windowAssociate_Received_responsable_OtrosDocumentos" runat="server" />
                <ext:TextField ID="windowAssociate_Received_proceso_OtrosDocumentos" runat="server" />
                <ext:TextField ID="windowAssociate_Received_referenceApp_OtrosDocumentos" runat="server" />
                <ext:TextField ID="windowAssociate_Received_notesApp_OtrosDocumentos" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar1" runat="server" />
                <ext:KeyMap ID="windowAssociate_Received_KeyMapEnter" runat="server" />
            </ext:Panel>
        </ext:TabPanel>
    </ext:Window>
