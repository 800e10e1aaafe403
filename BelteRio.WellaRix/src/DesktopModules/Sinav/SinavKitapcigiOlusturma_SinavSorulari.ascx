<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_SinavSorulari" %>
<%-- The exam's questions of one course (ddlDers): the ticked rows are kept with their points and
     kinds when Kaydet (btnKaydet) or the point distribution (btnPuanlariDagit) saves them. --%>
<script type="text/javascript">
    function View(soruID) { return false; }
    // Another question of the topic in place of this one (SoruDegistir: tip 0, an exam question).
    function rdirectDegistir(sinavSoruID, dersID, seviyeler, url, kitapcik) {
        window.open(url + '&ssid=' + sinavSoruID + '&sdid=' + dersID + '&svy=' + encodeURIComponent(seviyeler) + '&tip=' + kitapcik); return false;
    }
    function cmbSoruTuru_OnChangedIndex_DisableDegistirButton(cmb, id) {
        var b = document.getElementById(id); if (b) b.style.display = cmb.value == '1' ? 'block' : 'none';
    }
</script>
<b:bWindow ID="BWindow" runat="server" />
<b:bLegendLabel ID="lLblSorular" runat="server" Text="SinavKitapcigiOlusturma_SinavSorulari" />
<div id="divSinavDersBilgisi" runat="server">
    <b:bLegendLabel ID="lLblSinavDersBilgisi" runat="server" Text="SinavKitapcigiOlusturma_SinavDersBilgisi" />
    <b:bLabel ID="lblSinavDersAdi" runat="server" Text="SinavKitapcigiOlusturma_DersAdi" /><b:bTextBox ID="txtSinavDersAdi" runat="server" ReadOnly="true" />
    <b:bLabel ID="lblSinavDersSoruSayisi" runat="server" Text="SinavKitapcigiOlusturma_SoruSayisi" /><b:bTextBox ID="txtSinavDersSoruSayiisi" runat="server" ReadOnly="true" />
    <b:bLabel ID="lblSinavDersKayitliSoruSayisi" runat="server" Text="SinavKitapcigiOlusturma_KayitliSoruSayisi" /><b:bTextBox ID="txtSinavDersKayitliSoruSayisi" runat="server" ReadOnly="true" />
    <b:bLabel ID="lblSinavDersKaydedilmesiGerekenSoruSayisi" runat="server" Text="SinavKitapcigiOlusturma_KaydedilmesiGerekenSoruSayisi" /><b:bTextBox ID="txtSinavDersKaydedilmesiGerekenSoruSayisi" runat="server" ReadOnly="true" />
</div>
<div id="divUstKurumSoruArama" runat="server">
    <b:bLegendLabel ID="BLegendLabel2" runat="server" Text="SinavKitapcigiOlusturma_UstKurumSoruArama" />
    <b:bLabel ID="BLabel4" runat="server" Text="SinavKitapcigiOlusturma_BilgisayarNo" /><b:bTextBox ID="txtUstKurumBilgisayarNo" runat="server" />
    <b:bHelpLabel ID="BHelpLabel1" runat="server" />
    <b:bButton ID="btnUstKurumSoruArama" runat="server" Text="SinavKitapcigiOlusturma_Ekle" OnClick="btnUstKurumSoruArama_Click" />
</div>
<div id="div1" runat="server">
    <b:bLegendLabel ID="BLegendLabel1" runat="server" Text="SinavKitapcigiOlusturma_SoruSec" />
    <b:bLabel ID="BLabel3" runat="server" Text="SinavKitapcigiOlusturma_BilgisayarNo" /><b:bTextBox ID="txtSoruBilsayarNo" runat="server" />
    <b:bLabel ID="BLabel1" runat="server" Text="SinavKitapcigiOlusturma_SoruOzelKodu" /><b:bTextBox ID="BTextBox_SoruOzelKodu" runat="server" />
    <b:bLabel ID="BLabel2" runat="server" Text="SinavKitapcigiOlusturma_TasnifNo" />
    <b:bDropDownList ID="kullanimYeriDdl" runat="server" /><b:bDropDownList ID="uniteDdl" runat="server" /><b:bDropDownList ID="testDdl" runat="server" /><b:bDropDownList ID="soruNoDdl" runat="server" />
    <b:bButton ID="bButton_SoruSec" runat="server" Text="SinavKitapcigiOlusturma_Ekle" OnClick="bButton_SoruSec_Click" />
</div>
<b:bLegendLabel ID="bLabelUyari" runat="server" />
<b:bLabel ID="lblDers" runat="server" Text="SinavKitapcigiOlusturma_Ders" />
<b:bDropDownList ID="ddlDers" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDers_SelectedIndexChanged" />
<div id="divPuan" runat="server">
    <b:bLegendLabel ID="lblPuanDagitimi" runat="server" Text="SinavKitapcigiOlusturma_PuanDagitimi" />
    <b:bLabel ID="lblToplamPuan" runat="server" Text="SinavKitapcigiOlusturma_ToplamPuan" /><b:bTextBox ID="txtToplamPuan" runat="server" />
    <b:bButton ID="btnPuanlariDagit" runat="server" Text="SinavKitapcigiOlusturma_PuanlariDagit" OnClick="btnPuanlariDagit_Click" />
</div>
<b:bLoadingPanel ID="loadingSorular" runat="server" />
<div id="divSorular" runat="server">
    <b:bGrid ID="grdSorular" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true" AllowPaging="true"
        OnNeedDataSource="grdSorular_NeedDataSource" OnItemDataBound="grdSorular_ItemDataBound">
        <MasterTableView>
            <Columns>
                <rad:GridClientSelectColumn UniqueName="checked" />
                <rad:GridBoundColumn UniqueName="Sira" HeaderText="SinavKitapcigiOlusturma_Sira" />
                <rad:GridBoundColumn UniqueName="Sec" DataField="Sec" Display="false" />
                <rad:GridBoundColumn UniqueName="SinavSoruID" DataField="SinavSoruID" Display="false" />
                <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
                <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                <rad:GridBoundColumn UniqueName="SoruPuani" DataField="SoruPuani" Display="false" />
                <rad:GridBoundColumn UniqueName="SoruKodu" DataField="SoruKodu" />
                <rad:GridBoundColumn UniqueName="TasnifNo" DataField="TasnifNo" />
                <rad:GridBoundColumn UniqueName="DugumKoken" DataField="DugumKoken" />
                <rad:GridBoundColumn UniqueName="ZorlukDerecesi" DataField="ZorlukDerecesi" />
                <rad:GridBoundColumn UniqueName="AyirtEtmeGuclugu" DataField="AyirtEtmeGuclugu" />
                <rad:GridTemplateColumn UniqueName="SoruTuru" HeaderText="SinavKitapcigiOlusturma_SoruTuru">
                    <ItemTemplate><b:bDropDownList ID="cmbSoruTuru" runat="server" /></ItemTemplate>
                </rad:GridTemplateColumn>
                <rad:GridTemplateColumn UniqueName="PuanDegeri">
                    <ItemTemplate><b:bTextBox ID="txtPuanDegeri" runat="server" /></ItemTemplate>
                </rad:GridTemplateColumn>
                <rad:GridTemplateColumn UniqueName="SoruGoster">
                    <ItemTemplate><asp:Image ID="imgSoruGoster" runat="server" AlternateText="SinavKitapcikOlusturma_Goster" /></ItemTemplate>
                </rad:GridTemplateColumn>
                <rad:GridTemplateColumn UniqueName="SoruDegistir">
                    <ItemTemplate><b:bLinkButton ID="lnkBtnDegistir" runat="server" Text="SinavKitapcigiOlusturma_SoruDegistir" /></ItemTemplate>
                </rad:GridTemplateColumn>
            </Columns>
        </MasterTableView>
    </b:bGrid>
</div>
<b:bButton ID="btnKaydet" runat="server" Text="SinavKitapcigiOlusturma_Kaydet" OnClick="btnKayedt_Click" />
<b:bRadioButtonList ID="rbSoruNumaralandirma" runat="server" RepeatDirection="Horizontal" />
<b:bLabel ID="lblDipNot" runat="server" />
