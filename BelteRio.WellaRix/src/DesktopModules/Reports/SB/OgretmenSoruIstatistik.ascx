<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_SB_OgretmenSoruIstatistik" %>
<asp:Panel ID="pnlOgretmenSoruIStatistik" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
