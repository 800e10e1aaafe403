<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_SoruKriterleri" %>
<%-- The criteria the topic step filters the bank's questions by; Getir (btnGetir) hands them to the
     topic step (ClickGetir), which lists the topics again. --%>
<b:bLegendLabel ID="lLblSoruKriteriSecimi" runat="server" Text="SinavKitapcigiOlusturma_SoruKriterleri" />
<b:bLegendLabel ID="lLblTasnifNo" runat="server" Text="SinavKitapcigiOlusturma_TasnifNo" />
<b:bDropDownList ID="kullanimYeriDdl" runat="server" /><b:bDropDownList ID="uniteDdl" runat="server" /><b:bDropDownList ID="testDdl" runat="server" /><b:bDropDownList ID="soruNoDdl" runat="server" />
<b:bLegendLabel ID="lLblSoruYazarlari" runat="server" Text="SinavKitapcigiOlusturma_SoruYazarlari" />
<b:bListBox ID="bListBoxSoruYazarlari" runat="server" SelectionMode="Multiple" />
<b:bLegendLabel ID="lLblSoruTarihiSecimi" runat="server" Text="SinavKitapcigiOlusturma_SoruTarihi" />
<b:bLabel ID="lblSoruTarihiBaslangic" runat="server" Text="SinavKitapcigiOlusturma_Baslangic" /><b:bDateTimePicker ID="dtpSoruTarihiBaslangic" runat="server" />
<b:bLabel ID="lblSoruTarihiBitis" runat="server" Text="SinavKitapcigiOlusturma_Bitis" /><b:bDateTimePicker ID="dtpSoruTarihiBitis" runat="server" />
<b:bLegendLabel ID="lLblYillikPlanTarihiAraligi" runat="server" Text="SinavKitapcigiOlusturma_YillikPlanTarihi" />
<b:bLabel ID="lblYillikPlanTarihiBaslangic" runat="server" Text="SinavKitapcigiOlusturma_Baslangic" /><b:bDateTimePicker ID="dtpYillikPlanTarihiBaslangic" runat="server" />
<b:bLabel ID="lblYillikPlanTarihiBitis" runat="server" Text="SinavKitapcigiOlusturma_Bitis" /><b:bDateTimePicker ID="dtpYillikPlanTarihiBitis" runat="server" />
<b:bLegendLabel ID="lLblSoruTurleri" runat="server" Text="SinavKitapcigiOlusturma_SoruTurleri" /><b:bCheckBoxList ID="chkLstSoruTurleri" runat="server" RepeatDirection="Horizontal" />
<b:bLegendLabel ID="lLblSoruSiniflari" runat="server" Text="SinavKitapcigiOlusturma_SoruSiniflari" /><b:bCheckBoxList ID="chkLstSoruSiniflari" runat="server" RepeatDirection="Horizontal" />
<b:bLegendLabel ID="lLblSoruGruplari" runat="server" Text="SinavKitapcigiOlusturma_SoruGruplari" /><b:bCheckBoxList ID="chkLstSoruGruplari" runat="server" RepeatDirection="Horizontal" />
<b:bLegendLabel ID="lLblSoruDenenmeDurumlari" runat="server" Text="SinavKitapcigiOlusturma_SoruDenenmeDurumlari" /><b:bRadioButtonList ID="rdbLstSoruDenenmeDurumlari" runat="server" RepeatDirection="Horizontal" />
<b:bLegendLabel ID="lLblZorlukDereceleri" runat="server" Text="SinavKitapcigiOlusturma_ZorlukDereceleri" /><b:bCheckBoxList ID="chkLstZorlukDereceleri" runat="server" RepeatDirection="Horizontal" />
<b:bLegendLabel ID="lLblAyirtEtmeGuclugu" runat="server" Text="SinavKitapcigiOlusturma_AyirtEtmeGuclugu" /><b:bCheckBoxList ID="chkLstAyirtEtmeGuclugu" runat="server" RepeatDirection="Horizontal" />
<b:bButton ID="btnGetir" runat="server" Text="SinavKitapcigiOlusturma_Getir" OnClick="btnGetir_Click" />
