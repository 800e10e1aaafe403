<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_DownloadOptikDosya" %>
<%-- Sends an exam's stored optical reader file (ID) or a booklet's file (SinavKitapcikID). --%>
<html><body><form id="form1" runat="server"></form></body></html>
