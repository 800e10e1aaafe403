<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_Sinav_SinavOkullariListesiRpt" %>
<%-- The active exam and the schools of the institution taking part in it (tblOkullar, built in code). --%>
<table>
    <tr><td><b:bLabel ID="lblDuzenleyenKurum" runat="server" Text="SinavOkullariListesiRpt_DuzenleyenKurum" /></td>
        <td><b:bTextBox ID="txtDuzenleyenKurum" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblUygulamaSekli" runat="server" Text="SinavOkullariListesiRpt_UygulamaSekli" /></td>
        <td><b:bTextBox ID="txtUygulamaSekli" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavTarihi" runat="server" Text="SinavOkullariListesiRpt_SinavTarihi" /></td>
        <td><b:bTextBox ID="txtSinavTarihi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavTuru" runat="server" Text="SinavOkullariListesiRpt_SinavTuru" /></td>
        <td><b:bTextBox ID="txtSinavTuru" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavSuresi" runat="server" Text="SinavOkullariListesiRpt_SinavSuresi" /></td>
        <td><b:bTextBox ID="txtSinavSuresi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavSeviyesi" runat="server" Text="SinavOkullariListesiRpt_SinavSeviyesi" /></td>
        <td><b:bTextBox ID="txtSinavSeviyesi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavAciklamasi" runat="server" Text="SinavOkullariListesiRpt_SinavAciklamasi" /></td>
        <td><b:bTextBox ID="txtSinavAciklamasi" runat="server" ReadOnly="true" /></td></tr>
</table>
<asp:Table ID="tblOkullar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
