<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_OD_SinavSonuclariHesaplama" %>
<b:bLegendLabel ID="bLegendLabel2" runat="server" Text="SinavSonuclariHesaplama_SinavTuru" />
<b:bDropDownList ID="ddlSinavTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinavTuru_SelectedIndexChanged">
    <asp:ListItem Value="136" Text="SinavTurleri_IlkOgretim" />
</b:bDropDownList>
<b:bLegendLabel ID="bLegendLabel3" runat="server" Text="SinavSonuclariHesaplama_SinavDersleri" />
<asp:Panel ID="pnlSinavDersleri" runat="server" />
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="SinavSonuclariHesaplama_SinavPuanlari" />
<asp:Panel ID="pnlSinavPuanlari" runat="server">
    <b:bGrid ID="GrdSinavPuanlari" runat="server" AutoGenerateColumns="true"
        OnNeedDataSource="GrdSinavPuanlariNeedDataSource" OnColumnCreated="GrdSinavPuanlariOnColumnCreated" />
</asp:Panel>
<b:bActionBar ID="abSinavSonuclariHesaplama" runat="server" OnActionBarClick="abSinavSonuclariHesaplama_ActionBarClick" />
