<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SB.OgretmenSorulariGunluk" %>
<script type="text/javascript">
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); return false; }
    // A listed question's picture icon shows the question (RAM's AjaxRequest fills divSoru).
    function MouseOver(soruID, e) { window['<%= RAM.ClientID %>'].AjaxRequest(soruID + '||<%= divSoru.ClientID %>||0'); }
    function setPosition(id, index) { document.getElementById(id).style.display = ''; }
    // A listed question's topic link: the entry opens on it.
    function radCloseWindowForSoruDegistirme(soruID, dugumID, okulSoruBankaID) {
        if (window.opener) window.opener.location.href = '<%= ResolveUrl("~/DesktopDefault.aspx?tabid=13&tabindex=1") %>&DugumID=' + dugumID;
    }
    // The booklet saved: its Word file.
    function Download(id) { window.open('<%= ResolveUrl("~/DesktopModules/SB/DownloadKitapcik.aspx") %>?ID=' + id); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<table>
    <tr><td><b:bLabel ID="lblFirstDate" runat="server" Text="OgretmenSorulariGunluk_FirstDate" /></td><td><b:bDateTimePicker ID="dtpFirstDate" runat="server" /></td>
        <td><b:bLabel ID="lblLastDate" runat="server" Text="OgretmenSorulariGunluk_LastDate" /></td><td><b:bDateTimePicker ID="dtpLastDate" runat="server" /></td>
        <td><b:bCheckBox ID="chkTumunuGoster" runat="server" Text="OgretmenSorulariGunluk_TumunuGoster" /></td>
        <td><b:bButton ID="btnAra" runat="server" Text="OgretmenSorulariGunluk_Ara" CausesValidation="false" OnClick="btnAra_Click" /></td></tr>
</table>
<b:bGrid ID="grdSorular" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdSorular_NeedDataSource" OnItemDataBound="grdSorular_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
            <rad:GridBoundColumn UniqueName="DugumID" DataField="DugumID" Display="false" />
            <rad:GridBoundColumn UniqueName="OkulSoruBankaID" DataField="OkulSoruBankaID" Display="false" />
            <rad:GridBoundColumn UniqueName="FullDugumName" DataField="FullDugumName" Display="false" />
            <rad:GridBoundColumn UniqueName="BilgisayarNo" DataField="BilgisayarNo" HeaderText="OgretmenSorulariGunluk_BilgisayarNo" />
            <rad:GridBoundColumn UniqueName="TasnifNo" DataField="TasnifNo" HeaderText="OgretmenSorulariGunluk_TasnifNo" />
            <rad:GridBoundColumn UniqueName="Tarih" DataField="Tarih" HeaderText="OgretmenSorulariGunluk_Tarih" />
            <rad:GridTemplateColumn UniqueName="SoruGoster" HeaderText="">
                <ItemTemplate><asp:Image ID="imgSoruGoster" runat="server" AlternateText="OgretmenSorulariGunluk_SoruGoster" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="tcSoruLink" HeaderText="OgretmenSorulariGunluk_Konu">
                <ItemTemplate><b:bLinkButton ID="lnkBtnSoru" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<table>
    <tr><td><b:bLabel ID="lblKitapcikAdi" runat="server" Text="OgretmenSorulariGunluk_KitapcikAdi" /></td>
        <td><b:bTextBox ID="txtKitapcikAdi" runat="server" /><b:bRequiredFieldValidator ID="rfvKitapcikAdi" runat="server" ControlToValidate="txtKitapcikAdi" ErrorMessage="OgretmenSorulariGunluk_KitapcikAdiMsg" /></td></tr>
    <tr><td><b:bLabel ID="lblKitapcikAciklamasi" runat="server" Text="OgretmenSorulariGunluk_KitapcikAciklamasi" /></td>
        <td><b:bTextBox ID="txtKitapcikAciklamasi" runat="server" /><b:bCheckBox ID="chkZipFile" runat="server" Text="KitapcikSorulariKayit_Zip" /></td></tr>
    <tr><td><b:bLabel ID="lblSoruBaslangicNo" runat="server" Text="KitapcikSorulariKayit_SoruBaslangicNo" /></td><td><b:bTextBox ID="txtSoruBaslangicNo" runat="server" Text="1" /></td></tr>
    <tr><td><b:bLabel ID="lblSablon" runat="server" Text="KitapcikSorulariKayit_Sablon" /></td><td><b:bDropDownList ID="ddlWordSablon" runat="server" /></td></tr>
    <tr><td><b:bCheckBox ID="chkTasnifNo" runat="server" /><b:bLabel ID="lblTasnifNo" runat="server" Text="KitapcikSorulariKayit_TasnifNo" /></td><td><b:bDropDownList ID="ddlTasnifNo" runat="server" /></td></tr>
    <tr><td colspan="2"><b:bCheckBox ID="chkKazanim" runat="server" Text="KitapcikSorulariKayit_Kazanim" /><b:bCheckBox ID="chkCozum" runat="server" Text="KitapcikSorulariKayit_Cozum" /></td></tr>
</table>
<b:bActionBar ID="abOgretmenSorulariGunluk" runat="server" OnActionBarClick="abOgretmenSorulariGunluk_ActionBarClick" />
<div id="divSoru" runat="server" style="display:none">
    <b:bLinkButton ID="lnkKapat" runat="server" Text="OgretmenSorulariGunluk_Kapat" OnClientClick="this.parentNode.style.display='none';return false;" />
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
    <asp:Panel ID="PanelCevapSiklariYanYana" runat="server"><table><tr>
                <td id="secenekNoTdYanYana1" runat="server"></td><td id="tdCevapYanYana1" runat="server"></td>
                <td id="secenekNoTdYanYana2" runat="server"></td><td id="tdCevapYanYana2" runat="server"></td>
                <td id="secenekNoTdYanYana3" runat="server"></td><td id="tdCevapYanYana3" runat="server"></td>
                <td id="secenekNoTdYanYana4" runat="server"></td><td id="tdCevapYanYana4" runat="server"></td>
                <td id="secenekNoTdYanYana5" runat="server"></td><td id="tdCevapYanYana5" runat="server"></td>
    </tr></table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariSutunlu" runat="server"><asp:PlaceHolder ID="sutunluPH" runat="server" /></asp:Panel>
    <b:bLegendLabel ID="lblSoruKazanimlari" runat="server" />
</div>
