<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_Selectors_KategoriSelector" %>
<%-- The active exam's categories to tick, for the score reports that embed it; the code builds the
     grid's columns on every load. --%>
<b:bGrid ID="bGrid_Kategori" runat="server" AllowMultiRowSelection="true" />
