<%@ WebHandler Language="C#" Class="HttpDefault.App.FileHandler2" %>
