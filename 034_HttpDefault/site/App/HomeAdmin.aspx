<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.HomeAdmin" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>Administración</h1>
  <script type="text/javascript">site.LoadMenu('Admin-Config');</script>
</asp:Content>
