<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavYeniKayit" %>
<script type="text/javascript">
    // The Save button's client check: the fields of the new registration are filled.
    function RequiredFieldControl() { return typeof (Page_ClientValidate) != 'function' || Page_ClientValidate('YeniKayit'); }
</script>
<b:bWindow ID="BWindow" runat="server" />
<asp:HiddenField ID="hiddenField_UserID" runat="server" />
<b:bLegendLabel ID="lLblKisiselBilgiler" runat="server" Text="SinavYeniKayit_KisiselBilgiler" />
<table>
    <tr><td><b:bLabel ID="lblCinsiyeti" runat="server" Text="SinavYeniKayit_Cinsiyeti" /></td>
        <td><b:bDropDownList ID="ddlCinsiyeti" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblAdi" runat="server" Text="SinavYeniKayit_Adi" /></td>
        <td><b:bTextBox ID="txtAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvAdi" runat="server" ControlToValidate="txtAdi" ValidationGroup="YeniKayit" Text="*" /></td></tr>
    <tr><td><b:bLabel ID="lblSoyadi" runat="server" Text="SinavYeniKayit_Soyadi" /></td>
        <td><b:bTextBox ID="txtSoyadi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvSoyadi" runat="server" ControlToValidate="txtSoyadi" ValidationGroup="YeniKayit" Text="*" /></td></tr>
    <tr><td><b:bLabel ID="lblTCKimlikNo" runat="server" Text="SinavYeniKayit_TCKimlikNo" /></td>
        <td><b:bTextBox ID="txtTCKimlikNo" runat="server" MaxLength="11" />
            <b:bRequiredFieldValidator ID="rfvTCKimlikNo" runat="server" ControlToValidate="txtTCKimlikNo" ValidationGroup="YeniKayit" Text="*" /></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="SinavYeniKayit_SinavSinifi" /></td>
        <td><b:bTextBox ID="BTextBox_SinavSinifi" runat="server" MaxLength="20" /></td></tr>
    <tr><td><b:bLabel ID="lblEPostaNo" runat="server" Text="SinavYeniKayit_EPosta" /></td>
        <td><b:bTextBox ID="txtEPosta" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblCepTelefonu" runat="server" Text="SinavYeniKayit_CepTelefonu" /></td>
        <td><b:bTextBox ID="txtCepTelefonu" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblYasamiyor" runat="server" Text="SinavYeniKayit_Yasamiyor" /></td>
        <td><b:bCheckBox ID="chkYasamiyor" runat="server" /></td></tr>
</table>
<b:bLegendLabel ID="lLblKullaniciBilgileri" runat="server" Text="SinavYeniKayit_KullaniciBilgileri" />
<table>
    <tr><td><b:bLabel ID="lblKullaniciAdi" runat="server" Text="SinavYeniKayit_KullaniciAdi" /></td>
        <td><b:bTextBox ID="txtKullaniciAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKullaniciAdi" runat="server" ControlToValidate="txtKullaniciAdi" ValidationGroup="YeniKayit" Text="*" /></td></tr>
    <tr><td><b:bLabel ID="lblSifre" runat="server" Text="SinavYeniKayit_Sifre" /></td>
        <td><b:bTextBox ID="txtSifre" runat="server" TextMode="Password" />
            <b:bRequiredFieldValidator ID="rfvSifre" runat="server" ControlToValidate="txtSifre" ValidationGroup="YeniKayit" Text="*" /></td></tr>
    <tr><td><b:bLabel ID="lblHatirlatmaSorusu" runat="server" Text="SinavYeniKayit_HatirlatmaSorusu" /></td>
        <td><b:bTextBox ID="txtHatirlatmaSorusu" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblHatirlatmaSorusuCevabi" runat="server" Text="SinavYeniKayit_HatirlatmaSorusuCevabi" /></td>
        <td><b:bTextBox ID="txtHatirlatmaSorusuCevabi" runat="server" TextMode="Password" /></td></tr>
    <tr><td><b:bLabel ID="lblAktifMi" runat="server" Text="SinavYeniKayit_AktifMi" /></td>
        <td><b:bCheckBox ID="chkAktifMi" runat="server" Checked="true" /></td></tr>
    <tr><td><b:bLabel ID="lblKayitTarihi" runat="server" Text="SinavYeniKayit_KayitTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpKayitTarihi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKayitTarihi" runat="server" ControlToValidate="dtpKayitTarihi" ValidationGroup="YeniKayit" Text="*" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<b:bLinkButton ID="lnkCsvDosyasindanSinavaOgrenciAktarimi" runat="server" Text="SinavYeniKayit_CsvDosyasindanSinavaOgrenciAktarimi" CausesValidation="false" OnClick="lnkCsvDosyasindanSinavaOgrenciAktarimi_Click" />
