<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.Admin" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>Configuración</h1>
  <div id="config"></div>
  <script type="text/javascript" src="admin.js"></script>
  <script type="text/javascript">site.LoadMenu('Admin-Config');</script>
</asp:Content>
