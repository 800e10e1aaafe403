<%@ Page Language="C#" AutoEventWireup="false" Inherits="bWindowLoader" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title id="title" runat="server"></title>
</head>
<body>
    <form id="form1" runat="server">
        <b:bWindow ID="BWindow1" runat="server" />
        <asp:Panel ID="ContentPane" runat="server" CssClass="Module" />
    </form>
</body>
</html>
