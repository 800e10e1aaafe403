<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_KullaniciBilgisi" %>
<%@ Register TagPrefix="k" TagName="Foto" Src="~/DesktopModules/Components/Kisi/Foto.ascx" %>
<%@ Register TagPrefix="uc" TagName="KullaniciBilgisiViewer" Src="~/DesktopModules/Sabitler/KullaniciBilgisiViewer.ascx" %>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<b:bLegendLabel ID="bLegendLabelPassWordChange" runat="server" Text="KullaniciBilgisi_SifreDegistir" Visible="false" />
<asp:Panel ID="pnlKisi" runat="server">
<table>
    <tr><td><b:bLabel ID="lblKullaniciAdi" runat="server" Text="KullaniciBilgisi_KullaniciAdi" /></td>
        <td><b:bTextBox ID="txtKullaniciAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKullaniciAdi" runat="server" ControlToValidate="txtKullaniciAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblPassword" runat="server" Text="KullaniciBilgisi_Sifre" /></td>
        <td><b:bTextBox ID="txtPassword" runat="server" TextMode="Password" />
            <b:bRequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" /></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="KullaniciBilgisi_TCKimlikNo" /></td>
        <td><b:bTextBox ID="txtTCKimlikNo" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator3" runat="server" ControlToValidate="txtTCKimlikNo" /></td></tr>
    <tr><td><b:bLabel ID="lblAdi" runat="server" Text="KullaniciBilgisi_Adi" /></td>
        <td><b:bTextBox ID="txtAdi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator1" runat="server" ControlToValidate="txtAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblSoyadi" runat="server" Text="KullaniciBilgisi_Soyadi" /></td>
        <td><b:bTextBox ID="txtSoyadi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator2" runat="server" ControlToValidate="txtSoyadi" /></td></tr>
    <tr><td><b:bLabel ID="lblCinsiyeti" runat="server" Text="KullaniciBilgisi_Cinsiyeti" /></td>
        <td><b:bDropDownList ID="ddlCinsiyeti" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel2" runat="server" Text="KullaniciBilgisi_EPosta" /></td>
        <td><b:bTextBox ID="txtEMail" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator4" runat="server" ControlToValidate="txtEMail" /></td></tr>
    <tr><td><b:bLabel ID="lblCepTelefonu" runat="server" Text="KullaniciBilgisi_CepTelefonu" /></td>
        <td><b:bTextBox ID="txtCepTelefonu" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKayitTarihi" runat="server" Text="KullaniciBilgisi_KayitTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpKayitTarihi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKayitTarihi" runat="server" ControlToValidate="dtpKayitTarihi" /></td></tr>
    <tr><td><b:bLabel ID="lblAktifMi" runat="server" Text="KullaniciBilgisi_AktifMi" /></td>
        <td><b:bCheckBox ID="chkAktifMi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSoru" runat="server" Text="KullaniciBilgisi_Soru" /></td>
        <td><b:bTextBox ID="txtSoru" runat="server" />
            <b:bRequiredFieldValidator ID="rfvSoru" runat="server" ControlToValidate="txtSoru" /></td></tr>
    <tr><td><b:bLabel ID="lblCevap" runat="server" Text="KullaniciBilgisi_Cevap" /></td>
        <td><b:bTextBox ID="txtCevap" runat="server" TextMode="Password" />
            <b:bRequiredFieldValidator ID="rfvCevap" runat="server" ControlToValidate="txtCevap" /></td></tr>
</table>
</asp:Panel>
<asp:Panel ID="pnlFoto" runat="server">
    <k:Foto ID="Fotograf" runat="server" />
</asp:Panel>
<uc:KullaniciBilgisiViewer ID="kullaniciBilgisiViewer" runat="server" />
