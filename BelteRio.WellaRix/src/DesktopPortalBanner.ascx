<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.Portal.DesktopPortalBanner" %>
<div id="DivHeader" runat="server" class="Header">
    <img id="aaa" runat="server" src="~/App_Themes/Default/images/foto.jpg" alt="" visible="false" />
    <div id="Div1" runat="server">
        <b:bLinkButton ID="WelcomeMessage" runat="server" CausesValidation="false" />
        <b:bLinkButton ID="bLnkAnaSayfa" runat="server" Text="Banner_AnaSayfa" CausesValidation="false" PostBackUrl="~/Main.aspx" Visible="false" />
        <b:bLabel ID="bLabel1" runat="server" Text="Banner_DersYili" Visible="false" />
        <rad:RadMenu ID="bMenuDersYillari" runat="server" Visible="false" OnItemClick="bMenuDersYillari_ItemClick" />
        <b:bLabel ID="bLabel7" runat="server" Text="Banner_SoruBankasi" />
        <rad:RadMenu ID="soruBankasiDdl" runat="server" OnItemClick="soruBankasiDdl_ItemClick" />
        <b:bLabel ID="bLabelSinavlar" runat="server" Text="Banner_Sinavlar" Visible="false" />
        <rad:RadMenu ID="RadmenuSinavlar" runat="server" Visible="false" OnItemClick="RadmenuSinavlar_ItemClick" />
        <b:bLabel ID="bLabel2" runat="server" Text="|" Visible="false" />
        <b:bLinkButton ID="bLnkLogoff" runat="server" Text="Banner_Cikis" CausesValidation="false" Visible="false" OnClick="bLnkCikis_Click" />
        <b:bLabel ID="bLabel3" runat="server" Text="|" Visible="false" />
        <b:bLabel ID="bLabelVersiyon" runat="server" />
    </div>
    <table><tr><td id="SignInPane" runat="server"></td></tr></table>
    <img id="Img1" runat="server" src="~/App_Themes/Default/images/foto.jpg" alt="" visible="false" />
</div>
