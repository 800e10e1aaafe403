<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.OD.SinavCeldiricilikAnalizi" %>
<%-- The active exam's questions with the students' choices (the code builds the grid into the
     panel, the right choice shaded); print sends the report, exit goes to the home page. --%>
<asp:Panel ID="pnlCeldiricilikAnalizi" runat="server" />
<b:bActionBar ID="abCeldiricilikAnalizi" runat="server" OnActionBarClick="abCeldiricilikAnalizi_ActionBarClick" />
