<%@ Page Language="C#" Inherits="HttpDefault.Add.WrapAssociate" %>
<%@ Register Src="~/Add/windowAssociate_Received.ascx" TagPrefix="uc" TagName="windowAssociate_Received" %>
<%@ Register Src="~/Add/windowAssociated.ascx" TagPrefix="uc" TagName="windowAssociated" %>
<%@ Register Src="~/Add/windowAssociatedDetail.ascx" TagPrefix="uc" TagName="windowAssociatedDetail" %>
<%@ Register Src="~/Add/windowReferenceApp.ascx" TagPrefix="uc" TagName="windowReferenceApp" %>
<!DOCTYPE html>
<html>
<head>
  <meta charset="utf-8" />
  <title>Asociar documentos</title>
</head>
<body>
  <form id="form1" runat="server">
    <ext:ResourceManager ID="ResourceManager1" runat="server" />
    <uc:windowAssociate_Received ID="WindowAssociate_Recived" runat="server" />
  </form>
</body>
</html>
