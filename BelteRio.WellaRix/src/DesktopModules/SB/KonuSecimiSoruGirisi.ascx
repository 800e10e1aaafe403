<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_KonuSecimiSoruGirisi" %>
<script type="text/javascript">
    // A topic clicked: OK hands it to the question entry (the opener), which opens on it.
    function ClientNodeClicked(node) { document.getElementById('<%= hdnDugumID.ClientID %>').value = node.Value.split('@')[1]; }
    function AfterCheck(node) { }
    function bActionBar_Enabled(i) { }
    function SetInterval() { }
    function radCloseNoReloadWindow() { window.close(); }
    function radCloseWindowForSoruGirisiKonuDegistirme(dugumID) {
        if (window.opener && window.opener.radCloseWindowForSoruGirisiKonuDegistirme) window.opener.radCloseWindowForSoruGirisiKonuDegistirme(dugumID);
        window.close();
    }
    function radCloseWindowForSoruDegistirme(dugumID) { radCloseWindowForSoruGirisiKonuDegistirme(dugumID); }
</script>
<b:bWindow ID="wndKonuSecimi" runat="server" />
<asp:HiddenField ID="hdnDugumID" runat="server" />
<b:bTreeView ID="TK" runat="server" OnNodeExpand="TK_NodeExpand" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
