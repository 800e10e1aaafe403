<%@ Page Language="C#" AutoEventWireup="false" Inherits="BelteRio.Portal.AccessDeniedPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <link href="~/App_Themes/Default/Default.css" rel="stylesheet" type="text/css" runat="server" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="Module">
            <h3>Erişim engellendi</h3>
            <p>Bu sayfayı açma yetkiniz yok.</p>
            <asp:HyperLink ID="lnkLogin" runat="server" NavigateUrl="~/login.aspx" Target="_top" Text="Giriş sayfası" />
        </div>
    </form>
</body>
</html>
