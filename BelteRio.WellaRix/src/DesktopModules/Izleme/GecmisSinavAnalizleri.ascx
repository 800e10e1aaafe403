<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Izleme.GecmisSinavAnalizleri" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Selectors/SinifSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinavSelector" Src="~/DesktopModules/Reports/OD/Selectors/SinavSelector.ascx" %>
<b:bPanel ID="MainPanel" runat="server">
    <rad:RadSplitter ID="Radsplitter" runat="server">
        <rad:RadPane ID="radPaneTW" runat="server">
            <div id="div1" runat="server"><uc:SinifSelector ID="SS" runat="server" /></div>
        </rad:RadPane>
        <rad:RadPane ID="radpaneSelectors" runat="server">
            <div id="divSinavSelector" runat="server"><uc:SinavSelector ID="SinavSelector" runat="server" /></div>
        </rad:RadPane>
        <rad:RadPane ID="radPaneListe" runat="server">
            <b:bLinkButton ID="blinkButton_Ogrenci" runat="server" Text="GecmisSinavAnalizleri_OgrenciPuanlari" OnClick="blinkButton_Ogrenci_Click" /><br />
            <b:bLinkButton ID="blinkButton_OgrenciDersPuan" runat="server" Text="GecmisSinavAnalizleri_SinifDersPuanlari" OnClick="blinkButton_OgrenciDersPuan_Click" />
        </rad:RadPane>
    </rad:RadSplitter>
</b:bPanel>
