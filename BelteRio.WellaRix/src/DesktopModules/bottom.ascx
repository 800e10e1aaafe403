<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.bottom" %>
<table id="aaaa" runat="server" class="Bottom">
    <tr>
        <td><asp:Label ID="headerLbl" runat="server" /> <asp:Label ID="userLbl" runat="server" /></td>
        <td><b:bLabel ID="lblVersionDescription" runat="server" /><asp:Literal ID="literalWebServiceMsg" runat="server" /></td>
    </tr>
</table>
