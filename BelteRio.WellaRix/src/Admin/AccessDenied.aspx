<%@ Page Language="C#" AutoEventWireup="false" Inherits="BelteRio.Portal.AccessDeniedPage" %>
<%@ Register TagPrefix="portal" TagName="Banner" Src="~/DesktopPortalBanner.ascx" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Admin/Header.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <portal:Banner ID="Banner" runat="server" ShowTabs="false" />
        <div class="Module">
            <uc:Header ID="Header" runat="server" Baslik="Erişim engellendi" />
            <p>Bu sayfayı açma yetkiniz yok.</p>
            <asp:HyperLink ID="lnkLogin" runat="server" NavigateUrl="~/login.aspx" Target="_top" Text="Giriş sayfası" />
        </div>
    </form>
</body>
</html>
