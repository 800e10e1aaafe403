<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.INSTALL.NewInstall" %>
<%@ Register TagPrefix="uc" TagName="LisansKurumBilgileri" Src="~/INSTALL/LisansKurumBilgileri.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc:LisansKurumBilgileri ID="lKurumBilgileriIO" runat="server" />
        <uc:LisansKurumBilgileri ID="lKurumBilgileriLise" runat="server" />
    </form>
</body>
</html>
