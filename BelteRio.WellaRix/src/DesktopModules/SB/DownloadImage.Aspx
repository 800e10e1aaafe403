<%@ Page Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_DownloadImage" %>
<%-- An image of the question texts' gallery (SB_Images: the formulas the editors paste), by fileid. --%>
<html><body><form id="form1" runat="server"></form></body></html>
