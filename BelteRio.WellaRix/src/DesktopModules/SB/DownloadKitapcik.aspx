<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_DownloadKitapcik" %>
<%-- Sends a stored booklet's file (ID) or one question as a Word file (SoruID). --%>
<html><body><form id="form1" runat="server"></form></body></html>
