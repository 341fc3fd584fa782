<%@ Page Language="C#" Inherits="HttpDefault.Add.IndexTools" %>
<!DOCTYPE html>
<html>
<head><title>Índices</title></head>
<body></body>
</html>
