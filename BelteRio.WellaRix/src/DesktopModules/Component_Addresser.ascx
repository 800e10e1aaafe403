<%@ Control Language="C#" AutoEventWireup="true" Inherits="Component_Addresser" %>
<table>
    <tr><td><b:bLabel ID="AdresBLabel" runat="server" Text="Addresser_Adres" AssociatedControlID="AdresTextBox" /></td>
        <td><b:bTextBox ID="AdresTextBox" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td><b:bLabel ID="PostaKoduBLabel" runat="server" Text="Addresser_PostaKodu" AssociatedControlID="PostaKoduTextBox" /></td>
        <td><b:bTextBox ID="PostaKoduTextBox" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="BLabel1" runat="server" Text="Addresser_Il" AssociatedControlID="bdropdownlist_Il" /></td>
        <td><b:bDropDownList ID="bdropdownlist_Il" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bdropdownlist_Il_SelectedIndexChanged" /></td></tr>
    <tr><td><b:bLabel ID="BLabel2" runat="server" Text="Addresser_Ilce" AssociatedControlID="bdropdownlist_Ilce" /></td>
        <td><b:bDropDownList ID="bdropdownlist_Ilce" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="SemtBLabel" runat="server" Text="Addresser_Semt" AssociatedControlID="SemtTextBox" /></td>
        <td><b:bTextBox ID="SemtTextBox" runat="server" /></td></tr>
    <tr id="IrtibatRow" runat="server"><td><b:bLabel ID="IrtibatLabel" runat="server" Text="Addresser_Irtibat" AssociatedControlID="IrtibatBCheckBox" /></td>
        <td><b:bCheckBox ID="IrtibatBCheckBox" runat="server" /></td></tr>
</table>
<b:bTextBox ID="AdresIDTextBox" runat="server" style="display:none" />
