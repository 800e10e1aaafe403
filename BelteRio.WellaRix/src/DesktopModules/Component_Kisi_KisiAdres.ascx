<%@ Control Language="C#" AutoEventWireup="true" Inherits="Component_Kisi_KisiAdres" %>
<%@ Register TagPrefix="uc" TagName="Addresser" Src="~/DesktopModules/Component_Addresser.ascx" %>
<asp:HiddenField ID="hdnFieldID" runat="server" />
<b:bLegendLabel ID="EvAdresiBLabel" runat="server" Text="KisiAdres_EvAdresi" />
<uc:Addresser ID="EvAddresser" runat="server" />
<b:bLegendLabel ID="IsAdresiBLabel" runat="server" Text="KisiAdres_IsAdresi" />
<uc:Addresser ID="IsAddresser" runat="server" />
