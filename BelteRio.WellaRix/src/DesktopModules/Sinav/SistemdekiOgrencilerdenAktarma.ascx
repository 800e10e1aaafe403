<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SistemdekiOgrencilerdenAktarma" %>
<b:bLegendLabel ID="lLblOgrenciAktarma" runat="server" Text="SistemdekiOgrencilerdenAktarma_OgrenciAktarma" />
<table id="mainTable" runat="server">
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="SistemdekiOgrencilerdenAktarma_Okul" /></td>
        <td><b:bDropDownList ID="BDropDownList_Okul" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlokul_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="lblSeviye" runat="server" Text="SistemdekiOgrencilerdenAktarma_Seviye" /></td>
        <td><b:bDropDownList ID="ddlSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviye_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="lblSinif" runat="server" Text="SistemdekiOgrencilerdenAktarma_Sinif" /></td>
        <td><b:bDropDownList ID="ddlSinif" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSinif_SelectedIndexChanged" /></td></tr>
</table>
<asp:Panel ID="pnlOgrenciler" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_OnClick" />
