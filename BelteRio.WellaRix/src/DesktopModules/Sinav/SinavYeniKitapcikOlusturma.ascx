<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavYeniKitapcikOlusturma" %>
<%@ Register TagPrefix="uc" TagName="SinavBilgisiViewer" Src="~/DesktopModules/Sinav/SinavBilgisiViewer.ascx" %>
<%-- The older booklet wizard in one control (hdnActive the step): the exam's courses with their
     numbers of questions, the topics (the grade's curriculum, ticked; drawn at random when
     chkSorulariRasgeleSec), the questions of each course with points, then the booklets with
     their questions in order; Next on the last step saves the order and gives the Word file. --%>
<script type="text/javascript">
    function getSelectedDersCount() {
        var s = document.getElementsByName('<%= grdDersler.UniqueID %>')[0]; return s && s.value != '' ? s.value.split(',').length : 0;
    }
    // A question shown beside the list (the RAM's answer: its text and choices in divSoru).
    function MouseOver(arg, e, kitapcik) { window['<%= RAM.ClientID %>'].AjaxRequest(arg + '||' + (e ? e.clientX : 0) + '||' + (e ? e.clientY : 0)); }
    function MouseOut() { var d = document.getElementById('<%= divSoru.ClientID %>'); if (d) d.style.display = 'none'; }
    function setPosition(x, y, kitapcik) {
        var d = document.getElementById('<%= divSoru.ClientID %>'); if (d) { d.style.left = x + 'px'; d.style.top = y + 'px'; d.style.display = 'block'; }
    }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<asp:HiddenField ID="hdnActive" runat="server" />
<asp:HiddenField ID="hdnIndex" runat="server" />
<uc:SinavBilgisiViewer ID="SinavBilgisiViewer" runat="server" />
<asp:MultiView ID="mView" runat="server">
    <asp:View ID="vwDersler" runat="server">
        <b:bLegendLabel ID="lLblDersSecimi" runat="server" Text="SinavYeniKitapcikOlusturma_DersSecimi" />
        <b:bGrid ID="grdDersler" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true" SelectedIDUniqueName="DersID"
            OnNeedDataSource="grdDersler_NeedDataSource" OnItemDataBound="grdDersler_ItemDataBound">
            <MasterTableView>
                <Columns>
                    <rad:GridClientSelectColumn UniqueName="checked" />
                    <rad:GridBoundColumn UniqueName="SinavDersID" DataField="SinavDersID" Display="false" />
                    <rad:GridBoundColumn UniqueName="SinavKategoriID" DataField="SinavKategoriID" Display="false" />
                    <rad:GridBoundColumn UniqueName="BolumKategoriID" DataField="BolumKategoriID" Display="false" />
                    <rad:GridBoundColumn UniqueName="SinavDersSabitID" DataField="SinavDersSabitID" Display="false" />
                    <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                    <rad:GridBoundColumn UniqueName="isSinavDersi" DataField="isSinavDersi" Display="false" />
                    <rad:GridBoundColumn UniqueName="BolumKategoriAdi" DataField="BolumKategoriAdi" HeaderText="SinavYeniKitapcikOlusturma_BolumKategorisi" />
                    <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="SinavYeniKitapcikOlusturma_DersAdi" />
                    <rad:GridTemplateColumn UniqueName="DersSoruSayisi" HeaderText="SinavYeniKitapcikOlusturma_SoruSayisi">
                        <ItemTemplate><b:bTextBox ID="txtSoruSayisi" runat="server" Text='<%# Eval("DersSoruSayisi") %>' /></ItemTemplate>
                    </rad:GridTemplateColumn>
                </Columns>
            </MasterTableView>
        </b:bGrid>
    </asp:View>
    <asp:View ID="vwKonular" runat="server">
        <b:bLegendLabel ID="lLblKonuSecimi" runat="server" Text="SinavYeniKitapcikOlusturma_KonuSecimi" />
        <b:bLabel ID="lblSeviyeler" runat="server" Text="SinavYeniKitapcikOlusturma_Seviye" />
        <b:bDropDownList ID="ddlSeviyeler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviyeler_SelectedIndexChanged" />
        <b:bLabel ID="lblBaslangic" runat="server" Text="SinavYeniKitapcikOlusturma_Baslangic" /><b:bDateTimePicker ID="dtpBaslangic" runat="server" />
        <b:bLabel ID="lblBitis" runat="server" Text="SinavYeniKitapcikOlusturma_Bitis" /><b:bDateTimePicker ID="dtpBitis" runat="server" />
        <b:bButton ID="btnGetir" runat="server" Text="SinavYeniKitapcikOlusturma_Getir" OnClick="btnGetir_Click" />
        <b:bLoadingPanel ID="loadingKonular" runat="server" />
        <b:bTreeView ID="tvKn" runat="server" CheckBoxes="true" OnNodeExpand="tvKn_NodeExpand" />
        <b:bLegendLabel ID="lblSoruDurumlari" runat="server" Text="SinavYeniKitapcikOlusturma_SoruDurumlari" />
        <b:bCheckBoxList ID="chkListSoruDurumlari" runat="server" />
        <b:bLegendLabel ID="lLblTasnifNo" runat="server" Text="SinavYeniKitapcikOlusturma_TasnifNo" />
        <b:bDropDownList ID="kullanimYeriDdl" runat="server" /><b:bDropDownList ID="uniteDdl" runat="server" />
        <b:bDropDownList ID="testDdl" runat="server" /><b:bDropDownList ID="soruNoDdl" runat="server" />
        <b:bCheckBox ID="chkSorulariRasgeleSec" runat="server" Text="SinavYeniKitapcikOlusturma_SorulariRasgeleSec" />
    </asp:View>
    <asp:View ID="vwSorular" runat="server">
        <b:bLegendLabel ID="lLblSorular" runat="server" Text="SinavYeniKitapcikOlusturma_Sorular" />
        <b:bLabel ID="lblDers" runat="server" Text="SinavYeniKitapcikOlusturma_Ders" />
        <b:bDropDownList ID="ddlDers" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDers_SelectedIndexChanged" />
        <div id="divPuan" runat="server">
            <b:bLegendLabel ID="lblPuanDagitimi" runat="server" Text="SinavYeniKitapcikOlusturma_PuanDagitimi" />
            <b:bLabel ID="lblToplamPuan" runat="server" Text="SinavYeniKitapcikOlusturma_ToplamPuan" /><b:bTextBox ID="txtToplamPuan" runat="server" />
            <b:bButton ID="btnPuanlariDagit" runat="server" Text="SinavYeniKitapcikOlusturma_PuanlariDagit" OnClick="btnPuanlariDagit_Click" />
        </div>
        <b:bLoadingPanel ID="loadingSorular" runat="server" />
        <div id="divSorular" runat="server">
            <b:bGrid ID="grdSorular" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true"
                OnNeedDataSource="grdSorular_NeedDataSource" OnItemDataBound="grdSorular_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridClientSelectColumn UniqueName="checked" />
                        <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" />
                        <rad:GridBoundColumn UniqueName="SinavSoruID" DataField="SinavSoruID" Display="false" />
                        <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
                        <rad:GridBoundColumn UniqueName="Sec" DataField="Sec" Display="false" />
                        <rad:GridBoundColumn UniqueName="DugumKoken" DataField="DugumKoken" Display="false" />
                        <rad:GridBoundColumn UniqueName="SoruPuani" DataField="SoruPuani" Display="false" />
                        <rad:GridBoundColumn UniqueName="SoruKodu" DataField="SoruKodu" />
                        <rad:GridTemplateColumn UniqueName="SoruKokeni"><ItemTemplate><b:bLabel ID="lblSoruKokeni" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="ZorlukDerecesi" DataField="ZorlukDerecesi" />
                        <rad:GridBoundColumn UniqueName="AyirtEtmeGuclugu" DataField="AyirtEtmeGuclugu" />
                        <rad:GridTemplateColumn UniqueName="SoruGoster"><ItemTemplate><asp:Image ID="imgSoruGoster" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                        <rad:GridTemplateColumn UniqueName="PuanDegeri"><ItemTemplate><b:bTextBox ID="txtPuanDegeri" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
        </div>
        <div id="divSinavDersBilgisi" runat="server">
            <b:bLegendLabel ID="lLblSinavDersBilgisi" runat="server" Text="SinavYeniKitapcikOlusturma_SinavDersBilgisi" />
            <b:bLabel ID="lblSinavDersAdi" runat="server" Text="SinavYeniKitapcikOlusturma_DersAdi" /><b:bTextBox ID="txtSinavDersAdi" runat="server" ReadOnly="true" />
            <b:bLabel ID="lblSinavDersSoruSayisi" runat="server" Text="SinavYeniKitapcikOlusturma_SoruSayisi" /><b:bTextBox ID="txtSinavDersSoruSayiisi" runat="server" ReadOnly="true" />
            <b:bLabel ID="lblSinavDersKayitliSoruSayisi" runat="server" Text="SinavYeniKitapcikOlusturma_KayitliSoruSayisi" /><b:bTextBox ID="txtSinavDersKayitliSoruSayisi" runat="server" ReadOnly="true" />
            <b:bLabel ID="lblSinavDersKaydedilmesiGerekenSoruSayisi" runat="server" Text="SinavYeniKitapcikOlusturma_KaydedilmesiGerekenSoruSayisi" /><b:bTextBox ID="txtSinavDersKaydedilmesiGerekenSoruSayisi" runat="server" ReadOnly="true" />
        </div>
        <b:bButton ID="btnKaydet" runat="server" Text="SinavYeniKitapcikOlusturma_Kaydet" OnClick="btnKayedt_Click" />
        <b:bRadioButtonList ID="rbSoruNumaralandirma" runat="server" />
        <b:bLabel ID="lblDipNot" runat="server" />
    </asp:View>
    <asp:View ID="vwSinavKitapciklari" runat="server">
        <b:bLegendLabel ID="lLblSinavKitapciklari" runat="server" Text="SinavYeniKitapcikOlusturma_SinavKitapciklari" />
        <b:bLabel ID="lblKitapcikAdi" runat="server" Text="SinavYeniKitapcikOlusturma_KitapcikAdi" />
        <b:bDropDownList ID="ddlSinavKitapciklari" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinavKitapciklari_SelectedIndexChanged" />
        <b:bButton ID="btnYukari" runat="server" Text="SinavYeniKitapcikOlusturma_Yukari" OnClick="btnYukari_Click" />
        <b:bButton ID="btnAsagi" runat="server" Text="SinavYeniKitapcikOlusturma_Asagi" OnClick="btnAsagi_Click" />
        <div id="divKitapcikSorulari" runat="server">
            <b:bGrid ID="grdKitapcikSorulari" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="grdKitapcikSorulari_NeedDataSource" OnItemDataBound="grdKitapcikSorulari_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" />
                        <rad:GridBoundColumn UniqueName="SinavKitapcikSoruID" DataField="SinavKitapcikSoruID" Display="false" />
                        <rad:GridBoundColumn UniqueName="SinavSoruID" DataField="SinavSoruID" Display="false" />
                        <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
                        <rad:GridBoundColumn UniqueName="SinavDersSabitID" DataField="SinavDersSabitID" Display="false" />
                        <rad:GridBoundColumn UniqueName="ZorlukDerecesiInt" DataField="ZorlukDerecesiInt" Display="false" />
                        <rad:GridBoundColumn UniqueName="DugumKoken" DataField="DugumKoken" Display="false" />
                        <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
                        <rad:GridBoundColumn UniqueName="SoruKodu" DataField="SoruKodu" />
                        <rad:GridTemplateColumn UniqueName="SoruKokeni"><ItemTemplate><b:bLabel ID="lblKitapcikSoruKokeni" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="ZorlukDerecesi" DataField="ZorlukDerecesi" />
                        <rad:GridBoundColumn UniqueName="AyirtEtmeGuclugu" DataField="AyirtEtmeGuclugu" />
                        <rad:GridTemplateColumn UniqueName="SoruGoster"><ItemTemplate><asp:Image ID="imgKitapcikSoruGoster" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
        </div>
        <b:bLabel ID="lblSecenklerKaristirilsinMi" runat="server" Text="SinavYeniKitapcikOlusturma_SeceneklerKaristirilsinMi" />
        <b:bCheckBox ID="chkSeceneklerKaristirilsinMi" runat="server" />
    </asp:View>
</asp:MultiView>
<div id="divSoru" runat="server" style="display:none;position:absolute">
    <table><tr><td id="tdSoruMetni" runat="server"></td></tr></table>
    <asp:Panel ID="PanelCevapSiklariAltAlta" runat="server"><table>
        <tr><td id="tdCevapAltAlta1" runat="server"></td></tr><tr><td id="tdCevapAltAlta2" runat="server"></td></tr>
        <tr><td id="tdCevapAltAlta3" runat="server"></td></tr><tr><td id="tdCevapAltAlta4" runat="server"></td></tr>
        <tr><td id="tdCevapAltAlta5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariIkili" runat="server"><table>
        <tr><td id="tdCevapIkili1" runat="server"></td><td id="tdCevapIkili2" runat="server"></td></tr>
        <tr><td id="tdCevapIkili3" runat="server"></td><td id="tdCevapIkili4" runat="server"></td></tr>
        <tr><td id="tdCevapIkili5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariYanYana" runat="server"><table><tr>
        <td id="tdCevapYanYana1" runat="server"></td><td id="tdCevapYanYana2" runat="server"></td><td id="tdCevapYanYana3" runat="server"></td>
        <td id="tdCevapYanYana4" runat="server"></td><td id="tdCevapYanYana5" runat="server"></td>
    </tr></table></asp:Panel>
    <b:bLegendLabel ID="lblSoruKazanimlari" runat="server" />
</div>
<b:bButton ID="btnGeri" runat="server" Text="SinavYeniKitapcikOlusturma_Geri" OnClick="btnGeri_Click" />
<b:bButton ID="btnIleri" runat="server" OnClick="btnIleri_Click" />
