<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_BagliOkullar" %>
<%@ Register TagPrefix="uc" TagName="KurumTanimlama" Src="~/DesktopModules/Sabitler/KurumTanimlama.ascx" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLegendLabel ID="lLblBagliKurumlar" runat="server" Text="BagliOkullar_BagliKurumlar" />
<asp:Panel ID="pnlBagliKurumlar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
<b:bLinkButton ID="blinkButton_SiniflariSil" runat="server" Text="BagliOkullar_SiniflariSil" CausesValidation="false" OnClick="blinkButton_SiniflariSil_Click" />
<div id="divbagliKurumSifresi" runat="server" visible="false">
    <asp:HiddenField ID="hiddenFieldKurumID" runat="server" />
    <table>
        <tr><td><b:bLabel ID="blabel2" runat="server" Text="BagliOkullar_IlceAdi" /></td>
            <td><b:bTextBox ID="BTextBox_IlceAdi" runat="server" ReadOnly="true" /></td></tr>
        <tr><td><b:bLabel ID="blabel7" runat="server" Text="BagliOkullar_OkulAdi" /></td>
            <td><b:bTextBox ID="BagliOkullar_OkulAdi" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="lblAlriniaKurumTuru" runat="server" Text="BagliOkullar_AlriniaKurumTuru" /></td>
            <td><b:bDropDownList ID="ddlAlriniaKurumTuru" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="BLabel3" runat="server" Text="BagliOkullar_DevletOzel" /></td>
            <td><b:bDropDownList ID="BDropDownListDevletOzel" runat="server" /></td></tr>
        <tr><td><b:bLabel ID="blabel1" runat="server" Text="BagliOkullar_KurumSifresi" /></td>
            <td><b:bTextBox ID="BTextBox_KurumSifresi" runat="server" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator_KurumSifresi" runat="server" ControlToValidate="BTextBox_KurumSifresi" /></td></tr>
    </table>
    <b:bActionBar ID="bactionbar_BagliOkullar_Sifre" runat="server" OnActionBarClick="bactionbar_BagliOkullar_Sifre_ActionBarClick" />
</div>
<b:bPanel ID="bPanel_AltKurum" runat="server" Visible="false">
    <uc:KurumTanimlama ID="userControl_KurumTanimlama" runat="server" />
</b:bPanel>
