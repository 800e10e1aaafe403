<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.RaporGosterme" %>
<%@ Register TagPrefix="rsweb" Namespace="Microsoft.Reporting.WebForms" Assembly="Microsoft.Reporting.WebForms" %>
<rsweb:ReportViewer ID="rptViewer" runat="server" />
