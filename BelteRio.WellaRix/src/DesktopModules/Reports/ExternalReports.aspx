<%@ Page Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.ExternalReports" %>
<%-- A report opened from a mailed link (ReportType=1: a student's result certificate, SID, UID,
     STID): the report window is opened and this one closed. --%>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title></title></head>
<body><form id="form1" runat="server"></form></body>
</html>
