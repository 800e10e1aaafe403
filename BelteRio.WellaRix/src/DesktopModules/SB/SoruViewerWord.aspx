<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruViewerWord" %>
<%-- The page the Word exports fetch over HTTP (the question entry's print, DownloadKitapcik,
     OgretmenSorulariGunluk, KitapcikSorulariKayit): one question saved as a file (fileID) or a
     booklet's questions (ID), as HTML that the Word template takes in. --%>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <style type="text/css">.body { font-family: Arial; font-size: 10pt; }</style>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnlMain" runat="server" />
    </form>
</body>
</html>
