<%@ Control Language="C#" AutoEventWireup="true" Inherits="Component_Kisi_OgrenciAdres" %>
<%@ Register TagPrefix="uc" TagName="Addresser" Src="~/DesktopModules/Component_Addresser.ascx" %>
<asp:HiddenField ID="hdnFieldID" runat="server" />
<uc:Addresser ID="EvAddresser" runat="server" />
