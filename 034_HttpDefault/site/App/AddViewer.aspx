<%@ Page Language="C#" MasterPageFile="~/App/Site.Master" Inherits="HttpDefault.App.AddViewer" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <script type="text/javascript">site.LoadMenu('Add');</script>
  <iframe id="frmVisor" runat="server" src="../VisorADD.aspx" style="width:100%;height:90vh;border:0"></iframe>
</asp:Content>
