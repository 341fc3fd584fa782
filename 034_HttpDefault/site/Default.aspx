<%@ Page Language="C#" %>
<% Response.Redirect("~/App/Login.aspx"); %>
