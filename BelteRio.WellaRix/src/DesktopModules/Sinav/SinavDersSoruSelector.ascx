<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavDersSoruSelector" %>
<%-- The online exam's question buttons of the chosen course (built in code). --%>
<b:bLabel ID="lblSorular" runat="server" Text="OnlineSinav_SoruNo" />
<div id="divSorular" runat="server"><asp:Panel ID="phSorular" runat="server" /></div>
