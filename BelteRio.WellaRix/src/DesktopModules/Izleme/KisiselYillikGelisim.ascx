<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_KisiselYillikGelisim" %>
<b:bLabel ID="BLabel1" runat="server" Text="KisiselYillikGelisim_Gosterim" />
<b:bDropDownList ID="bDDLGosterim" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDDLGosterim_SelectedIndexChanged" />
<table id="tbl" runat="server"></table>
