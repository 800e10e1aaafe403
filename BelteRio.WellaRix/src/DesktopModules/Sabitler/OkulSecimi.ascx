<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sabitler_OkulSecimi" %>
<b:bWindow ID="BWindow1" runat="server" />
<b:bGrid ID="grdOkullar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
