<%@ Control Language="C#" Inherits="HttpDefault.Add.windowAssociatedDetail" %>
    <ext:Store ID="StoreAppType" runat="server" OnRefreshData="gridAssociatedDetail_RefreshData" />
    <ext:Store ID="EnableRemoveAsoc" runat="server" OnRefreshData="gridAssociatedDetail_RefreshData" />
    <ext:Window ID="window_AssociatedDetail" runat="server" Hidden="true">
        <ext:Toolbar ID="Toolbar1" runat="server" />
        <ext:Button ID="btn_delete_AssociatedDetail" runat="server" OnDirectClick="btnDeleteAssociatedDetail_Click" />
        <ext:Button ID="windowAssociatedDetail_btnViewDocument" runat="server" OnDirectClick="GetDocumentOther" />
        <ext:Button ID="CancelButton" runat="server" />
        <ext:TabPanel ID="tbl_AssociatedDetail" runat="server">
            <ext:FormPanel ID="pnl_AssociatedDetail" runat="server">
                <ext:GridPanel ID="gridAssociatedDetail" runat="server" StoreID="Store1">
                    <ext:Store ID="Store1" runat="server" OnRefreshData="gridAssociatedDetail_RefreshData" />
                    <ext:RowSelectionModel ID="RowSelectionModel1" runat="server" />
                </ext:GridPanel>
                <ext:PagingToolbar ID="PagingToolbar1" runat="server" />
                <ext:Label ID="Label1" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer1" runat="server" />
                <ext:ComboBox ID="ComboBox1" runat="server" />
            </ext:FormPanel>
        </ext:TabPanel>
    </ext:Window>
