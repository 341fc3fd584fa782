<%@ Page Language="C#" Inherits="HttpDefault.App.AjaxServices" %>
<!DOCTYPE html>
<html>
<head><title>AjaxServices</title></head>
<body>
  <form id="form1" runat="server"></form>
</body>
</html>
