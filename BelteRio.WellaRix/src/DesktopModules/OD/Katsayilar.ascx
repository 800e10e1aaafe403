<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_OD_Katsayilar" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLoadingPanel ID="lpKatsayilar" runat="server" />
<asp:Panel ID="pnlKatsayilar" runat="server" />
<b:bActionBar ID="abKatsayilar" runat="server" OnActionBarClick="abKatsayilar_ActionBarClick" />
