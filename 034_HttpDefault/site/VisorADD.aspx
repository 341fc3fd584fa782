<%@ Page Language="C#" Inherits="HttpDefault.VisorADD" %>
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
    <ext:Store ID="storeEmitidos" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storeOtrosDocumentos" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storeReciboNomina" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storeRetencionesRecibidas" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storeRetencionesEmitidas" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storeDoctosContaBan" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storePagosRecibidos" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Store ID="storePagosEmitidos" runat="server" OnRefreshData="grid_RefreshData" />
    <ext:Menu ID="RowContextMenu" runat="server" Hidden="true" />
    <ext:MenuItem ID="MnuiReferencia" runat="server" />
    <ext:MenuItem ID="MnuiObservaciones" runat="server" />
    <ext:MenuItem ID="MnuiResponsable" runat="server" />
    <ext:MenuItem ID="MnuiProceso" runat="server" />
    <ext:MenuItem ID="MnuiExpediente" runat="server" />
    <ext:MenuItem ID="MnuiAsociarDoc" runat="server" />
    <ext:MenuItem ID="MnuiPreliminar" runat="server" />
    <ext:MenuItem ID="MnuiPreliminarAcuse" runat="server" />
    <ext:MenuItem ID="MnuiResultadoVal" runat="server" />
    <ext:MenuItem ID="MnuiVerXML" runat="server" />
    <ext:MenuItem ID="MnuiVerXMLAcuse" runat="server" />
    <ext:MenuItem ID="MenuiDeleteDocs" runat="server" />
    <ext:MenuItem ID="MenuExportDocuments" runat="server" />
    <ext:Menu ID="subEmailSMSCall" runat="server" Hidden="true" />
    <ext:MenuItem ID="MenuExportTODO" runat="server" />
    <ext:MenuItem ID="MenuExportDigitalDocs" runat="server" />
    <ext:MenuItem ID="MenuExportACUSE" runat="server" />
    <ext:Viewport ID="Viewport1" runat="server">
        <ext:Panel ID="Panel1" runat="server" />
        <ext:Button ID="btnReferencia" runat="server" />
        <ext:Button ID="btnObservaciones" runat="server" />
        <ext:Button ID="btnResponsable" runat="server" />
        <ext:Button ID="btnProceso" runat="server" />
        <ext:Button ID="btnExpediente" runat="server" />
        <ext:Button ID="btnAsocciateDoc" runat="server" />
        <ext:Button ID="btnPreliminar" runat="server" />
        <ext:Button ID="btnValidationResult_tb" runat="server" />
        <ext:Button ID="btnViewXML_tb" runat="server" />
        <ext:Button ID="btnDeleteDocs" runat="server" />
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
                <ext:ToolTip ID="ToolTip2" runat="server" />
                <ext:DateField ID="fecha_Almacenados" runat="server" />
                <ext:TextField ID="serie_Almacenados" runat="server" />
                <ext:TextField ID="folio_Almacenados" runat="server" />
                <ext:TextField ID="rfc_Almacenados" runat="server" />
                <ext:TextField ID="razonSocial_Almacenados" runat="server" />
                <ext:TextField ID="total_Almacenados" runat="server" />
                <ext:TextField ID="responsable_Almacenados" runat="server" />
                <ext:TextField ID="proceso_Almacenados" runat="server" />
                <ext:TextField ID="referenceApp_Almacenados" runat="server" />
                <ext:TextField ID="notesApp_Almacenados" runat="server" />
                <ext:ComboBox ID="chConta_Almacenados" runat="server" />
                <ext:ComboBox ID="chBancos_Almacenados" runat="server" />
                <ext:ComboBox ID="chComer_Almacenados" runat="server" />
                <ext:TextField ID="UUID_Almacenados" runat="server" />
                <ext:ComboBox ID="cbValidStatus_Almacenados" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar3" runat="server" />
                <ext:Label ID="Label3" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer3" runat="server" />
                <ext:ComboBox ID="ComboBox3" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer20" runat="server" />
                <ext:Label ID="lblTotal07" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer21" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlEmitidos" runat="server">
                <ext:GridPanel ID="gridEmitidos" runat="server" StoreID="storeEmitidos">
                    <ext:RowSelectionModel ID="RowSelectionModel2" runat="server" />
                </ext:GridPanel>
                <ext:Button ID="Button1" runat="server" />
                <ext:ToolTip ID="ToolTip1" runat="server" />
                <ext:DateField ID="fecha_Emitidos" runat="server" />
                <ext:TextField ID="serie_Emitidos" runat="server" />
                <ext:TextField ID="folio_Emitidos" runat="server" />
                <ext:TextField ID="rfc_Emitidos" runat="server" />
                <ext:TextField ID="razonSocial_Emitidos" runat="server" />
                <ext:TextField ID="total_Emitidos" runat="server" />
                <ext:TextField ID="referenceApp_Emitidos" runat="server" />
                <ext:TextField ID="notesApp_Emitidos" runat="server" />
                <ext:ComboBox ID="chConta_Emitidos" runat="server" />
                <ext:ComboBox ID="chBancos_Emitidos" runat="server" />
                <ext:ComboBox ID="chComer_Emitidos" runat="server" />
                <ext:TextField ID="estatusDocto_Emitidos" runat="server" />
                <ext:TextField ID="UUID_Emitidos" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar4" runat="server" />
                <ext:Label ID="Label4" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer4" runat="server" />
                <ext:ComboBox ID="ComboBox4" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer9" runat="server" />
                <ext:Label ID="lblTotal01" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer8" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlPagosRecibidos" runat="server">
                <ext:GridPanel ID="gridPagosRecibidos" runat="server" StoreID="storePagosRecibidos">
                    <ext:RowSelectionModel ID="RowSelectionModel9" runat="server" />
                </ext:GridPanel>
                <ext:GridView ID="GridView4" runat="server" />
                <ext:Button ID="Button8" runat="server" />
                <ext:ToolTip ID="ToolTip9" runat="server" />
                <ext:DateField ID="fecha_PagosRecibidos" runat="server" />
                <ext:TextField ID="serie_PagosRecibidos" runat="server" />
                <ext:TextField ID="folio_PagosRecibidos" runat="server" />
                <ext:TextField ID="numoperacion_PagosRecibidos" runat="server" />
                <ext:TextField ID="rfc_PagosRecibidos" runat="server" />
                <ext:TextField ID="razonSocial_PagosRecibidos" runat="server" />
                <ext:TextField ID="moneda_PagosRecibidos" runat="server" />
                <ext:TextField ID="formaPago_PagosRecibidos" runat="server" />
                <ext:TextField ID="tipoCambio_PagosRecibidos" runat="server" />
                <ext:TextField ID="monto_PagosRecibidos" runat="server" />
                <ext:TextField ID="RfcEmisorCtaOrd_PagosRecibidos" runat="server" />
                <ext:TextField ID="CtaOrdenante_PagosRecibidos" runat="server" />
                <ext:TextField ID="RfcEmisorCtaBen_PagosRecibidos" runat="server" />
                <ext:TextField ID="CtaBeneficiario_PagosRecibidos" runat="server" />
                <ext:TextField ID="referenceApp_PagosRecibidos" runat="server" />
                <ext:TextField ID="notesApp_PagosRecibidos" runat="server" />
                <ext:ComboBox ID="chConta_PagosRecibidos" runat="server" />
                <ext:TextField ID="UUID_PagosRecibidos" runat="server" />
                <ext:TextField ID="estatusDocto_PagosRecibidos" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar9" runat="server" />
                <ext:Label ID="Label10" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer25" runat="server" />
                <ext:ComboBox ID="ComboPagosRecibidos" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer26" runat="server" />
                <ext:Label ID="lblTotalPagosRecibidos" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer27" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlPagosEmitidos" runat="server">
                <ext:GridPanel ID="gridPagosEmitidos" runat="server" StoreID="storePagosEmitidos">
                    <ext:RowSelectionModel ID="RowSelectionModel8" runat="server" />
                </ext:GridPanel>
                <ext:GridView ID="GridView3" runat="server" />
                <ext:Button ID="Button9" runat="server" />
                <ext:ToolTip ID="ToolTip10" runat="server" />
                <ext:DateField ID="fecha_PagosEmitidos" runat="server" />
                <ext:TextField ID="serie_PagosEmitidos" runat="server" />
                <ext:TextField ID="folio_PagosEmitidos" runat="server" />
                <ext:TextField ID="numoperacion_PagosEmitidos" runat="server" />
                <ext:TextField ID="rfc_PagosEmitidos" runat="server" />
                <ext:TextField ID="razonSocial_PagosEmitidos" runat="server" />
                <ext:TextField ID="moneda_PagosEmitidos" runat="server" />
                <ext:TextField ID="formaPago_PagosEmitidos" runat="server" />
                <ext:TextField ID="tipoCambio_PagosEmitidos" runat="server" />
                <ext:TextField ID="monto_PagosEmitidos" runat="server" />
                <ext:TextField ID="RfcEmisorCtaOrd_PagosEmitidos" runat="server" />
                <ext:TextField ID="CtaOrdenante_PagosEmitidos" runat="server" />
                <ext:TextField ID="RfcEmisorCtaBen_PagosEmitidos" runat="server" />
                <ext:TextField ID="CtaBeneficiario_PagosEmitidos" runat="server" />
                <ext:TextField ID="referenceApp_PagosEmitidos" runat="server" />
                <ext:TextField ID="notesApp_PagosEmitidos" runat="server" />
                <ext:ComboBox ID="chConta_PagosEmitidos" runat="server" />
                <ext:TextField ID="UUID_PagosEmitidos" runat="server" />
                <ext:TextField ID="estatusDocto_PagosEmitidos" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar8" runat="server" />
                <ext:Label ID="Label8" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer22" runat="server" />
                <ext:ComboBox ID="ComboPagosEmitidos" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer23" runat="server" />
                <ext:Label ID="lblTotalPagosEmitidos" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer24" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlReciboNomina" runat="server">
                <ext:GridPanel ID="gridReciboNomina" runat="server" StoreID="storeReciboNomina">
                    <ext:RowSelectionModel ID="RowSelectionModel4" runat="server" />
                </ext:GridPanel>
                <ext:GridView ID="GridView1" runat="server" />
                <ext:Button ID="Button10" runat="server" />
                <ext:ToolTip ID="ToolTip3" runat="server" />
                <ext:TextField ID="registroPatronal_ReciboNomina" runat="server" />
                <ext:DateField ID="fecha_ReciboNomina" runat="server" />
                <ext:TextField ID="ejercicio_ReciboNomina" runat="server" />
                <ext:TextField ID="periodo_ReciboNomina" runat="server" />
                <ext:DateField ID="fechaInicialPago_ReciboNomina" runat="server" />
                <ext:DateField ID="fechaFinalPago_ReciboNomina" runat="server" />
                <ext:ComboBox ID="chConta_ReciboNomina" runat="server" />
                <ext:TextField ID="departamento_ReciboNomina" runat="server" />
                <ext:TextField ID="numEmpleado_ReciboNomina" runat="server" />
                <ext:TextField ID="razonSocial_ReciboNomina" runat="server" />
                <ext:TextField ID="rfc_ReciboNomina" runat="server" />
                <ext:TextField ID="numSeguridadSocial_ReciboNomina" runat="server" />
                <ext:DateField ID="fechaPago_ReciboNomina" runat="server" />
                <ext:TextField ID="total_ReciboNomina" runat="server" />
                <ext:TextField ID="netoRecibo_ReciboNomina" runat="server" />
                <ext:TextField ID="estatusDocto_ReciboNomina" runat="server" />
                <ext:TextField ID="UUID_ReciboNomina" runat="server" />
                <ext:TextField ID="notesApp_ReciboNomina" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar2" runat="server" />
                <ext:Label ID="Label2" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer2" runat="server" />
                <ext:ComboBox ID="ComboBox2" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer11" runat="server" />
                <ext:Label ID="lblTotal02" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer10" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlRetencionesRecibidas" runat="server">
                <ext:GridPanel ID="gridRetencionesRecibidas" runat="server" StoreID="storeRetencionesRecibidas">
                    <ext:RowSelectionModel ID="RowSelectionModel5" runat="server" />
                </ext:GridPanel>
                <ext:Button ID="Button2" runat="server" />
                <ext:ToolTip ID="ToolTip4" runat="server" />
                <ext:DateField ID="fecha_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="folio_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="rfc_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="razonSocial_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="total_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="responsable_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="tipoComplemento_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="referenceApp_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="notesApp_RetencionesRecibidas" runat="server" />
                <ext:ComboBox ID="chConta_RetencionesRecibidas" runat="server" />
                <ext:ComboBox ID="chBancos_RetencionesRecibidas" runat="server" />
                <ext:TextField ID="UUID_RetencionesRecibidas" runat="server" />
                <ext:ComboBox ID="cbValidStatus_RetencionesRecibidas" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar5" runat="server" />
                <ext:Label ID="Label5" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer5" runat="server" />
                <ext:ComboBox ID="ComboRetRecibidas" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer12" runat="server" />
                <ext:Label ID="lblTotal03" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer13" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlRetencionesEmitidas" runat="server">
                <ext:GridPanel ID="gridRetencionesEmitidas" runat="server" StoreID="storeRetencionesEmitidas">
                    <ext:RowSelectionModel ID="RowSelectionModel6" runat="server" />
                </ext:GridPanel>
                <ext:Button ID="Button3" runat="server" />
                <ext:ToolTip ID="ToolTip5" runat="server" />
                <ext:DateField ID="fecha_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="folio_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="rfc_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="razonSocial_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="total_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="responsable_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="tipoComplemento_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="referenceApp_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="notesApp_RetencionesEmitidas" runat="server" />
                <ext:ComboBox ID="chConta_RetencionesEmitidas" runat="server" />
                <ext:ComboBox ID="chBancos_RetencionesEmitidas" runat="server" />
                <ext:TextField ID="UUID_RetencionesEmitidas" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar6" runat="server" />
                <ext:Label ID="Label6" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer6" runat="server" />
                <ext:ComboBox ID="ComboRetEmitidas" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer14" runat="server" />
                <ext:Label ID="lblTotal04" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer15" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlDoctosContaBan" runat="server">
                <ext:GridPanel ID="gridDoctosContaBan" runat="server" StoreID="storeDoctosContaBan">
                    <ext:RowSelectionModel ID="RowSelectionModel7" runat="server" />
                </ext:GridPanel>
                <ext:Button ID="Button4" runat="server" />
                <ext:ToolTip ID="ToolTip6" runat="server" />
                <ext:DateField ID="fecha_DoctosContaBan" runat="server" />
                <ext:TextField ID="tipoDoctoContaBan_DoctosContaBan" runat="server" />
                <ext:TextField ID="anio_DoctosContaBan" runat="server" />
                <ext:TextField ID="mes_DoctosContaBan" runat="server" />
                <ext:TextField ID="periodoDesc_DoctosContaBan" runat="server" />
                <ext:TextField ID="noOperacion_DoctosContaBan" runat="server" />
                <ext:TextField ID="estatusDocto_DoctosContaBan" runat="server" />
                <ext:TextField ID="referenceApp_DoctosContaBan" runat="server" />
                <ext:TextField ID="notesApp_DoctosContaBan" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar7" runat="server" />
                <ext:Label ID="Label7" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer7" runat="server" />
                <ext:ComboBox ID="ComboDoctosContaBan" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer16" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer17" runat="server" />
            </ext:Panel>
            <ext:Panel ID="pnlOtrosDocumentos" runat="server">
                <ext:GridPanel ID="gridOtrosDocumentos" runat="server" StoreID="storeOtrosDocumentos">
                    <ext:RowSelectionModel ID="RowSelectionModel3" runat="server" />
                </ext:GridPanel>
                <ext:GridView ID="GridView2" runat="server" />
                <ext:Button ID="Button5" runat="server" />
                <ext:ToolTip ID="ToolTip7" runat="server" />
                <ext:DateField ID="fecha_OtrosDocumentos" runat="server" />
                <ext:TextField ID="otrosDoctosNombre_OtrosDocumentos" runat="server" />
                <ext:TextField ID="otrosDoctosTipo_OtrosDocumentos" runat="server" />
                <ext:TextField ID="responsable_OtrosDocumentos" runat="server" />
                <ext:TextField ID="proceso_OtrosDocumentos" runat="server" />
                <ext:TextField ID="referenceApp_OtrosDocumentos" runat="server" />
                <ext:TextField ID="notesApp_OtrosDocumentos" runat="server" />
                <ext:PagingToolbar ID="PagingToolbar1" runat="server" />
                <ext:Label ID="Label1" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer1" runat="server" />
                <ext:ComboBox ID="ComboBox1" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer18" runat="server" />
                <ext:ToolbarSpacer ID="ToolbarSpacer19" runat="server" />
            </ext:Panel>
        </ext:TabPanel>
    </ext:Viewport>
    <uc:windowReferenceApp ID="Window_ReferenceApp" runat="server" />
    <uc:windowAssociatedDetail ID="Window_AssociatedDetail" runat="server" />
    <uc:windowAssociate_Received ID="WindowAssociate_Recived" runat="server" />
  </form>
</body>
</html>
