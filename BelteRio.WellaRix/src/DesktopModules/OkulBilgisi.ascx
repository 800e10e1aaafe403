<%@ Control Language="C#" AutoEventWireup="true" Inherits="Sabitler_OkulBilgisi" %>
<script type="text/javascript">
    // The grid's OnGridCreated: the edit/delete links check BGrid's selected rows.
    var BGrid;
    function GridCreated() { BGrid = this; }
    // The phone form's Cancel button.
    function setTelephoneHidden() { return true; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLegendLabel ID="lblIletisimBilgileri" runat="server" Text="OkulBilgisi_IletisimBilgileri" />
<table>
    <tr><td><b:bLabel ID="lblAdres" runat="server" Text="OkulBilgisi_Adres" AssociatedControlID="txtAdres" /></td>
        <td><b:bTextBox ID="txtAdres" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td><b:bLabel ID="lblPostaKodu" runat="server" Text="OkulBilgisi_PostaKodu" AssociatedControlID="txtPostaKodu" /></td>
        <td><b:bTextBox ID="txtPostaKodu" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblYerlesimYeri" runat="server" Text="OkulBilgisi_YerlesimYeri" AssociatedControlID="ddlYerlesimYeri" /></td>
        <td><b:bDropDownList ID="ddlYerlesimYeri" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSemt" runat="server" Text="OkulBilgisi_Semt" AssociatedControlID="txtSemt" /></td>
        <td><b:bTextBox ID="txtSemt" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblBeldeAdi" runat="server" Text="OkulBilgisi_BeldeAdi" AssociatedControlID="txtBeldeAdi" /></td>
        <td><b:bTextBox ID="txtBeldeAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKoyAdi" runat="server" Text="OkulBilgisi_KoyAdi" AssociatedControlID="txtKoyAdi" /></td>
        <td><b:bTextBox ID="txtKoyAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblIlAdi" runat="server" Text="OkulBilgisi_IlAdi" AssociatedControlID="ddlIlAdi" /></td>
        <td><b:bDropDownList ID="ddlIlAdi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIl_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="lblIlceAdi" runat="server" Text="OkulBilgisi_IlceAdi" AssociatedControlID="ddlIlceAdi" /></td>
        <td><b:bLoadingPanel ID="loadingPanelIlce" runat="server" />
            <b:bDropDownList ID="ddlIlceAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblEPosta" runat="server" Text="OkulBilgisi_EPosta" AssociatedControlID="txtEPosta" /></td>
        <td><b:bTextBox ID="txtEPosta" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblWebAdresi" runat="server" Text="OkulBilgisi_WebAdresi" AssociatedControlID="txtWebAdresi" /></td>
        <td><b:bTextBox ID="txtWebAdresi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="OkulBilgisi_EgitimSuresi" AssociatedControlID="BTextBox_EgitimSuresi" /></td>
        <td><b:bTextBox ID="BTextBox_EgitimSuresi" runat="server" /></td></tr>
</table>
<b:bActionBar ID="bactionBar" runat="server" OnActionBarClick="bactionBar_Click" />
<b:bLabel ID="lblTelefonBilgileri" runat="server" Text="OkulBilgisi_TelefonBilgileri" />
<b:bLoadingPanel ID="loadingPanelTelefonlar" runat="server" />
<b:bLinkButton ID="lnkBtnEkle" runat="server" Text="Ekle" CausesValidation="false" OnClick="lnkBtnEkle_Click" />
<b:bLinkButton ID="lnkBtnDuzenle" runat="server" Text="Düzenle" CausesValidation="false" OnClick="lnkBtnDuzenle_Click" />
<b:bLinkButton ID="lnkBtnSil" runat="server" Text="Sil" CausesValidation="false" OnClick="lnkBtnSil_Click" />
<asp:Panel ID="pnlTelefonlar" runat="server" />
<b:bLoadingPanel ID="loadingPanelYeniTelefon" runat="server" />
<b:bLegendLabel ID="lblTelefonEdit" runat="server" Text="OkulBilgisi_TelefonEdit" />
<asp:Panel ID="PanelYeniTelefon" runat="server">
    <table>
        <tr><td><b:bLabel ID="lblTelefonTuru" runat="server" Text="OkulBilgisi_TelefonTuru" AssociatedControlID="ddlTelefonTuru" /></td>
            <td><b:bDropDownList ID="ddlTelefonTuru" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblUlkeKodu" runat="server" Text="OkulBilgisi_UlkeKodu" AssociatedControlID="txtUlkeKodu" /></td>
            <td><b:bTextBox ID="txtUlkeKodu" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblAlanKodu" runat="server" Text="OkulBilgisi_AlanKodu" AssociatedControlID="txtAlanKodu" /></td>
            <td><b:bTextBox ID="txtAlanKodu" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblTelefonNo" runat="server" Text="OkulBilgisi_TelefonNo" AssociatedControlID="txtTelefonNo" /></td>
            <td><b:bTextBox ID="txtTelefonNo" runat="server" /></td></tr>
        <tr><td></td><td><b:bCheckBox ID="chkIrtibat" runat="server" Text="OkulBilgisi_Irtibat" /></td></tr>
    </table>
    <b:bActionBar ID="actionBarTelefon" runat="server" OnActionBarClick="actionBarTelefon_Click" />
</asp:Panel>
