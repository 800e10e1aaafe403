<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_KA_OgretimProgramiGosterme" %>
<%-- The module's code fills nothing on the server (an empty Page_Load): the panel, its tree and
     its close button as the code declares them. --%>
<b:bPanel ID="bPnlPlanGoster" runat="server">
    <rad:RadTreeView ID="rTreeViewPlanGoster" runat="server" />
    <b:bButton ID="bBtnKapat" runat="server" Text="Kapat" CausesValidation="false" OnClientClick="window.close();return false;" />
</b:bPanel>
