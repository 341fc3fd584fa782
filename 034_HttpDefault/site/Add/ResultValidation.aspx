<%@ Page Language="C#" Inherits="HttpDefault.Add.ResultValidation" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>Resultado de la validación</title>
</head>
<body>
  <form id="form1" runat="server">
    <div id="contentDiv" runat="server"></div>
  </form>
</body>
</html>
