<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Sabit.KullanimRaporu" %>
<b:bPanel ID="MainPanel" runat="server" Text="Menu_KullaniciRaporu">
    <b:bLabel ID="bLabel1" runat="server" Text="KullanimRaporu_KullanicilarOkulBazindaRpt_ListeHeader" />
    <b:bButton ID="bButtonSonKullanimRaporu" runat="server" Text="KullanimRaporu_Rapor" OnClick="bButtonSonKullanimRaporu_Click" />
</b:bPanel>
