<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_KisiselDersIstatistik" %>
<asp:DropDownList ID="ddlRaporlar" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRaporlar_SelectedIndexChanged" />
<rad:RadChart ID="chart" runat="server" />
