<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sabitler.KullaniciBilgisiViewer" %>
<b:bLegendLabel ID="bLegendLabel" runat="server" Text="KullaniciBilgisiViewer_Baslik" />
<table>
    <tr><td><b:bLabel ID="blabel1" runat="server" Text="KullaniciBilgisiViewer_AdiSoyadi" /></td>
        <td><b:bLinkButton ID="bLinkButton_Adi" runat="server" CausesValidation="false" OnClick="bLinkButton_Adi_Click" /></td></tr>
    <tr><td><b:bLabel ID="blabel2" runat="server" Text="KullaniciBilgisiViewer_TCKimlikNo" /></td>
        <td><b:bLegendLabel ID="bLegendLabel_TCKimlikNo" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="blabel3" runat="server" Text="KullaniciBilgisiViewer_EPosta" /></td>
        <td><b:bLegendLabel ID="bLegendLabel_EMail" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="blabel5" runat="server" Text="KullaniciBilgisiViewer_Yetkiler" /></td>
        <td><b:bLegendLabel ID="bLegendLabel_Yetkiler" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="blabel_Custom1" runat="server" /></td>
        <td><b:bLegendLabel ID="bLegendLabel_Custom1" runat="server" /></td></tr>
</table>
<b:bGrid ID="bGrid_OgrenciLog" runat="server" AutoGenerateColumns="false" AllowPaging="true" />
<b:bWindow ID="BWindow1" runat="server" />
