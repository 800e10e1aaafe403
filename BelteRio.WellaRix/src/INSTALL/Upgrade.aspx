<%@ Page Language="C#" AutoEventWireup="true" %>
<%-- The upgrade page that login.aspx sends to when the database's version is older than the
     site's: it has no code-behind; its frame (UpgradeFrame.aspx) runs the newer scripts and writes
     their titles. --%>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>BelteRio</title>
</head>
<body>
    <iframe id="upgradefrm" name="upgradefrm" class="MainFrame" frameborder="0" src="../UpgradeFrame.aspx"></iframe>
    <a href="../login.aspx">Giriş sayfası</a>
</body>
</html>
