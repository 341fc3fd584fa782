<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.Home" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <h1>Inicio</h1>
  <p><%: error_message %></p>
  <script type="text/javascript">site.LoadMenu('Saci');</script>
</asp:Content>
