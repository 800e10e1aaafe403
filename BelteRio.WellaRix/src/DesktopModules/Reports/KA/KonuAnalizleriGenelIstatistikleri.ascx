<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_KA_KonuAnalizleriGenelIstatistikleri" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<asp:HiddenField ID="hdnSeviyeListeTuru" runat="server" />
<table>
    <tr><td><b:bLabel ID="lblListeTuru" runat="server" Text="KonuAnalizleriGenelIstatistikleri_ListeTuru" /></td>
        <td><b:bDropDownList ID="ddlListeTurleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlListeTurleri_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="lblDersYili" runat="server" Text="KonuAnalizleriGenelIstatistikleri_DersYili" /></td>
        <td><b:bDropDownList ID="ddlDersYillari" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDersYillari_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="lblSeviiye" runat="server" Text="KonuAnalizleriGenelIstatistikleri_Seviye" /></td>
        <td><b:bDropDownList ID="ddlSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviye_SelectedIndexChanged" /></td></tr>
</table>
<b:bLoadingPanel ID="loadingIstatistik" runat="server" />
<asp:Panel ID="pnlIstatistik" runat="server">
    <b:bLegendLabel ID="lblGrafik" runat="server" Text="KonuAnalizleriGenelIstatistikleri_Grafik" />
    <rad:RadChart ID="chart" runat="server" />
    <b:bLegendLabel ID="lblTable" runat="server" Text="KonuAnalizleriGenelIstatistikleri_Tablo" />
    <asp:Table ID="tblIstatistik" runat="server" />
</asp:Panel>
