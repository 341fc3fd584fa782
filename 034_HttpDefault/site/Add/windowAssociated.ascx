<%@ Control Language="C#" Inherits="HttpDefault.Add.windowAssociated" %>
    <ext:Store ID="StoreAppType" runat="server" />
    <ext:Window ID="window_Associated" runat="server" Hidden="true">
        <ext:Toolbar ID="Toolbar1" runat="server" />
        <ext:Button ID="SaveButton" runat="server" OnDirectClick="SaveDetail" />
        <ext:Button ID="CancelButton" runat="server" />
        <ext:TabPanel ID="tbl_ReferenceApp" runat="server">
            <ext:FormPanel ID="pnl_ReferenceApp" runat="server">
                <ext:TextField ID="txt_Description" runat="server" />
                <ext:ComboBox ID="cmb_ApplicationType" runat="server" StoreID="StoreAppType" />
            </ext:FormPanel>
        </ext:TabPanel>
    </ext:Window>
