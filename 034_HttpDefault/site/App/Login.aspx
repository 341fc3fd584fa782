<%@ Page Language="C#" Inherits="HttpDefault.App.Login" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>LORLEREL i® - Iniciar sesión</title>
</head>
<body>
  <form method="post" action="Login.aspx">
    <h1>LORLEREL i®</h1>
    <span id="messageSpan" runat="server"></span>
    <p><label for="txtUsername">Usuario</label> <input type="text" id="txtUsername" runat="server" /></p>
    <p><label for="txtPassword">Contraseña</label> <input type="password" id="txtPassword" runat="server" /></p>
    <p><input type="checkbox" id="chkRememberMe" runat="server" /> <label for="chkRememberMe">Recordarme</label></p>
    <button id="btnLogin" runat="server" type="submit">Iniciar sesión</button>
  </form>
</body>
</html>
