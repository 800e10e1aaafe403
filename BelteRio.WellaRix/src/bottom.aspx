<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.bottom" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/DesktopModules/bottom.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:bottom ID="bottom1" runat="server" />
    </form>
</body>
</html>
