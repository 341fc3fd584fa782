<%@ Control Language="C#" Inherits="HttpDefault.Add.windowReferenceApp" %>
    <ext:Store ID="StoreNoPayment" runat="server" />
    <ext:Window ID="window_ReferenceApp" runat="server" Hidden="true">
        <ext:Toolbar ID="Toolbar1" runat="server" />
        <ext:Button ID="SaveButton" runat="server" OnDirectClick="SaveDetail" />
        <ext:Button ID="btn_delete_ReferenceApp" runat="server" OnDirectClick="btnDeleteDetail_Click" />
        <ext:Button ID="CancelButton" runat="server" />
        <ext:TabPanel ID="tbl_ReferenceApp" runat="server">
            <ext:FormPanel ID="pnl_ReferenceApp" runat="server">
                <ext:Label ID="lblNota" runat="server" />
                <ext:TextField ID="txt_ReferenceApp" runat="server" />
                <ext:ComboBox ID="cmb_NoPaymentStatus" runat="server" StoreID="StoreNoPayment" />
                <ext:LinkButton ID="lnkBtn_AddResponsable" runat="server" OnDirectClick="AddResponsable" />
                <ext:TextField ID="txt_AddResp" runat="server" />
            </ext:FormPanel>
        </ext:TabPanel>
    </ext:Window>
