<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.HomeAdd" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>ADD</h1>
  <ul>
    <li id="MnuCarga" runat="server"><a href="AddUpload.aspx">Cargar docs. Recibidos</a> · <a href="AddUploadIssued.aspx">Cargar docs. Emitidos</a></li>
    <li id="Li1" runat="server"><a href="AddViewer.aspx">Visor de Documentos</a> · <a href="CerList.aspx">Certificados y Folios del SAT</a></li>
    <li id="MnuConfig" runat="server"><a href="ReceptionValidations.aspx">Configuración ADD</a></li>
  </ul>
  <script type="text/javascript">site.LoadMenu('Add');</script>
</asp:Content>
