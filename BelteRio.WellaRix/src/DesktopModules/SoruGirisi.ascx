<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SoruGirisi" %>
<%@ Register TagPrefix="sb" TagName="SoruSelector" Src="~/DesktopModules/SB/SoruSelector.ascx" %>
<%@ Register TagPrefix="sb" TagName="SoruGoster" Src="~/DesktopModules/SB/SoruGoster.ascx" %>
<script type="text/javascript">
    // The windows the entry opens (topic, outcomes, sources, linked question, move...).
    function RadShowWindow(url, w, h) { window.open(url, 'SORUGIRISI', 'width=' + w + ',height=' + h + ',scrollbars=1'); return false; }
    // The topic window's OK: the entry opens on the topic chosen.
    function radCloseWindowForSoruGirisiKonuDegistirme(dugumID) {
        var u = window.location.href.replace(/([?&])DugumID=[^&]*/, '$1').replace(/[?&]$/, '');
        window.location.href = u + (u.indexOf('?') < 0 ? '?' : '&') + 'DugumID=' + encodeURIComponent(dugumID);
    }
    // The linked-question window hands the chosen question back.
    function bagliSoruEkle(soruID) { document.getElementById('<%= hdnBagliSoru.ClientID %>').value = soruID; }
    function OnChgFrm() { }
</script>
<b:bWindow ID="BWindow1" runat="server" />
<b:bLoadingPanel ID="loadingPanel" runat="server" />
<rad:RadSplitter ID="Radsplitter" runat="server">
    <rad:RadPane ID="Radpane1" runat="server">
        <rad:RadSlidingZone ID="Radslidingzone1" runat="server">
            <rad:RadSlidingPane ID="soruSelectorPnl" runat="server">
                <asp:Panel ID="updaterPnl" runat="server"><sb:SoruSelector ID="soruSelector" runat="server" /></asp:Panel>
            </rad:RadSlidingPane>
        </rad:RadSlidingZone>
    </rad:RadPane>
    <rad:RadSplitBar ID="Radsplitbar2" runat="server" />
    <rad:RadPane ID="soruGirisPanel" runat="server">
        <div id="MainDiv" runat="server">
            <asp:Literal ID="javaLiteral" runat="server" />
            <b:bLegendLabel ID="bLegendLabel3" runat="server" Text="SoruGirisi_AktifKonu" />
            <b:bLinkButton ID="btnAktifKonu" runat="server" OnClick="btnKonuSecimi_OnClick" CausesValidation="false" />
            <b:bButton ID="btnKonuSecimi" runat="server" Text="SoruGirisi_KonuSecimi" OnClick="btnKonuSecimi_OnClick" CausesValidation="false" />
            <b:bButton ID="btnTasnifNoArama" runat="server" Text="SoruGirisi_TasnifNoArama" OnClick="btnTasnifNoArama_OnClick" CausesValidation="false" />
            <b:bLabel ID="lblGunlukSorular" runat="server" Text="SoruGirisi_GunlukSorular" />
            <b:bButton ID="btnGunlukSorular" runat="server" Text="SoruGirisi_GunlukSorular" OnClick="btnGunlukSorular_OnClick" CausesValidation="false" />
            <b:bLinkButton ID="bLinkButtonHelp" runat="server" Text="SoruGirisi_Yardim" />
            <table id="MainTable" runat="server">
                <tr><td><asp:Label ID="bLabel_SoruNo" runat="server" /></td>
                    <td><b:bActionBar ID="abSoruGirisi" runat="server" OnActionBarClick="abSoruGirisi_ActionBarClick" />
                        <b:bActionBar ID="abCustom" runat="server" OnActionBarClick="abCustom_ActionBarClick" />
                        <b:bCustomValidator ID="tasnifNoCv" runat="server" OnServerValidate="tasnifNoCv_ServerValidate" /></td></tr>
                <tr><td><sb:SoruGoster ID="SoruGoster" runat="server" /></td>
                    <td><asp:Panel ID="pnlMain" runat="server">
                        <b:bTabStript ID="RadTabStrip1" runat="server" MultiPageID="RadMultiPage1"><Tabs><rad:Tab Text="SoruGiris_SoruOzellikleri" /></Tabs></b:bTabStript>
                        <rad:RadMultiPage ID="RadMultiPage1" runat="server">
                            <rad:PageView ID="pvSoruOzellik" runat="server">
                                <table>
                                    <tr><td><b:bLegendLabel ID="bLabel1" runat="server" Text="SoruGiris_SoruBilgileri" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel17" runat="server" Text="SoruGiris_BagliSoru" /></td>
                                        <td><asp:Button ID="imgBagliSoru" runat="server" Text="..." OnClick="imgBagliSoru_OnClick" CausesValidation="false" />
                                            <asp:HiddenField ID="hdnBagliSoru" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="lblSoruDurumu" runat="server" /></td>
                                        <td><b:bLinkButton ID="btnSoruDurumu" runat="server" OnClick="btnSoruDurumu_OnClick" CausesValidation="false"><b:bLegendLabel ID="bLegendLabel_SoruDurumu" runat="server" /></b:bLinkButton></td></tr>
                                    <tr><td><b:bLabel ID="bLabel18" runat="server" Text="SoruGiris_BilgisayarNo" /></td>
                                        <td><b:bLabel ID="bLabelBilgisayarNo" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel6" runat="server" Text="SoruGiris_SoruAktif" /></td>
                                        <td><b:bCheckBox ID="bCheckBoxSoruAktif" runat="server" Checked="true" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel15" runat="server" Text="SoruGiris_TasnifNo" /></td>
                                        <td><b:bDropDownList ID="kullanimYeriDdl" runat="server" /><b:bDropDownList ID="uniteDdl" runat="server" />
                                            <b:bDropDownList ID="testDdl" runat="server" /><b:bDropDownList ID="soruNoDdl" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="lblSikHizalama" runat="server" Text="SoruGiris_SikHizalama" /></td>
                                        <td><b:bRadioButtonList ID="rblSikHizalama" runat="server" RepeatDirection="Horizontal" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel8" runat="server" Text="SoruGiris_SoruGirisTarihi" /></td>
                                        <td><b:bDateAndTimePicker ID="bDateTimePicker_SoruSirisTarihi" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel16" runat="server" Text="SoruGiris_SinavTurleri" /></td>
                                        <td><b:bCheckBox ID="bcheckBox_YGS" runat="server" Text="YGS" /><b:bCheckBox ID="bcheckBox_LYS" runat="server" Text="LYS" />
                                            <b:bCheckBox ID="bcheckBox_SBS" runat="server" Text="SBS" /><b:bCheckBox ID="bcheckBox_Diger" runat="server" Text="SoruGiris_Diger" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel2" runat="server" Text="SoruGiris_CevapYerlesimSekli" /></td>
                                        <td><b:bDropDownList ID="BDropDownList_CevapYerlesimSekli" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownList_CevapYerlesimSekli_SelectedIndexChanged" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel3" runat="server" Text="SoruGiris_SoruTuru" /></td>
                                        <td><b:bDropDownList ID="BDropDownList_SoruTurleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BDropDownList_SoruTurleri_SelectedIndexChanged" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel4" runat="server" Text="SoruGiris_SoruSinifi" /></td>
                                        <td><b:bDropDownList ID="BDropDownList_SoruSiniflari" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel5" runat="server" Text="SoruGiris_SoruGrubu" /></td>
                                        <td><b:bDropDownList ID="BDropDownList_SoruGrubu" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel12" runat="server" Text="SoruGiris_DogruCevap" /></td>
                                        <td><b:bDropDownList ID="BDropDownList_SoruDogruCevaplari" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel13" runat="server" Text="SoruGiris_ZorlukDerecesi" /></td>
                                        <td><b:bDropDownList ID="BDropDownList_ZorlukDereceleri" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel14" runat="server" Text="SoruGiris_AyirtEtmeGuclugu" /></td>
                                        <td><b:bTextBox ID="bTextBox_AyirtEtmeGuclugu" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel7" runat="server" Text="SoruGiris_SoruOzelKodu" /></td>
                                        <td><b:bTextBox ID="bTextBoxSoruOzelKodu" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel11" runat="server" Text="SoruGiris_AnahtarKelimeler" /></td>
                                        <td><b:bTextBox ID="BTextBoxAnahtarKelimeler" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel9" runat="server" Text="SoruGiris_SoruyuGiren" /></td>
                                        <td><b:bTextBox ID="bTextBox_SoruyuGiren" runat="server" ReadOnly="true" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel19" runat="server" Text="SoruGiris_SoruyuHazirlayan" /></td>
                                        <td><b:bDropDownList ID="bDropDownList_SoruyuHazirlayan" runat="server" /></td></tr>
                                    <tr><td><b:bLabel ID="bLabel10" runat="server" Text="SoruGiris_Kaynaklar" /></td>
                                        <td><b:bDropDownList ID="bDropDownList_SoruyuAitKaynaklar" runat="server" />
                                            <b:bButton ID="btnKaynakEkle" runat="server" Text="SoruGiris_KaynakEkle" OnClick="btnKaynakEkle_OnClick" CausesValidation="false" /></td></tr>
                                    <tr><td colspan="2"><b:bListBox ID="bListBoxSoruKazanimlari" runat="server" />
                                        <b:bButton ID="btnSoruKazanimEkle" runat="server" Text="SoruGiris_KazanimEkle" OnClick="btnSoruKazanimEkle_OnClick" CausesValidation="false" /></td></tr>
                                </table>
                            </rad:PageView>
                        </rad:RadMultiPage>
                        <b:bLegendLabel ID="bLegendSoruLisans" runat="server" />
                    </asp:Panel></td></tr>
            </table>
        </div>
    </rad:RadPane>
</rad:RadSplitter>
