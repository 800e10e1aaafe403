<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_KurumTanimlama" %>
<b:bLegendLabel ID="bLegendLabel_Bilgi" runat="server" />
<b:bLegendLabel ID="lblGenelBilgiler" runat="server" Text="KurumTanimlama_GenelBilgiler" />
<table>
    <tr><td><b:bLabel ID="lblKurumAdi" runat="server" Text="KurumTanimlama_KurumAdi" AssociatedControlID="txtKurumAdi" /></td>
        <td><b:bTextBox ID="txtKurumAdi" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKurumAdi" runat="server" ControlToValidate="txtKurumAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblAlriniaKodu" runat="server" Text="KurumTanimlama_AlriniaKodu" AssociatedControlID="txtAlriniaKodu" /></td>
        <td><b:bTextBox ID="txtAlriniaKodu" runat="server" AutoPostBack="true" OnTextChanged="txtAlriniaKoduTextChanged" />
            <b:bRequiredFieldValidator ID="rfvAlriniaKodu" runat="server" ControlToValidate="txtAlriniaKodu" /></td></tr>
    <tr><td><b:bLabel ID="lblKurumTuru" runat="server" Text="KurumTanimlama_KurumTuru" AssociatedControlID="ddlKurumTuru" /></td>
        <td><b:bDropDownList ID="ddlKurumTuru" runat="server" />
            <b:bRequiredFieldValidator ID="rfvKurumTuru" runat="server" ControlToValidate="ddlKurumTuru" /></td></tr>
    <tr><td><b:bLabel ID="lblAlriniaKurumTuru" runat="server" Text="KurumTanimlama_AlriniaKurumTuru" AssociatedControlID="ddlAlriniaKurumTuru" /></td>
        <td><b:bDropDownList ID="ddlAlriniaKurumTuru" runat="server" />
            <b:bRequiredFieldValidator ID="rfvAlriniaKurumTuru" runat="server" ControlToValidate="ddlAlriniaKurumTuru" /></td></tr>
    <tr><td><b:bLabel ID="lblAcik" runat="server" Text="KurumTanimlama_Acik" AssociatedControlID="chkAcik" /></td>
        <td><b:bCheckBox ID="chkAcik" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblHizmeteGirisTarihi" runat="server" Text="KurumTanimlama_HizmeteGirisTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpHizmeteGirisTarihi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblOgretimSuresi" runat="server" Text="KurumTanimlama_OgretimSuresi" AssociatedControlID="ddlOgretimSuresi" /></td>
        <td><b:bDropDownList ID="ddlOgretimSuresi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSMSKullaniciAdi" runat="server" Text="KurumTanimlama_SMSKullaniciAdi" AssociatedControlID="txtSMSKullaniciAdi" /></td>
        <td><b:bTextBox ID="txtSMSKullaniciAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSMSPassword" runat="server" Text="KurumTanimlama_SMSPassword" AssociatedControlID="txtSMSPassword" /></td>
        <td><b:bTextBox ID="txtSMSPassword" runat="server" TextMode="Password" /></td></tr>
</table>
<b:bLegendLabel ID="lblIletisimBilgileri" runat="server" Text="KurumTanimlama_IletisimBilgileri" />
<table>
    <tr><td><b:bLabel ID="lblAdres" runat="server" Text="KurumTanimlama_Adres" AssociatedControlID="txtAdres" /></td>
        <td><b:bTextBox ID="txtAdres" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td><b:bLabel ID="lblPostaKodu" runat="server" Text="KurumTanimlama_PostaKodu" AssociatedControlID="txtPostaKodu" /></td>
        <td><b:bTextBox ID="txtPostaKodu" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblYerlesimYeri" runat="server" Text="KurumTanimlama_YerlesimYeri" AssociatedControlID="ddlYerlesimYeri" /></td>
        <td><b:bDropDownList ID="ddlYerlesimYeri" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSemt" runat="server" Text="KurumTanimlama_Semt" AssociatedControlID="txtSemt" /></td>
        <td><b:bTextBox ID="txtSemt" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblBeldeAdi" runat="server" Text="KurumTanimlama_BeldeAdi" AssociatedControlID="txtBeldeAdi" /></td>
        <td><b:bTextBox ID="txtBeldeAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKoyAdi" runat="server" Text="KurumTanimlama_KoyAdi" AssociatedControlID="txtKoyAdi" /></td>
        <td><b:bTextBox ID="txtKoyAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblIlAdi" runat="server" Text="KurumTanimlama_IlAdi" AssociatedControlID="ddlIlAdi" /></td>
        <td><b:bDropDownList ID="ddlIlAdi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIlAdi_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="rfvIlAdi" runat="server" ControlToValidate="ddlIlAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblIlceAdi" runat="server" Text="KurumTanimlama_IlceAdi" AssociatedControlID="ddlIlceAdi" /></td>
        <td><b:bDropDownList ID="ddlIlceAdi" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIlceAdi_SelectedIndexChanged" />
            <b:bRequiredFieldValidator ID="rfvIlceAdi" runat="server" ControlToValidate="ddlIlceAdi" /></td></tr>
    <tr><td><b:bLabel ID="lblEPosta" runat="server" Text="KurumTanimlama_EPosta" AssociatedControlID="txtEPosta" /></td>
        <td><b:bTextBox ID="txtEPosta" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblWebAdresi" runat="server" Text="KurumTanimlama_WebAdresi" AssociatedControlID="txtWebAdresi" /></td>
        <td><b:bTextBox ID="txtWebAdresi" runat="server" /></td></tr>
</table>
<b:bActionBar ID="actionBarKurumTanimlama" runat="server" OnActionBarClick="actionBarKurumTanimlama_ActionBarClick" />
