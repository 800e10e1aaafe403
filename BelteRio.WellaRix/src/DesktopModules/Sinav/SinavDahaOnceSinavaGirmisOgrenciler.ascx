<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavDahaOnceSinavaGirmisOgrenciler" %>
<rad:RadAjaxManager ID="RAMX" runat="server" />
<asp:Panel ID="pnlOgrenciler" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_OnClick" />
