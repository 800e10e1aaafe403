<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SB.BagliSoruSecimi" %>
<%@ Register TagPrefix="sb" TagName="SoruSelector" Src="~/DesktopModules/SB/SoruSelector.ascx" %>
<%@ Register TagPrefix="sb" TagName="SoruViewerWord" Src="~/DesktopModules/SB/SoruViewerWord.ascx" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // Opened as a window of its own, the window is its own parent: the choice goes to the entry.
    function bagliSoruEkle(soruID) { if (window.opener && window.opener.bagliSoruEkle) window.opener.bagliSoruEkle(soruID); }
</script>
<asp:Panel ID="selectorPnl" runat="server"><sb:SoruSelector ID="soruSelector" runat="server" /></asp:Panel>
<asp:Panel ID="viewerPnl" runat="server"><sb:SoruViewerWord ID="soruViewer" runat="server" /></asp:Panel>
<asp:HiddenField ID="hdnBagliSoruID" runat="server" />
<b:bActionBar ID="actionBar" runat="server" />
