<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavKitapcigiOlusturma_KitapcikSorulari" %>
<%-- The wizard's last step: the exam's booklets (A, B...) with their questions in order; a
     selected question moves up (btnYukari) or down (btnAsagi) in its course. --%>
<script type="text/javascript">
    function MouseOver(arg, e) { window['<%= RAM.ClientID %>'].AjaxRequest(arg + '||'); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bLegendLabel ID="lLblSinavKitapciklari" runat="server" Text="SinavKitapcigiOlusturma_SinavKitapciklari" />
<b:bLabel ID="lblKitapcikAdi" runat="server" Text="SinavKitapcigiOlusturma_KitapcikAdi" />
<b:bDropDownList ID="ddlSinavKitapciklari" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinavKitapciklari_SelectedIndexChanged" />
<div id="divKitapcikSorulari" runat="server">
    <b:bGrid ID="grdKitapcikSorulari" runat="server" AutoGenerateColumns="false"
        OnNeedDataSource="grdKitapcikSorulari_NeedDataSource" OnItemDataBound="grdKitapcikSorulari_ItemDataBound">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" HeaderText="SinavKitapcigiOlusturma_Sira" />
                <rad:GridBoundColumn UniqueName="SinavKitapcikSoruID" DataField="SinavKitapcikSoruID" Display="false" />
                <rad:GridBoundColumn UniqueName="SinavSoruID" DataField="SinavSoruID" Display="false" />
                <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
                <rad:GridBoundColumn UniqueName="SinavDersSabitID" DataField="SinavDersSabitID" Display="false" />
                <rad:GridBoundColumn UniqueName="ZorlukDerecesiInt" DataField="ZorlukDerecesiInt" Display="false" />
                <rad:GridBoundColumn UniqueName="DugumKoken" DataField="DugumKoken" Display="false" />
                <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
                <rad:GridBoundColumn UniqueName="SoruKodu" DataField="SoruKodu" />
                <rad:GridBoundColumn UniqueName="TasnifNo" DataField="TasnifNo" />
                <rad:GridTemplateColumn UniqueName="SoruKokeni">
                    <ItemTemplate><b:bLabel ID="lblKitapcikSoruKokeni" runat="server" /></ItemTemplate>
                </rad:GridTemplateColumn>
                <rad:GridBoundColumn UniqueName="ZorlukDerecesi" DataField="ZorlukDerecesi" />
                <rad:GridBoundColumn UniqueName="AyirtEtmeGuclugu" DataField="AyirtEtmeGuclugu" />
                <rad:GridBoundColumn UniqueName="SoruPuani" DataField="SoruPuani" />
                <rad:GridTemplateColumn UniqueName="SoruGoster">
                    <ItemTemplate><asp:Image ID="imgKitapcikSoruGoster" runat="server" AlternateText="SinavKitapcikOlusturma_Goster" /></ItemTemplate>
                </rad:GridTemplateColumn>
                <rad:GridTemplateColumn UniqueName="Sil">
                    <ItemTemplate><asp:LinkButton ID="btnDelete" runat="server" Text="SinavKitapcigiOlusturma_Sil" OnClick="btnDelete_Click" /></ItemTemplate>
                </rad:GridTemplateColumn>
            </Columns>
        </MasterTableView>
    </b:bGrid>
</div>
<b:bButton ID="btnYukari" runat="server" Text="SinavKitapcigiOlusturma_Yukari" OnClick="btnYukari_Click" />
<b:bButton ID="btnAsagi" runat="server" Text="SinavKitapcigiOlusturma_Asagi" OnClick="btnAsagi_Click" />
<b:bCheckBox ID="bCheckbox_ZipFile" runat="server" Text="SinavKitapcigiOlusturma_ZipFile" />
<b:bLabel ID="lblSecenklerKaristirilsinMi" runat="server" Text="SinavKitapcigiOlusturma_SeceneklerKaristirilsinMi" />
<b:bCheckBox ID="chkSeceneklerKaristirilsinMi" runat="server" />
<b:bLabel ID="lblDipNot" runat="server" />
<div id="divSoru" runat="server" style="display:none">
    <b:bLinkButton ID="lnkKapat" runat="server" Text="SinavKitapcigiOlusturma_Kapat" OnClientClick="this.parentNode.style.display='none';return false;" />
    <table><tr><td id="tdSoruMetni" runat="server"></td></tr></table>
    <asp:Panel ID="PanelCevapSiklariAltAlta" runat="server"><table>
        <tr><td id="secenekNoTdAltAlta1" runat="server"></td><td id="tdCevapAltAlta1" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta2" runat="server"></td><td id="tdCevapAltAlta2" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta3" runat="server"></td><td id="tdCevapAltAlta3" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta4" runat="server"></td><td id="tdCevapAltAlta4" runat="server"></td></tr>
        <tr><td id="secenekNoTdAltAlta5" runat="server"></td><td id="tdCevapAltAlta5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariIkili" runat="server"><table>
        <tr><td id="secenekNoTdIkili1" runat="server"></td><td id="tdCevapIkili1" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili2" runat="server"></td><td id="tdCevapIkili2" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili3" runat="server"></td><td id="tdCevapIkili3" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili4" runat="server"></td><td id="tdCevapIkili4" runat="server"></td></tr>
        <tr><td id="secenekNoTdIkili5" runat="server"></td><td id="tdCevapIkili5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariYanYana" runat="server"><table>
        <tr><td id="secenekNoTdYanYana1" runat="server"></td><td id="tdCevapYanYana1" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana2" runat="server"></td><td id="tdCevapYanYana2" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana3" runat="server"></td><td id="tdCevapYanYana3" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana4" runat="server"></td><td id="tdCevapYanYana4" runat="server"></td></tr>
        <tr><td id="secenekNoTdYanYana5" runat="server"></td><td id="tdCevapYanYana5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariSutunlu" runat="server"><asp:PlaceHolder ID="sutunluPH" runat="server" /></asp:Panel>
    <b:bLegendLabel ID="lblSoruKazanimlari" runat="server" />
</div>
