<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.OD.IlBazinda.ilBazindaBasariSiralari_rpt" %>
<%-- The active exam's district success rankings across the province: by score, by course, by score
     and courses, and by school type, each in the order chosen. --%>
<b:bPanel ID="MainPanel" runat="server" Text="IlBazindaBasariSiralari_MainPanel_Header">
    <b:bLegendLabel ID="bLegendLabel" runat="server" Text="IlBazindaBasariSiralari_PuanBazinda" />
    <b:bLabel ID="blabel1" runat="server" Text="IlBazindaBasariSiralari_PuanTuru" /><b:bDropDownList ID="bDropDownList_PuanTuru" runat="server" />
    <b:bLabel ID="blabel2" runat="server" Text="IlBazindaBasariSiralari_SiralamaTuru" /><b:bDropDownList ID="bDropDownList_SiralamaPuanBazinda" runat="server" />
    <b:bLinkButton ID="bLinkButton_PuanBazinda" runat="server" Text="IlBazindaBasariSiralari_Listele" OnClick="bLinkButton_PuanBazinda_Click" />
    <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="IlBazindaBasariSiralari_DersBazinda" />
    <b:bLabel ID="blabel3" runat="server" Text="IlBazindaBasariSiralari_DersAdi" /><b:bDropDownList ID="bDropDownList_SinavDersleri" runat="server" />
    <b:bLabel ID="blabel4" runat="server" Text="IlBazindaBasariSiralari_SiralamaTuru" /><b:bDropDownList ID="bDropDownList_SiralamaDersBazinda" runat="server" />
    <b:bLinkButton ID="bLinkButton_DersBazinda" runat="server" Text="IlBazindaBasariSiralari_Listele" OnClick="bLinkButton_DersBazinda_Click" />
    <b:bLegendLabel ID="bLegendLabel2" runat="server" Text="IlBazindaBasariSiralari_PuanDerslerBazinda" />
    <b:bLabel ID="blabel5" runat="server" Text="IlBazindaBasariSiralari_PuanTuru" /><b:bDropDownList ID="bDropDownList_PuanTuru_Dersler" runat="server" />
    <b:bLinkButton ID="bLinkButton_PuanTuru_Dersler" runat="server" Text="IlBazindaBasariSiralari_Listele" OnClick="bLinkButton_PuanTuru_Dersler_Click" />
    <b:bLabel ID="blabel6" runat="server" Text="IlBazindaBasariSiralari_SiralamaTuru" /><b:bDropDownList ID="bDropDownList_SiralamaPuanBazinda_Dersler" runat="server" />
    <b:bLegendLabel ID="bLegendLabel3" runat="server" Text="IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda" />
    <b:bLabel ID="blabel7" runat="server" Text="IlBazindaBasariSiralari_PuanTuru" /><b:bDropDownList ID="bDropDownList_OkulTurleri_PuanDerslerBazinda" runat="server" />
    <b:bLinkButton ID="bLinkButton_OkulTurleri_PuanDerslerBazinda" runat="server" Text="IlBazindaBasariSiralari_Listele" OnClick="bLinkButton_OkulTurleri_PuanDerslerBazinda_Click" />
    <b:bLabel ID="blabel8" runat="server" Text="IlBazindaBasariSiralari_SiralamaTuru" /><b:bDropDownList ID="bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda" runat="server" />
</b:bPanel>
