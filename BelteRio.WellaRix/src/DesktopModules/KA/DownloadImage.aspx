<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.KA.DownloadImage" %>
<html xmlns="http://www.w3.org/1999/xhtml"><body><form id="form1" runat="server"></form></body></html>
