<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_SoruDegistir" %>
<%@ Register TagPrefix="sb" TagName="SoruSelector" Src="~/DesktopModules/SB/SoruSelector.ascx" %>
<%@ Register TagPrefix="sb" TagName="SoruViewerWord" Src="~/DesktopModules/SB/SoruViewerWord.ascx" %>
<%-- Another question of the bank in place of an exam question (tip 0) or a booklet's question
     (tip 1): the questions of the question's topic (or of the topic chosen in the topic window),
     the one shown is the one Save puts in. --%>
<script type="text/javascript">
    // The topic window on the course, the bank (its quotes sent as |) and the grades.
    function ShowWindowForKonu(dersID, bankaID, seviyeler, url) {
        window.open(url + '&drs=' + dersID + '&whCl=' + encodeURIComponent(bankaID.replace(/\|/g, "'")) + '&svy=' + encodeURIComponent(seviyeler));
    }
    // The topic window's OK: the chosen topic's questions.
    function radCloseWindowForSoruGirisiKonuDegistirme(dugumID) { window['<%= RAM.ClientID %>'].AjaxRequest(dugumID); }
    // Saved or cancelled: the booklet page (opener) lists its questions again.
    function radCloseWindow() { if (window.opener && window.opener.RefreshKS) window.opener.RefreshKS(); window.close(); }
</script>
<b:bWindow ID="BWindow" runat="server" />
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<div id="div" runat="server">
<rad:RadSplitter ID="Radsplitter" runat="server">
    <rad:RadPane ID="Radpane1" runat="server">
        <rad:RadSlidingZone ID="Radslidingzone1" runat="server">
            <rad:RadSlidingPane ID="soruSelectorPnl" runat="server">
                <asp:Panel ID="updaterPnl" runat="server"><sb:SoruSelector ID="soruSelector" runat="server" /></asp:Panel>
            </rad:RadSlidingPane>
        </rad:RadSlidingZone>
    </rad:RadPane>
    <rad:RadSplitBar ID="Radsplitbar2" runat="server" />
    <rad:RadPane ID="soruGirisPanel" runat="server">
        <div id="MainDiv" runat="server">
            <asp:Label ID="bLabel_SoruNo" runat="server" />
            <b:bLegendLabel ID="bLegendLabel_AktifKonu" runat="server" />
            <b:bButton ID="bButton_KonuSec" runat="server" Text="SoruGirisi_KonuSecimi" />
            <b:bLegendLabel ID="bLegendLabel_SoruDurumu" runat="server" />
            <sb:SoruViewerWord ID="SoruGoster" runat="server" />
            <b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
        </div>
    </rad:RadPane>
</rad:RadSplitter>
</div>
