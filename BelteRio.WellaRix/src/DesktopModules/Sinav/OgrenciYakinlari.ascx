<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_OgrenciYakinlari" %>
<%@ Register TagPrefix="k" TagName="Foto" Src="~/DesktopModules/Components/Kisi/Foto.ascx" %>
<%@ Register TagPrefix="uc" TagName="KisiAdres" Src="~/DesktopModules/Component_Kisi_KisiAdres.ascx" %>
<script type="text/javascript">
    // TC no typed: the page looks the person up (RAM_AjaxRequest "TC").
    function tcKontrol() { window['<%= RAM.ClientID %>'].AjaxRequest('TC'); }
    function radCloseWindow() { var w = window.radWindow || (window.frameElement && window.frameElement.radWindow); if (w) w.Close(); else window.close(); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<b:bLoadingPanel ID="loadingPanel" runat="server" />
<asp:HiddenField ID="hiddenField_UserID" runat="server" />
<asp:Panel ID="pnlKisi" runat="server">
<table>
    <tr><td colspan="2"><asp:Panel ID="pnlFoto" runat="server"><k:Foto ID="Fotograf" runat="server" /></asp:Panel></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="OgrenciYakinlari_TCKimlikNo" AssociatedControlID="txtTCKimlikNo" /></td>
        <td><b:bTextBox ID="txtTCKimlikNo" runat="server" MaxLength="11" onchange="tcKontrol();" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator3" runat="server" ControlToValidate="txtTCKimlikNo" /></td></tr>
    <tr><td><b:bLabel ID="lblAdi" runat="server" Text="OgrenciYakinlari_Adi" AssociatedControlID="txtAdi" /></td>
        <td><b:bTextBox ID="txtAdi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator1" runat="server" ControlToValidate="txtAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblSoyadi" runat="server" Text="OgrenciYakinlari_Soyadi" AssociatedControlID="txtSoyadi" /></td>
        <td><b:bTextBox ID="txtSoyadi" runat="server" />
            <b:bRequiredFieldValidator ID="BRequiredFieldValidator2" runat="server" ControlToValidate="txtSoyadi" /></td></tr>
    <tr><td><b:bLabel ID="lblCinsiyeti" runat="server" Text="OgrenciYakinlari_Cinsiyeti" AssociatedControlID="ddlCinsiyeti" /></td>
        <td><b:bDropDownList ID="ddlCinsiyeti" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblYakinlikDerecesi" runat="server" Text="OgrenciYakinlari_YakinlikDerecesi" AssociatedControlID="ddlYakinlikDerecesi" /></td>
        <td><b:bDropDownList ID="ddlYakinlikDerecesi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblVeli" runat="server" Text="OgrenciYakinlari_Veli" AssociatedControlID="chkVeli" /></td>
        <td><b:bCheckBox ID="chkVeli" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel2" runat="server" Text="OgrenciYakinlari_EMail" AssociatedControlID="txtEMail" /></td>
        <td><b:bTextBox ID="txtEMail" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblCepTelefonu" runat="server" Text="OgrenciYakinlari_CepTelefonu" AssociatedControlID="txtCepTelefonu" /></td>
        <td><b:bTextBox ID="txtCepTelefonu" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKayitTarihi" runat="server" Text="OgrenciYakinlari_KayitTarihi" AssociatedControlID="dtpKayitTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpKayitTarihi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKayitTarihi" runat="server" ControlToValidate="dtpKayitTarihi" /></td></tr>
    <tr><td><b:bLabel ID="lblAktifMi" runat="server" Text="OgrenciYakinlari_AktifMi" AssociatedControlID="chkAktifMi" /></td>
        <td><b:bCheckBox ID="chkAktifMi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKullaniciAdi" runat="server" Text="OgrenciYakinlari_KullaniciAdi" AssociatedControlID="txtKullaniciAdi" /></td>
        <td><b:bTextBox ID="txtKullaniciAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKullaniciAdi" runat="server" ControlToValidate="txtKullaniciAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblPassword" runat="server" Text="OgrenciYakinlari_Password" AssociatedControlID="txtPassword" /></td>
        <td><b:bTextBox ID="txtPassword" runat="server" TextMode="Password" />
            <b:bRequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" /></td></tr>
    <tr><td><b:bLabel ID="lblSoru" runat="server" Text="OgrenciYakinlari_Soru" AssociatedControlID="txtSoru" /></td>
        <td><b:bTextBox ID="txtSoru" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblCevap" runat="server" Text="OgrenciYakinlari_Cevap" AssociatedControlID="txtCevap" /></td>
        <td><b:bTextBox ID="txtCevap" runat="server" TextMode="Password" /></td></tr>
</table>
<uc:KisiAdres ID="kisiAdresi" runat="server" />
</asp:Panel>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
