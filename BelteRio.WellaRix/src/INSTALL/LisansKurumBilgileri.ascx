<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.INSTALL.LisansKurumBilgileri" %>
<b:bPanel ID="BPanelKurumTipi" runat="server">
    <b:bLabel ID="BLabel6" runat="server" Text="Install_KurumBilgileri" />
    <b:bLegendLabel ID="LegendLbl" runat="server" Text="Install_Kurum" />
    <table>
        <tr><td><b:bLabel ID="ALRINIAKodu_Lbl" runat="server" Text="Install_ALRINIAKodu" /></td>
            <td><b:bTextBox ID="ALRINIAKodu_Txt" runat="server" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator_AlriniaKodu" runat="server" ControlToValidate="ALRINIAKodu_Txt" /></td></tr>
        <tr><td><b:bLabel ID="KurumAdi_Lbl" runat="server" Text="Install_KurumAdi" /></td>
            <td><b:bTextBox ID="KurumAdi_Txt" runat="server" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator1" runat="server" ControlToValidate="KurumAdi_Txt" /></td></tr>
        <tr><td><b:bLabel ID="AdminPassword_Lbl" runat="server" Text="Install_AdminPassword" /></td>
            <td><b:bTextBox ID="AdminPassword_Txt" runat="server" TextMode="Password" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator2" runat="server" ControlToValidate="AdminPassword_Txt" /></td></tr>
    </table>
    <b:bLabel ID="bLabel_LisansBilgi" runat="server" />
    <b:bButton ID="BButtonCikis" runat="server" Text="Install_Cikis" CausesValidation="false" OnClick="BButtonCikis_Click" />
    <b:bButton ID="btnSave" runat="server" Text="Install_Kaydet" OnClick="btnSave_Click" />
    <table>
        <tr><td><b:bLabel ID="bLegendLabel_KurulumTipleri" runat="server" Text="Install_KurulumTipleri" /></td></tr>
        <tr><td><b:bLabel ID="bLabel1" runat="server" Text="Install_KurulumTipi1" /></td></tr>
        <tr><td><b:bLabel ID="bLabel3" runat="server" Text="Install_KurulumTipi2" /></td></tr>
        <tr><td><b:bLabel ID="bLabel4" runat="server" Text="Install_KurulumTipi3" /></td></tr>
        <tr><td><b:bLabel ID="bLabel5" runat="server" Text="Install_KurulumTipi4" /></td></tr>
        <tr><td><b:bLabel ID="bLabel_AdminSifresi" runat="server" Text="Install_AdminSifresi" /></td></tr>
        <tr><td id="tdSifre" runat="server">
            <b:bLabel ID="BLabel7" runat="server" Text="Install_GonderilenSayilar" />
            <b:bTextBox ID="BTextBoxGonderilenSayilar" runat="server" ReadOnly="true" />
            <b:bTextBox ID="BTextBoxGelenSayilar1" runat="server" MaxLength="5" />
            <b:bTextBox ID="BTextBoxGelenSayilar2" runat="server" MaxLength="5" />
            <b:bTextBox ID="BTextBoxGelenSayilar3" runat="server" MaxLength="5" />
            <b:bTextBox ID="BTextBoxGelenSayilar4" runat="server" MaxLength="5" />
            <b:bButton ID="BButtonSifre" runat="server" Text="Install_LisansKaydet" CausesValidation="false" OnClick="BButtonSifre_Click" />
            <b:bLabel ID="License_CrcError" runat="server" Text="License_CrcError" Visible="false" />
            <b:bLabel ID="BLabelFenrarioAdres" runat="server" Text="Install_LisansAdres" />
            <b:bLabel ID="BLabelTarih" runat="server" />
        </td></tr>
    </table>
</b:bPanel>
