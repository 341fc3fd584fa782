<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.CerList" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <script type="text/javascript">site.LoadMenu('Add');</script>
  <h1>Certificados y Folios del SAT</h1>
  <div id="MnuCerPub" runat="server">
    <input type="file" id="archivos" runat="server" multiple="multiple" />
    <asp:Button ID="Button1" runat="server" Text="Cargar" OnClick="Button1_Click" />
    <asp:Label ID="lblMessageFiles" runat="server" />
  </div>
</asp:Content>
