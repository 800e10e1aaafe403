<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavKurumlari" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<uc:SinavTabs ID="sinavTab" runat="server" />
<asp:Panel ID="aspPanelKurumlar" runat="server" />
<b:bActionBar ID="bActionBar" runat="server" OnActionBarClick="bActionBar_ActionBarClick" />
