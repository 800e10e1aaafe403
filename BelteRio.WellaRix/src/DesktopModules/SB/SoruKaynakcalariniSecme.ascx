<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruKaynakcalariniSecme" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // Saved: the question entry shows the question's sources again.
    function radCloseWindowForSoruKaynakcaGuncelle(soruID) { if (window.opener) window.opener.location.href = window.opener.location.href; window.close(); }
</script>
<asp:Panel ID="panelSoruKaynakcalari" runat="server" />
<table>
    <tr id="KaynakcaPanelID" runat="server" visible="false">
        <td><b:bLabel ID="bLabel_KaynakcaAdi" runat="server" Text="SoruKaynakcalariniSecme_KaynakcaAdi" /></td>
        <td><b:bTextBox ID="bTextBox_Kaynakca_Adi" runat="server" />
            <b:bRequiredFieldValidator ID="bRequiredFieldValidator_KaynakcaAdi" runat="server" ControlToValidate="bTextBox_Kaynakca_Adi"
                ValidationGroup="Kaynakca" ErrorMessage="SoruKaynakcalariniSecme_KaynakcaAdiMsg" /></td>
        <td><b:bActionBar ID="bActionBarKaynakcaKaydet" runat="server" ValidationGroup="Kaynakca" OnActionBarClick="bActionBarKaynakcaKaydet_ActionBarClick" /></td>
    </tr>
</table>
<b:bActionBar ID="bActionBarSoruKaynakcalari" runat="server" OnActionBarClick="bActionBarSoruKaynakcalari_ActionBarClick" />
