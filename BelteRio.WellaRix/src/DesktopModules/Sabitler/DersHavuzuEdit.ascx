<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_DersHavuzuEdit" %>
<table>
    <tr><td>DersHavuzuEdit_Seviye</td>
        <td><b:bDropDownList ID="ddlSeviye" runat="server" /></td></tr>
    <tr><td>DersHavuzuEdit_Ders</td>
        <td><b:bDropDownList ID="ddlOkulDersleri" runat="server" /></td></tr>
    <tr><td>DersHavuzuEdit_DersAdi</td>
        <td><b:bTextBox ID="BTextBoxDersAdi" runat="server" /></td></tr>
    <tr><td>DersHavuzuEdit_HDS</td>
        <td><b:bTextBox ID="txtHDS" runat="server" /></td></tr>
    <tr id="trModel" runat="server"><td>DersHavuzuEdit_Model</td>
        <td><b:bDropDownList ID="ddlModelSec" runat="server" /></td></tr>
    <tr id="trWebServiceVisible" runat="server"><td></td>
        <td><b:bCheckBox ID="chkWebServiceVisible" runat="server" Text="DersHavuzuEdit_WebServiceVisible" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
