<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_KonuSecimi" %>
<script type="text/javascript">
    // A topic clicked in the tree: its DugumID is what OK stores as the active topic.
    function ClientNodeClicked(node) { document.getElementById('<%= hdnDugumID.ClientID %>').value = node.Value; }
    function AfterCheck(node) { }
    function bActionBar_Enabled(i) { }
    function radCloseWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); }
    function radCloseNoReloadWindow() { radCloseWindow(); }
</script>
<asp:HiddenField ID="hdnDugumID" runat="server" />
<table>
    <tr><td><b:bDropDownList ID="ddlSeviye" runat="server" /></td>
        <td><b:bButton ID="btnSeviyeGoster" runat="server" Text="KonuSecimi_SeviyeGoster" OnClick="btnSeviyeGoster_Click" /></td></tr>
    <tr><td><b:bDropDownList ID="ddlOkulDersleri" runat="server" /></td>
        <td><b:bButton ID="btnOkulDersGoster" runat="server" Text="KonuSecimi_OkulDersGoster" OnClick="btnOkulDersGoster_Click" /></td></tr>
    <tr><td><b:bCheckBoxList ID="cblDersler" runat="server" /></td>
        <td><b:bButton ID="btnSeciliDerslerGoster" runat="server" Text="KonuSecimi_SeciliDerslerGoster" OnClick="btnSeciliDerslerOkulDersGoster_Click" /></td></tr>
</table>
<b:bTreeView ID="TK" runat="server" OnNodeBound="TK_NodeBound" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
