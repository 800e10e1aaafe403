<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruGirisi" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Menu_YeniSoruGirisi</title>
</head>
<body style="margin:0">
    <form id="form1" runat="server">
        <%-- The new-question window: the question entry (Menu_YeniSoruGirisi) in full. --%>
        <iframe id="soruGirisiFrame" src="<%= ResolveUrl("~/DesktopDefault.aspx?tabid=13&tabindex=1") %>" style="width:100%;height:100vh;border:0"></iframe>
    </form>
</body>
</html>
