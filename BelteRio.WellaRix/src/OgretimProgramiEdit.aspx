<%@ Page Language="C#" AutoEventWireup="true" Inherits="OgretimProgramiEdit" %>
<%-- Hosts the curriculum module named after the page in the path, e.g.
     OgretimProgramiEdit.aspx/ModelEkleme.ascx (~/DesktopModules/KA/ModelEkleme.ascx); the form posts
     back to that address ("#"). --%>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server" action="#">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:PlaceHolder ID="phModells" runat="server" />
    </form>
</body>
</html>
