<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.AddUpload" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <script type="text/javascript">site.LoadMenu('Add');</script>
  <h1>Cargar documentos recibidos</h1>
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:UpdatePanel ID="pnlUpdateASP" runat="server">
    <ContentTemplate>
      <input type="file" id="archivos" runat="server" multiple="multiple" />
      <asp:Table ID="Table2" runat="server">
        <asp:TableRow ID="TableRow3" runat="server">
          <asp:TableCell ID="TableCell9" runat="server"><asp:Label ID="Label2" runat="server" Text="Responsable" /></asp:TableCell>
          <asp:TableCell ID="TableCell10" runat="server"><asp:Label ID="Label7" runat="server" Text="Proceso" /></asp:TableCell>
          <asp:TableCell ID="TableCell11" runat="server"><asp:Label ID="Label8" runat="server" Text="Referencia" /></asp:TableCell>
          <asp:TableCell ID="TableCell12" runat="server"><asp:Label ID="Label9" runat="server" Text="Observaciones" /></asp:TableCell>
        </asp:TableRow>
        <asp:TableRow ID="TableRow4" runat="server">
          <asp:TableCell ID="TableCell13" runat="server"><asp:TextBox ID="txtRespo" runat="server" /><asp:DropDownList ID="cbResponsable" runat="server" onchange="this.previousElementSibling.value = this.value;" /></asp:TableCell>
          <asp:TableCell ID="TableCell14" runat="server"><asp:DropDownList ID="cbProceso" runat="server" /></asp:TableCell>
          <asp:TableCell ID="TableCell15" runat="server"><asp:TextBox ID="txtReferencia" runat="server" /></asp:TableCell>
          <asp:TableCell ID="TableCell16" runat="server"><asp:TextBox ID="txtObservaciones" runat="server" /></asp:TableCell>
        </asp:TableRow>
      </asp:Table>
      <asp:Button ID="btnCargarIE" runat="server" Text="Cargar" OnClick="btnUploadIE_Click"
        OnClientClick="site.upload(this.form, { txtRespo: 'Responsable', cbProceso: 'Proceso', txtReferencia: 'Referencia', txtObservaciones: 'Observaciones' });" />
    </ContentTemplate>
  </asp:UpdatePanel>
  <pre id="resultado"></pre>
</asp:Content>
