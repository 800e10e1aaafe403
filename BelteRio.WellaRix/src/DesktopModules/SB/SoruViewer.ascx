<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruViewer" %>
<%@ Register TagPrefix="sb" TagName="SoruGoster" Src="~/DesktopModules/SB/SoruGoster.ascx" %>
<script type="text/javascript">
    // The multimedia button shows the question's images and videos; Close shuts the window.
    function redirectCokluOrtam(soruID) { window.open(document.getElementById('<%= hdnCokluOrtamURL.ClientID %>').value + '&SoruID=' + encodeURIComponent(soruID), 'COKLUORTAM'); }
    function closeWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
</script>
<b:bWindow ID="BWindow2" runat="server" />
<asp:HiddenField ID="hdnCokluOrtamURL" runat="server" />
<asp:Panel ID="pnlSoru" runat="server">
    <sb:SoruGoster ID="SoruGoster" runat="server" />
    <table>
        <tr><td><b:bLabel ID="bLabel18" runat="server" Text="SoruGiris_BilgisayarNo" /></td><td><b:bLabel ID="bLabelBilgisayarNo" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="bLabel6" runat="server" Text="SoruGiris_SoruAktif" /></td><td><b:bCheckBox ID="bCheckBoxSoruAktif" runat="server" Enabled="false" /></td></tr>
        <tr><td><b:bLabel ID="bLabel16" runat="server" Text="SoruGiris_SinavTurleri" /></td>
            <td><b:bCheckBox ID="bcheckBox_YGS" runat="server" Text="YGS" Enabled="false" /><b:bCheckBox ID="bcheckBox_LYS" runat="server" Text="LYS" Enabled="false" />
                <b:bCheckBox ID="bcheckBox_SBS" runat="server" Text="SBS" Enabled="false" /><b:bCheckBox ID="bcheckBox_Diger" runat="server" Text="SoruGiris_Diger" Enabled="false" /></td></tr>
        <tr><td><b:bLabel ID="bLabel12" runat="server" Text="SoruGiris_DogruCevap" /></td><td><b:bDropDownList ID="BDropDownList_SoruDogruCevaplari" runat="server" ReadOnly="true" /></td></tr>
        <tr><td><b:bLabel ID="bLabel7" runat="server" Text="SoruGiris_SoruOzelKodu" /></td><td><b:bTextBox ID="bTextBoxSoruOzelKodu" runat="server" ReadOnly="true" /></td></tr>
        <tr><td><b:bLabel ID="bLabel14" runat="server" Text="SoruGiris_AyirtEtmeGuclugu" /></td><td><b:bTextBox ID="bTextBox_AyirtEtmeGuclugu" runat="server" ReadOnly="true" /></td></tr>
        <tr><td><b:bLabel ID="bLabel13" runat="server" Text="SoruGiris_ZorlukDerecesi" /></td><td><b:bDropDownList ID="BDropDownList_ZorlukDereceleri" runat="server" ReadOnly="true" /></td></tr>
    </table>
</asp:Panel>
<asp:Panel ID="pnlSoruYasamDongusu" runat="server" />
<b:bActionBar ID="actionBar" runat="server" />
