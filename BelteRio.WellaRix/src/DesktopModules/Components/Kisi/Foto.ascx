<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto" %>
<asp:Panel ID="fotoPnl" runat="server">
    <asp:Image ID="FotografImage" runat="server" />
    <input type="button" id="photoBtn" runat="server" value="..." />
</asp:Panel>
