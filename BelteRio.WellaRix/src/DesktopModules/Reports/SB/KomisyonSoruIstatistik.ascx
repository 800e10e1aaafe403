<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_SB_KomisyonSoruIstatistik" %>
<asp:Panel ID="pnlKomisyonSoruIStatistik" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
