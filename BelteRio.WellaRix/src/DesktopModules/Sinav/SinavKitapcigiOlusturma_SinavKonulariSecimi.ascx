<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_SinavKonulariSecimi" %>
<%@ Register TagPrefix="uc" TagName="SoruKriterleri" Src="~/DesktopModules/Sinav/SinavKitapcigiOlusturma_SoruKriterleri.ascx" %>
<%-- The topic step: how the questions are made (from the bank by criteria, or new ones by
     classification number), the levels and the curriculum topics with their question counts. --%>
<b:bRadioButtonList ID="rblSoruOlusturmaSekli" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblSoruOlusturmaTuru_SelectedIndexChanged" />
<b:bCheckBox ID="bCheckBox_SoruCreateDetayli" runat="server" Text="SinavKitapcigiOlusturma_SoruCreateDetayli" />
<b:bLegendLabel ID="BLegendLabel1" runat="server" Text="SinavKitapcigiOlusturma_SoruOlusturmaTuru" />
<b:bRadioButtonList ID="rblSoruOlusturmaTurleri" runat="server" />
<table><tr id="tdSinavSayisi" runat="server"><td><b:bCheckBox ID="bCheckBox_TopluSinav" runat="server" Text="SinavKitapcigiOlusturma_TopluSinav" /></td></tr></table>
<asp:Panel ID="pnlMv" runat="server">
    <asp:MultiView ID="mv" runat="server">
        <asp:View ID="vwSinavKriter" runat="server">
            <uc:SoruKriterleri ID="SinavKriter" runat="server" OnClickGetir="SinavKriter_Click" />
        </asp:View>
        <asp:View ID="vwTasnifNo" runat="server">
            <b:bLegendLabel ID="lLblTasnifNo" runat="server" Text="SinavKitapcigiOlusturma_TasnifNo" />
            <b:bDropDownList ID="kullanimYeriDdl" runat="server" /><b:bDropDownList ID="uniteDdl" runat="server" /><b:bDropDownList ID="testDdl" runat="server" /><b:bDropDownList ID="soruNoDdl" runat="server" />
            <b:bLabel ID="bLabel_TasnifNoUyari" runat="server" Text="SinavKitapcigiOlusturma_TasnifNoUyari" />
        </asp:View>
    </asp:MultiView>
</asp:Panel>
<b:bLegendLabel ID="lLblKonuSecimi" runat="server" Text="SinavKitapcigiOlusturma_KonuSecimi" />
<b:bLegendLabel ID="lblSeviyeler" runat="server" Text="SinavKitapcigiOlusturma_Seviyeler" />
<b:bCheckBoxList ID="ddlSeviyeler" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviyeler_SelectedIndexChanged" />
<b:bButton ID="bButton_Yenile" runat="server" Text="SinavKitapcigiOlusturma_Yenile" OnClick="bButton_Yenile_Click" />
<b:bLoadingPanel ID="loadingKonular" runat="server" />
<b:bTreeView ID="tvKn" runat="server" CheckBoxes="true" OnNodeExpand="tvKn_NodeExpand" />
