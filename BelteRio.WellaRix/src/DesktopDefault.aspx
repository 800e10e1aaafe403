<%@ Page Language="C#" AutoEventWireup="false" Inherits="BelteRio.Portal.DesktopDefault" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="Module">
            <asp:PlaceHolder ID="ContentPane" runat="server" />
        </div>
    </form>
</body>
</html>
