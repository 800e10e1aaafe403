<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavKitapcikViewer" %>
<%@ Register TagPrefix="uc" TagName="SinavTabs" Src="~/DesktopModules/SinavTabs.ascx" %>
<%-- The exam's booklets: one booklet's questions in its order; the action bar's button makes the
     booklet's Word file; the links open the booklet wizard or delete all booklets. --%>
<script type="text/javascript">
    function MouseOver(arg, e, jury) { window['<%= RAM.ClientID %>'].AjaxRequest(arg + '||0||0'); }
    function setPosition(x, y, jury) { document.getElementById('<%= divSoru.ClientID %>').style.display = 'block'; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<uc:SinavTabs ID="sinavTab" runat="server" />
<b:bDropDownList ID="ddlSinavKitapciklari" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinavKitapciklari_SelectedIndexChanged" />
<b:bLinkButton ID="lBtnKitapcikDuzenle" runat="server" Text="SinavKitapcikViewer_KitapcikDuzenle" OnClick="lBtnKitapcikDuzenle_Click" />
<b:bLinkButton ID="BLinkButtonKitapciklar" runat="server" Text="SinavKitapcikViewer_Kitapciklar" OnClick="BLinkButtonKitapciklar_Click" />
<b:bLinkButton ID="lBtnKitapcikSil" runat="server" Text="SinavKitapcikViewer_KitapcikSil" OnClick="lBtnKitapcikSil_Click" />
<b:bRadioButtonList ID="rbSoruNumaralandirma" runat="server" RepeatDirection="Horizontal" />
<b:bCheckBox ID="bCheckbox_ZipFile" runat="server" Text="SinavKitapcikViewer_ZipFile" />
<b:bCheckBox ID="bCheckBox_TasnifNo" runat="server" Text="SinavKitapcikViewer_TasnifNo" />
<b:bGrid ID="grdKitapcikSorulari" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="grdKitapcikSorulari_NeedDataSource" OnItemDataBound="grdKitapcikSorulari_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" HeaderText="SinavKitapcikViewer_Sira" />
            <rad:GridBoundColumn UniqueName="SinavKitapcikSoruID" DataField="SinavKitapcikSoruID" Display="false" />
            <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
            <rad:GridBoundColumn UniqueName="DugumKoken" DataField="DugumKoken" Display="false" />
            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
            <rad:GridBoundColumn UniqueName="SoruKodu" DataField="SoruKodu" />
            <rad:GridTemplateColumn UniqueName="SoruKokeni">
                <ItemTemplate><b:bLabel ID="lblKitapcikSoruKokeni" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn UniqueName="ZorlukDerecesi" DataField="ZorlukDerecesi" />
            <rad:GridBoundColumn UniqueName="AyirtEtmeGuclugu" DataField="AyirtEtmeGuclugu" />
            <rad:GridTemplateColumn UniqueName="SoruGoster">
                <ItemTemplate><asp:Image ID="imgKitapcikSoruGoster" runat="server" AlternateText="SinavKitapcikOlusturma_Goster" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<asp:HiddenField ID="hdnIndex" runat="server" />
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
