<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Sabit.AltKurumKullanimRaporu" %>
<%@ Register TagPrefix="uc" TagName="AltKurumSelector" Src="~/DesktopModules/Components/AltKurumSelector.ascx" %>
<b:bPanel ID="MainPanel" runat="server" Text="AltKurumKullaniciRaporu_MainPanel_Header">
    <uc:AltKurumSelector ID="altKurumSelector" runat="server" />
    <b:bCheckBox ID="bcheckBoxSadeceAdmin" runat="server" Text="AltKurumKullaniciRaporu_SadeceAdmin" />
    <b:bCheckBox ID="bcheckBoxKurumSayfaBasi" runat="server" Text="AltKurumKullaniciRaporu_KurumSayfaBasi" />
    <b:bButton ID="bButton1" runat="server" Text="AltKurumKullaniciRaporu_Rapor" OnClick="bButtonSonKullanimRaporu_Click" />
</b:bPanel>
