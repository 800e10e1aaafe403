<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Izleme.GecmisSinavAnalizleriIlIlce" %>
<%@ Register TagPrefix="uc" TagName="SinavSelector" Src="~/DesktopModules/Reports/OD/Selectors/SinavSelector.ascx" %>
<b:bPanel ID="MainPanel" runat="server">
    <rad:RadSplitter ID="Radsplitter" runat="server">
        <rad:RadPane ID="radpaneSelectors" runat="server">
            <div id="divSinavSelector" runat="server"><uc:SinavSelector ID="SinavSelector" runat="server" /></div>
        </rad:RadPane>
        <rad:RadPane ID="radPaneListe" runat="server">
            <b:bLabel ID="blabel17" runat="server" Text="GecmisSinavAnalizleriIlIlce_Ilce" />
            <b:bDropDownList ID="bDropDownList_IlceListeleri_IlceAdi" runat="server" /><br />
            <b:bLabel ID="blabel1" runat="server" Text="GecmisSinavAnalizleriIlIlce_Listeler" /><br />
            <b:bLinkButton ID="blinkButton_Ders" runat="server" Text="GecmisSinavAnalizleriIlIlce_Ders" OnClick="blinkButton_Ders_Click" /><br />
            <b:bLinkButton ID="blinkButton_SinavDers" runat="server" Text="GecmisSinavAnalizleriIlIlce_SinavDers" OnClick="blinkButton_SinavDers_Click" />
        </rad:RadPane>
    </rad:RadSplitter>
</b:bPanel>
