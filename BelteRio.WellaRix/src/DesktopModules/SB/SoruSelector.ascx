<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_SoruSelector" %>
<asp:PlaceHolder ID="sorularPH" runat="server" />
