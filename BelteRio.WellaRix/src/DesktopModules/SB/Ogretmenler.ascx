<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_Ogretmenler" %>
<%@ Register TagPrefix="k" TagName="Foto" Src="~/DesktopModules/Components/Kisi/Foto.ascx" %>
<script type="text/javascript">
    // The teachers grid's row click (the grid posts back on it): the course permissions panel shows.
    function OnRowClick() { return setOgretmenDersYetkileriHidden(true); }
    // Cancel / New / edit links: show or hide the teacher form and the course permissions panel.
    function setOgretmenHidden() { return true; }
    function setOgretmenVisible(v) { return true; }
    // TC no / user name typed: the page checks them (RAM_AjaxRequest "TCK" / "UN").
    function ogretmenKontrol(a) { window['<%= RAM.ClientID %>'].AjaxRequest(a); }
    function setOgretmenDersYetkileriHidden(v) { var h = document.getElementById('<%= divOgretmenDersYetkileriHF.ClientID %>'); if (h) h.value = v ? '1' : '0'; return true; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<asp:HiddenField ID="hdnLnk" runat="server" />
<asp:HiddenField ID="divOgretmenDersYetkileriHF" runat="server" />
<b:bLoadingPanel ID="lpOgretmenler" runat="server" />
<table id="TableMain1" runat="server">
    <tr><td>
        <b:bActionBar ID="actionBarOgretmenler" runat="server" OnActionBarClick="actionBarOgretmenler_ActionBarClick" />
        <b:bDropDownList ID="ogretmenActiveDDL" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ogretmenActiveDDL_SelectedIndexChanged" />
        <asp:Panel ID="pnlOgretmenler" runat="server" />
    </td></tr>
    <tr><td>
        <asp:Panel ID="panelOgretmenDersYetkileri" runat="server">
            <table>
                <tr><td><asp:Panel ID="pnlOgretmenDersYetkileri" runat="server" /></td>
                    <td id="tdLblOgretmenCalismaSaatleri" runat="server" visible="false"><b:bLegendLabel ID="bLabel_OgretmenCalismaSaatleri" runat="server" Text="Ogretmen_OgretmenCalismaSaatleri" /></td>
                    <td id="tdOgretmenCalismaSaatleri" runat="server" visible="false"><b:bGrid ID="CS" runat="server" OnNeedDataSource="CS_NeedDataSource" /></td></tr>
            </table>
            <b:bActionBar ID="actionBarOgretmenDersYetkileri" runat="server" OnActionBarClick="actionBarOgretmenDersYetkileri_ActionBarClick" />
        </asp:Panel>
    </td></tr>
    <tr><td>
        <asp:Panel ID="pnlOgretmen" runat="server">
            <table>
                <tr><td colspan="2"><asp:Panel ID="pnlFoto" runat="server"><k:Foto ID="Fotograf" runat="server" /></asp:Panel></td></tr>
                <tr><td><b:bLabel ID="lblTcKimlikNo" runat="server" Text="Ogretmen_KimlikNo" AssociatedControlID="txtTcKimlikNo" /></td>
                    <td><b:bTextBox ID="txtTcKimlikNo" runat="server" MaxLength="11" onchange="ogretmenKontrol('TCK');" />
                        <b:bRequiredFieldValidator ID="rfvTcKimlikNo" runat="server" ControlToValidate="txtTcKimlikNo" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblAd" runat="server" Text="Ogretmen_Adi" AssociatedControlID="txtAd" /></td>
                    <td><b:bTextBox ID="txtAd" runat="server" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator1" runat="server" ControlToValidate="txtAd" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblSoyAd" runat="server" Text="Ogretmen_SoyAdi" AssociatedControlID="txtSoyAd" /></td>
                    <td><b:bTextBox ID="txtSoyAd" runat="server" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator2" runat="server" ControlToValidate="txtSoyAd" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblBrans" runat="server" Text="Ogretmen_Brans" AssociatedControlID="ddlBrans" /></td>
                    <td><b:bDropDownList ID="ddlBrans" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="lblRoller" runat="server" Text="Ogretmen_Roller" /></td>
                    <td><b:bCheckBox ID="chkKomisyonUyesi" runat="server" Text="Ogretmen_KomisyonUyesi" />
                        <b:bCheckBox ID="chkSinavGorevlisi" runat="server" Text="Ogretmen_SinavGorevlisi" />
                        <b:bCheckBox ID="chkRolesAdmins" runat="server" Text="Ogretmen_Admins" />
                        <b:bCheckBox ID="chkrolesOlcemedegerlendirmeUzmani" runat="server" Text="Ogretmen_OlcmeDegerlendirmeUzmani" />
                        <b:bCheckBox ID="chkRolesSoruAdmins" runat="server" Text="Ogretmen_SoruAdmins" />
                        <b:bCheckBox ID="chkRolesIlceMEM" runat="server" Text="Ogretmen_IlceMEM" /></td>
                    <td id="tdIlce" runat="server"><b:bDropDownList ID="BDropDownList_Ilce" runat="server" /></td></tr>
                <tr id="trDershaneYetkileri" runat="server" style="display:none">
                    <td><b:bLabel ID="BLabel1" runat="server" Text="Ogretmen_DershaneYetkileri" /></td>
                    <td><b:bCheckBox ID="BCheckBox_Kasa" runat="server" Text="Ogretmen_Kasa" />
                        <b:bCheckBox ID="BCheckBox_TaksitGorme" runat="server" Text="Ogretmen_TaksitGorme" />
                        <b:bCheckBox ID="BCheckBox_TaksitDegistirme" runat="server" Text="Ogretmen_TaksitDegistirme" /></td></tr>
                <tr><td><b:bLabel ID="lblCinsiyet" runat="server" Text="Ogretmen_Cinsiyet" AssociatedControlID="ddlCinsiyet" /></td>
                    <td><b:bDropDownList ID="ddlCinsiyet" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="lblEPosta" runat="server" Text="Ogretmen_EPosta" AssociatedControlID="txtEPosta" /></td>
                    <td><b:bTextBox ID="txtEPosta" runat="server" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator3" runat="server" ControlToValidate="txtEPosta" ValidationGroup="OgretmenTanimlama" />
                        <b:bRegularExpressionValidator ID="valRegEx" runat="server" ControlToValidate="txtEPosta" ValidationGroup="OgretmenTanimlama" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
                <tr><td><b:bLabel ID="lblCepTelefonu" runat="server" Text="Ogretmen_CepTelefonu" AssociatedControlID="txtCepTelefonu" /></td>
                    <td><b:bTextBox ID="txtCepTelefonu" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="lblKullaniciAdi" runat="server" Text="Ogretmen_KullaniciAdi" AssociatedControlID="txtKullaniciAdi" /></td>
                    <td><b:bTextBox ID="txtKullaniciAdi" runat="server" onchange="ogretmenKontrol('UN');" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator4" runat="server" ControlToValidate="txtKullaniciAdi" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblSifre" runat="server" Text="Ogretmen_KullaniciSifre" AssociatedControlID="txtKullaniciSifre" /></td>
                    <td><b:bTextBox ID="txtKullaniciSifre" runat="server" TextMode="Password" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator5" runat="server" ControlToValidate="txtKullaniciSifre" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblOgretmenTur" runat="server" Text="Ogretmen_OgretmenTuru" AssociatedControlID="ddlOgretmenTuru" /></td>
                    <td><b:bDropDownList ID="ddlOgretmenTuru" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="lblSoru" runat="server" Text="Ogretmen_Soru" AssociatedControlID="txtSoru" /></td>
                    <td><b:bTextBox ID="txtSoru" runat="server" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator6" runat="server" ControlToValidate="txtSoru" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblCevap" runat="server" Text="Ogretmen_Cevap" AssociatedControlID="txtCevap" /></td>
                    <td><b:bTextBox ID="txtCevap" runat="server" TextMode="Password" />
                        <b:bRequiredFieldValidator ID="BRequiredFieldValidator7" runat="server" ControlToValidate="txtCevap" ValidationGroup="OgretmenTanimlama" /></td></tr>
                <tr><td><b:bLabel ID="lblAktif" runat="server" Text="Ogretmen_Aktif" AssociatedControlID="chkAktif" /></td>
                    <td><b:bCheckBox ID="chkAktif" runat="server" Checked="true" /></td></tr>
                <tr><td><b:bLabel ID="lblYasamiyor" runat="server" Text="Ogretmen_Yasamiyor" AssociatedControlID="chkYasamiyor" /></td>
                    <td><b:bCheckBox ID="chkYasamiyor" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="lblKayitTarihi" runat="server" Text="Ogretmen_KayitTarihi" /></td>
                    <td><b:bDateTimePicker ID="dtpKayitTarihi" runat="server" />
                        <b:bRequiredFieldValidator ID="rfvKayitTarihi" runat="server" ControlToValidate="dtpKayitTarihi" ValidationGroup="OgretmenTanimlama" /></td></tr>
            </table>
            <b:bLabel ID="lblWarning" runat="server" ForeColor="Red" />
            <b:bActionBar ID="actionBarOgretmen" runat="server" OnActionBarClick="actionBarOgretmen_ActionBarClick" />
        </asp:Panel>
    </td></tr>
</table>
