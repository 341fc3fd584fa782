<%@ Page Language="C#" Inherits="HttpDefault.App.Logout" %>
<!DOCTYPE html>
<html>
<head><title>LORLEREL i®</title></head>
<body>
  <form id="form1" runat="server"></form>
</body>
</html>
