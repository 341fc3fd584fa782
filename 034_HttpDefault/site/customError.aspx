<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title><%: Request["title"] ?? "Error" %></title></head>
<body>
  <h1><%: Request["title"] ?? "Error" %></h1>
  <p><%: Request["message"] %></p>
  <p><a href="<%= ResolveUrl("~/App/Login.aspx") %>">Iniciar sesión</a></p>
</body>
</html>
