<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruGoster" %>
<%@ Register TagPrefix="e" Namespace="BelteRio.Web.ToolboxControls.Component.Editor" Assembly="BelteRio.Web.ToolboxControls.Component" %>
<script type="text/javascript">
    // The editors mark the form as changed (bViever's onchange).
    if (typeof OnChgFrm !== 'function') { window.OnChgFrm = function () { }; }
</script>
<b:bLabel ID="soruMetniLbl" runat="server" Text="SoruGoster_SoruMetni" />
<e:bViever ID="BViever_SoruMetni" runat="server" Height="120px" />
<b:bRadioButton ID="SoruRbt" runat="server" GroupName="SoruCozum" Text="SoruGoster_Cevaplar" AutoPostBack="true" OnCheckedChanged="SoruRbt_CheckedChanged" />
<b:bRadioButton ID="CevapRpt" runat="server" GroupName="SoruCozum" Text="SoruGoster_Cozum" AutoPostBack="true" OnCheckedChanged="SoruRbt_CheckedChanged" />
<asp:Panel ID="PanelSoruCevaplari" runat="server">
    <asp:Panel ID="PanelCevapSiklariAltAlta" runat="server">
        <table>
            <tr><td>A)</td><td><e:bViever ID="BViever_CevapAltAlta1" runat="server" Height="40px" /></td></tr>
            <tr><td>B)</td><td><e:bViever ID="BViever_CevapAltAlta2" runat="server" Height="40px" /></td></tr>
            <tr><td>C)</td><td><e:bViever ID="BViever_CevapAltAlta3" runat="server" Height="40px" /></td></tr>
            <tr><td>D)</td><td><e:bViever ID="BViever_CevapAltAlta4" runat="server" Height="40px" /></td></tr>
            <tr><td>E)</td><td><e:bViever ID="BViever_CevapAltAlta5" runat="server" Height="40px" /></td></tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="PanelCevapSiklariIkili" runat="server">
        <table>
            <tr><td>A)</td><td><e:bViever ID="BViever_CevapIkili1" runat="server" Height="40px" /></td></tr>
            <tr><td>B)</td><td><e:bViever ID="BViever_CevapIkili2" runat="server" Height="40px" /></td></tr>
            <tr><td>C)</td><td><e:bViever ID="BViever_CevapIkili3" runat="server" Height="40px" /></td></tr>
            <tr><td>D)</td><td><e:bViever ID="BViever_CevapIkili4" runat="server" Height="40px" /></td></tr>
            <tr><td>E)</td><td><e:bViever ID="BViever_CevapIkili5" runat="server" Height="40px" /></td></tr>
        </table>
    </asp:Panel>
    <asp:Panel ID="PanelCevapSiklariYanYana" runat="server">
        <table>
            <tr><td>A)</td><td><e:bViever ID="BViever_CevapYanYana1" runat="server" Height="40px" /></td></tr>
            <tr><td>B)</td><td><e:bViever ID="BViever_CevapYanYana2" runat="server" Height="40px" /></td></tr>
            <tr><td>C)</td><td><e:bViever ID="BViever_CevapYanYana3" runat="server" Height="40px" /></td></tr>
            <tr><td>D)</td><td><e:bViever ID="BViever_CevapYanYana4" runat="server" Height="40px" /></td></tr>
            <tr><td>E)</td><td><e:bViever ID="BViever_CevapYanYana5" runat="server" Height="40px" /></td></tr>
        </table>
    </asp:Panel>
</asp:Panel>
<asp:Panel ID="PanelSoruCozumu" runat="server">
    <b:bLabel ID="soruCozumuLbl" runat="server" Text="SoruGoster_SoruCozumu" />
    <e:bViever ID="BViever_SoruCozumu" runat="server" Height="120px" />
</asp:Panel>
