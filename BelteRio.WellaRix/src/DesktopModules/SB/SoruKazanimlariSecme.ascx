<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruKazanimlariSecme" %>
<%@ Register TagPrefix="sb" TagName="KazanimSecimi" Src="~/DesktopModules/SB/KazanimSecimi.ascx" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // Saved: the question entry shows the question's outcomes again.
    function radCloseWindowForSoruKazanimGuncelle(soruID) { if (window.opener) window.opener.location.href = window.opener.location.href; radCloseNoReloadWindow(); }
</script>
<sb:KazanimSecimi ID="KazanimSecimi" runat="server" />
<b:bTextBox ID="txtAranacakKelime" runat="server" />
<b:bButton ID="btnAra" runat="server" Text="SoruKazanimlariSecme_Ara" CausesValidation="false" OnClick="btnAra_Click" />
<b:bLabel ID="lblAciklama" runat="server" Text="SoruKazanimlariSecme_Aciklama" />
<asp:Panel ID="panelSoruKazanimlari" runat="server" />
<b:bActionBar ID="bActionBarSoruKazanimlari" runat="server" OnActionBarClick="bActionBarSoruKazanimlari_ActionBarClick" />
