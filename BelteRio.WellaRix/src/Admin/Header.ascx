<%@ Control Language="C#" AutoEventWireup="true" Inherits="admin_Header" %>
<b:bLabel ID="lblBaslik" runat="server" CssClass="Baslik" />
