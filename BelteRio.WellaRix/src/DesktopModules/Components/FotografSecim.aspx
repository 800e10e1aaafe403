<%@ Page Language="C#" AutoEventWireup="true" Theme="Default" Inherits="BelteRio.WellaRix.DesktopModules.Components.FotografSecim" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>BelteRio</title>
</head>
<body>
    <form id="form1" runat="server">
        <b:bLabel ID="MesajBLabel" runat="server" Text="FotografSecim_Mesaj" />
        <asp:Image ID="image" runat="server" />
        <b:bLabel ID="DosyaAdiBLabel" runat="server" Text="FotografSecim_DosyaAdi" />
        <b:bUpload ID="bUploadResim" runat="server" AllowedFileExtensions=".jpg,.jpeg,.gif,.png" />
        <b:bCustomValidator ID="DosyaBCustomValidator" runat="server" Text="FotografSecim_DosyaSecilmedi" OnServerValidate="DosyaBCustomValidator_ServerValidate" />
        <b:bCustomValidator ID="KaydetBCustomValidator" runat="server" Text="FotografSecim_Kaydedilemedi" OnServerValidate="KaydetBCustomValidator_ServerValidate" />
        <b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_ActionBarClick" />
    </form>
</body>
</html>
