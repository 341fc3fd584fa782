<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.AdminCustomView" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>Configuración</h1>
  <div id="config"></div>
  <script type="text/javascript" src="admin.js"></script>
  <script type="text/javascript">site.LoadMenu('AdminCustomView');</script>
</asp:Content>
