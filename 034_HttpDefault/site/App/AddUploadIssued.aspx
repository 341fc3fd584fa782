<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.AddUploadIssued" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <script type="text/javascript">site.LoadMenu('Add');</script>
  <h1>Cargar documentos emitidos</h1>
  <asp:ScriptManager ID="ScriptManager1" runat="server" />
  <asp:UpdatePanel ID="pnlUpdateASP" runat="server">
    <ContentTemplate>
      <input type="file" id="archivos" runat="server" multiple="multiple" />
      <asp:Button ID="btnCargarIE" runat="server" Text="Cargar" OnClick="btnUploadIE_Click" OnClientClick="site.upload(this.form);" />
    </ContentTemplate>
  </asp:UpdatePanel>
  <pre id="resultado"></pre>
</asp:Content>
