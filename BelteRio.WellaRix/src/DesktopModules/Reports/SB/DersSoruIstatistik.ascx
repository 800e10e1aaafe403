<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_SB_DersSoruIstatistik" %>
<asp:Panel ID="pnlDersSoruIStatistik" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
