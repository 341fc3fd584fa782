<%@ Page Language="C#" Inherits="HttpDefault.App.AddCustomView" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>LORLEREL i®</title>
  <script type="text/javascript" src="site.js"></script>
</head>
<body>
  <form runat="server">
    <iframe id="frmVisor" runat="server" style="width:100%;height:95vh;border:0"></iframe>
  </form>
</body>
</html>
