<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_ReportExporter" %>
<html xmlns="http://www.w3.org/1999/xhtml"><body><form id="form1" runat="server"></form></body></html>
