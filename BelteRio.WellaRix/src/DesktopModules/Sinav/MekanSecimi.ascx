<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_MekanSecimi" %>
<%-- The room picker window (SinifTanimlari's room button): a room (TIP 3) chosen goes back to the
     opener's MekanSec. --%>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bTreeView ID="tvBinalar" runat="server">
    <NodeTemplate><%# Eval("Aciklama") %><asp:HiddenField ID="hdnTIP" runat="server" Value='<%# Eval("TIP") %>' /></NodeTemplate>
</b:bTreeView>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
