<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Popup.master" Inherits="BelteRio.WellaRix.Popup" %>
<asp:Content ID="ContentPopup" ContentPlaceHolderID="PopupContent" runat="server">
    <asp:Panel ID="ValidationPanel" runat="server">
        <b:bCustomValidator ID="SystemValidator" runat="server" Display="None" />
        <b:bValidationSummary ID="ValidationSummary" runat="server" />
    </asp:Panel>
    <div class="Module">
        <asp:PlaceHolder ID="ContentPane" runat="server" />
    </div>
</asp:Content>
