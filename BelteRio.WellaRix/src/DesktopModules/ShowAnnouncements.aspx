<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.Portal.DesktopModules.ShowAnnouncements" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>BelteRio</title>
</head>
<body>
    <form id="Form1" runat="server">
        <asp:Image ID="Image1" runat="server" Visible="false" />
        <iframe id="duyuru" class="MainFrame" frameborder="0" src="<%# filename %>"></iframe>
        <asp:Image ID="Image2" runat="server" Visible="false" />
    </form>
</body>
</html>
