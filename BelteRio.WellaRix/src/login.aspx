<%@ Page Language="C#" AutoEventWireup="true" Inherits="login" %>
<%@ Register TagPrefix="uc" TagName="login" Src="~/DesktopModules/login.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="Literal1" runat="server" />
        <div class="Login">
            <uc:login ID="Login1" runat="server" />
            <asp:LinkButton ID="linkButtonLisans" runat="server" Text="Lisans" />
        </div>
    </form>
</body>
</html>
