<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruOnayi" %>
<%@ Register TagPrefix="sb" TagName="SoruGoster" Src="~/DesktopModules/SB/SoruGoster.ascx" %>
<script type="text/javascript">
    // The multimedia of the question; the window closes after a vote (its opener lists again).
    function redirectCokluOrtam(soruID) { window.open(document.getElementById('<%= hdnCokluOrtamURL.ClientID %>').value + '&SoruID=' + encodeURIComponent(soruID), 'COKLUORTAM'); }
    function closeWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bWindow ID="BWindow" runat="server" />
<asp:HiddenField ID="hdnCokluOrtamURL" runat="server" />
<b:bLabel ID="lblFullDugumName" runat="server" />
<sb:SoruGoster ID="SoruGoster" runat="server" />
<table>
    <tr><td><b:bLabel ID="lblDogruCevap" runat="server" Text="SoruGiris_DogruCevap" /></td><td><b:bDropDownList ID="ddlSoruDogruCevaplari" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblIslemAciklamasi" runat="server" Text="SoruOnayi_IslemAciklamasi" /></td><td><b:bTextBox ID="txtIslemAciklamasi" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><b:bCheckBox ID="bcheckbox_moveSoru" runat="server" Text="SoruOnayi_SoruyuTasi" /></td></tr>
</table>
<b:bLegendLabel ID="lblBenzerlikler" runat="server" Text="SoruOnayi_Benzerlikler" />
<div>
    <b:bLinkButton ID="bLinkButtonYuzde_1" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_2" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_3" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_4" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_5" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_6" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_7" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_8" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_9" runat="server" /><br />
    <b:bLinkButton ID="bLinkButtonYuzde_10" runat="server" /><br />
</div>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click">
    <b:bActionButton ID="btnOnayla" Type="Save" />
</b:bActionBar>
<b:bActionBar ID="abIade" runat="server" OnActionBarClick="abIade_Click">
    <b:bActionButton ID="btnIade" Type="Cancel" />
</b:bActionBar>
