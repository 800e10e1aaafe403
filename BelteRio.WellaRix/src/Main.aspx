<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Main.Master" Inherits="System.Web.UI.Page" %>
<asp:Content ID="ContentMain" ContentPlaceHolderID="C" runat="server">
    <iframe id="mainfrm" name="mainfrm" class="MainFrame" frameborder="0" src="DesktopDefault.aspx<%: Request.Url.Query %>"></iframe>
</asp:Content>
