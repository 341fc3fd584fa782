<%@ Page Language="C#" Inherits="HttpDefault.CustomViewFrame" %>
<%@ Register Src="~/Add/windowAssociate_Received.ascx" TagPrefix="uc" TagName="windowAssociate_Received" %>
<%@ Register Src="~/Add/windowAssociated.ascx" TagPrefix="uc" TagName="windowAssociated" %>
<%@ Register Src="~/Add/windowAssociatedDetail.ascx" TagPrefix="uc" TagName="windowAssociatedDetail" %>
<%@ Register Src="~/Add/windowReferenceApp.ascx" TagPrefix="uc" TagName="windowReferenceApp" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>Visor de Documentos</title>
</head>
<body>
  <form id="form1" runat="server">
    <ext:ResourceManager ID="ResourceManager1" runat="server" />
    <ext:Store ID="storeAlmacenados" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Menu ID="RowContextMenu" runat="server" Hidden="true" />
    <ext:MenuItem ID="MnuiReferencia" runat="server" />
    <ext:MenuItem ID="MnuiObservaciones" runat="server" />
    <ext:MenuItem ID="MnuiAsociarDoc" runat="server" />
    <ext:MenuItem ID="MenuItemAsoc2" runat="server" />
    <ext:MenuItem ID="MnuiDesasociarDoc" runat="server" />
    <ext:MenuItem ID="MnuiPreliminar" runat="server" />
    <ext:Viewport ID="Viewport1" runat="server">
        <ext:Panel ID="Panel1" runat="server" />
        <ext:Button ID="btnReferencia" runat="server" />
        <ext:Button ID="btnObservaciones" runat="server" />
        <ext:Button ID="btnAsociarDoc" runat="server" />
        <ext:Button ID="btnDesasociarDoc" runat="server" />
        <ext:Button ID="btnPreliminar" runat="server" />
        <ext:Button ID="btnExportExcel_tb" runat="server" />
        <ext:Button ID="btnExportar" runat="server" />
        <ext:Button ID="btnExportarSel" runat="server" />
        <ext:FormPanel ID="pnlAvanzadas" runat="server" />
        <ext:CompositeField ID="CompositeField1" runat="server" />
        <ext:DateField ID="dtFrom" runat="server" />
        <ext:DisplayField ID="DisplayField1" runat="server" />
        <ext:DateField ID="dtTo" runat="server" />
        <ext:DisplayField ID="DisplayField2" runat="server" />
        <ext:TextField ID="txtSearchTerm" runat="server" />
        <ext:Button ID="Button7" runat="server" />
        <ext:Checkbox ID="chkAproximaciones" runat="server" />
        <ext:DisplayField ID="DisplayField3" runat="server" />
        <ext:TabPanel ID="tabPanelMain" runat="server">
            <ext:Panel ID="pnlAlmacenados" runat="server">
                <ext:GridPanel ID="gridAlmacenados" runat="server" StoreID="storeAlmacenados">
                    <ext:RowSelectionModel ID="RowSelectionModel1" runat="server" />
                </ext:GridPanel>
                <ext:Button ID="ClearFilterButton" runat="server" />
                <ext:ToolTip ID="ToolTip1" runat="server" />
                <ext:DateField ID="fecha_Almacenados" runat="server" />
                <ext:TextField ID="serie_Almacenados" runat="server" />
                <ext:TextField ID="folio_Almacenados" runat="server" />
                <ext:TextField ID="rfc_Almacenados" runat="server" />
                <ext:TextField ID="razonSocial_Almacenados" runat="server" />
                <ext:TextField ID="total_Almacenados" runat="server" />
                <ext:ComboBox ID="chConta_Almacenados" runat="server" />
                <ext:ComboBox ID="chBancos_Almacenados" runat="server" />
                <ext:ComboBox ID="chComer_Almacenados" runat="server" />
                <ext:TextField ID="referenceApp_Almacenados" runat="server" />
                <ext:TextField ID="notesApp_Almacenados" runat="server" />
                <ext:TextField ID="usrResponsibleApp_Almacenados" runat="server" />
                <ext:ComboBox ID="cbValidStatus_Almacenados" runat="server" />
            </ext:Panel>
        </ext:TabPanel>
    </ext:Viewport>
    <uc:windowReferenceApp ID="Window_ReferenceApp" runat="server" />
    <uc:windowAssociated ID="Window_Associated" runat="server" />
    <uc:windowAssociatedDetail ID="Window_AssociatedDetail" runat="server" />
  </form>
</body>
</html>
