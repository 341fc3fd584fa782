<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.IndexTools" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <script type="text/javascript">site.LoadMenu('Add');</script>
</asp:Content>
