<%@ Control Language="C#" AutoEventWireup="true" Inherits="Sabitler_KurumBilgisi" %>
<%@ Register TagPrefix="be" Namespace="BelteRio.Web.ToolboxControls.Component.Editor" Assembly="BelteRio.Web.ToolboxControls.Component" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLegendLabel ID="lblGenelBilgiler" runat="server" Text="KurumBilgisi_GenelBilgiler" />
<table>
    <tr><td><b:bLabel ID="lblKurumAdi" runat="server" Text="KurumBilgisi_KurumAdi" AssociatedControlID="txtKurumAdi" /></td>
        <td><b:bTextBox ID="txtKurumAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvTxtKurumAdi" runat="server" ControlToValidate="txtKurumAdi" /></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="KurumBilgisi_Logo" /></td>
        <td><asp:Image ID="ImageKurum" runat="server" />
            <b:bUpload ID="KurumLogoUploader" runat="server" AllowedFileExtensions=".jpg,.jpeg,.gif,.png" OnClientFileSelected="KurumLogoUploaderOnClientFileSelected" />
            <b:bButton ID="bButton_UploadLogo" runat="server" Text="KurumBilgisi_LogoYukle" CausesValidation="false" OnClientClick="return FileControl();" OnClick="bButton_UploadLogo_Click" /></td></tr>
    <tr><td><b:bLabel ID="lblAlriniaKodu" runat="server" Text="KurumBilgisi_AlriniaKodu" AssociatedControlID="txtALRINIAKodu" /></td>
        <td><b:bTextBox ID="txtALRINIAKodu" runat="server" />
            <b:bRequiredFieldValidator ID="rfvTxtALRINIAKodu" runat="server" ControlToValidate="txtALRINIAKodu" /></td></tr>
    <tr><td><b:bLabel ID="lblKurumTuru" runat="server" Text="KurumBilgisi_KurumTuru" AssociatedControlID="ddlKurumTuru" /></td>
        <td><b:bDropDownList ID="ddlKurumTuru" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblAlriniaKurumTuru" runat="server" Text="KurumBilgisi_AlriniaKurumTuru" AssociatedControlID="ddlAlriniaKurumTuru" /></td>
        <td><b:bDropDownList ID="ddlAlriniaKurumTuru" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel3" runat="server" Text="KurumBilgisi_DevletOzel" AssociatedControlID="BDropDownListDevletOzel" /></td>
        <td><b:bDropDownList ID="BDropDownListDevletOzel" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel4" runat="server" Text="KurumBilgisi_OgrenciSifreChange" /></td>
        <td><b:bCheckBox ID="BCheckBox_OgrenciSifreChange" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblAcik" runat="server" Text="KurumBilgisi_Acik" /></td>
        <td><b:bCheckBox ID="chkAcik" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblHizmeteGirisTarihi" runat="server" Text="KurumBilgisi_HizmeteGirisTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpHizmeteGirisTarihi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel2" runat="server" Text="KurumBilgisi_OnlineSinavLogo" /></td>
        <td><asp:Image ID="Image_UploadOnlineSinavLogo" runat="server" />
            <b:bUpload ID="BUpload_UploadOnlineSinavLogo" runat="server" AllowedFileExtensions=".jpg,.jpeg,.gif,.png" />
            <b:bButton ID="bButton_UploadOnlineSinavLogo" runat="server" Text="KurumBilgisi_LogoYukle" CausesValidation="false" OnClick="BUpload_UploadOnlineSinavLogo_Click" /></td></tr>
</table>
<b:bLegendLabel ID="lblSmsBilgileri" runat="server" Text="KurumBilgisi_SmsBilgileri" />
<table>
    <tr><td><b:bLabel ID="lblSMSKullaniciAdi" runat="server" Text="KurumBilgisi_SMSKullaniciAdi" AssociatedControlID="txtSMSKullaniciAdi" /></td>
        <td><b:bTextBox ID="txtSMSKullaniciAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSMSPassword" runat="server" Text="KurumBilgisi_SMSPassword" AssociatedControlID="txtSMSPassword" /></td>
        <td><b:bTextBox ID="txtSMSPassword" runat="server" TextMode="Password" /></td></tr>
</table>
<b:bLegendLabel ID="lblSmtpBilgileri" runat="server" Text="KurumBilgisi_SmtpBilgileri" />
<table>
    <tr><td><b:bLabel ID="lblSmtpUserName" runat="server" Text="KurumBilgisi_SmtpUserName" AssociatedControlID="txtSmtpUserName" /></td>
        <td><b:bTextBox ID="txtSmtpUserName" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSmtpPassword" runat="server" Text="KurumBilgisi_SmtpPassword" AssociatedControlID="txtSmtpPassword" /></td>
        <td><b:bTextBox ID="txtSmtpPassword" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSmtpHost" runat="server" Text="KurumBilgisi_SmtpHost" AssociatedControlID="txtSmtpHost" /></td>
        <td><b:bTextBox ID="txtSmtpHost" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSmtpPort" runat="server" Text="KurumBilgisi_SmtpPort" AssociatedControlID="txtSmtpPort" /></td>
        <td><b:bTextBox ID="txtSmtpPort" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblStmpEnableSsl" runat="server" Text="KurumBilgisi_SmtpEnableSsl" /></td>
        <td><b:bCheckBox ID="chkSmtpEnableSsl" runat="server" /></td></tr>
</table>
<b:bLegendLabel ID="lblIletisimBilgileri" runat="server" Text="KurumBilgisi_IletisimBilgileri" />
<table>
    <tr><td><b:bLabel ID="lblAdres" runat="server" Text="KurumBilgisi_Adres" AssociatedControlID="txtAdres" /></td>
        <td><b:bTextBox ID="txtAdres" runat="server" TextMode="MultiLine" />
            <b:bRequiredFieldValidator ID="rfvTxtAdres" runat="server" ControlToValidate="txtAdres" /></td></tr>
    <tr><td><b:bLabel ID="lblPostaKodu" runat="server" Text="KurumBilgisi_PostaKodu" AssociatedControlID="txtPostaKodu" /></td>
        <td><b:bTextBox ID="txtPostaKodu" runat="server" />
            <b:bRequiredFieldValidator ID="rfvTxtPostaKodu" runat="server" ControlToValidate="txtPostaKodu" /></td></tr>
    <tr><td><b:bLabel ID="lblYerlesimYeri" runat="server" Text="KurumBilgisi_YerlesimYeri" AssociatedControlID="ddlYerlesimYeri" /></td>
        <td><b:bDropDownList ID="ddlYerlesimYeri" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSemt" runat="server" Text="KurumBilgisi_Semt" AssociatedControlID="txtSemt" /></td>
        <td><b:bTextBox ID="txtSemt" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblBeldeAdi" runat="server" Text="KurumBilgisi_BeldeAdi" AssociatedControlID="txtBeldeAdi" /></td>
        <td><b:bTextBox ID="txtBeldeAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKoyAdi" runat="server" Text="KurumBilgisi_KoyAdi" AssociatedControlID="txtKoyAdi" /></td>
        <td><b:bTextBox ID="txtKoyAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblIlAdi" runat="server" Text="KurumBilgisi_IlAdi" AssociatedControlID="ddlIlAdi" /></td>
        <td><b:bDropDownList ID="ddlIlAdi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIl_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="rfvIlAdi" runat="server" ControlToValidate="ddlIlAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblIlceAdi" runat="server" Text="KurumBilgisi_IlceAdi" AssociatedControlID="ddlIlceAdi" /></td>
        <td><b:bLoadingPanel ID="loadingIlce" runat="server" />
            <b:bDropDownList ID="ddlIlceAdi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIlceler_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="rfvIlceAdi" runat="server" ControlToValidate="ddlIlceAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblEPosta" runat="server" Text="KurumBilgisi_EPosta" AssociatedControlID="txtEPosta" /></td>
        <td><b:bTextBox ID="txtEPosta" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblWebAdresi" runat="server" Text="KurumBilgisi_WebAdresi" AssociatedControlID="txtWebAdresi" /></td>
        <td><b:bTextBox ID="txtWebAdresi" runat="server" /></td></tr>
</table>
<b:bLegendLabel ID="lblYeniOgrenciKaydiPasifMsg" runat="server" Text="KurumBilgisi_YeniOgrenciKaydiPasifMsg" Visible="false" />
<b:bLabel ID="lblYeniOgrenciKaydiPasif" runat="server" Text="KurumBilgisi_YeniOgrenciKaydiPasif" />
<b:bCheckBox ID="chkYeniOgrenciKayitDisable" runat="server" />
<b:bLegendLabel ID="BLegendLabel1" runat="server" Text="KurumBilgisi_OnlineSinavAciklamasi" />
<be:bViever ID="BViever_OnlineSinavAciklamasi" runat="server" />
<b:bActionBar ID="bactionBar" runat="server" OnActionBarClick="bactionBar_Click" />
