<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.SB.OgretmenTarihIstatistik" %>
<table>
    <tr><td><b:bLabel ID="lblIlkTarih" runat="server" Text="OgretmenTarihIstatistik_IlkTarih" /></td><td><b:bDateTimePicker ID="bDateTimePicker_ilkTarih" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSonTarih" runat="server" Text="OgretmenTarihIstatistik_SonTarih" /></td><td><b:bDateAndTimePicker ID="BDateAndTimePicker_SonTarih" runat="server" /></td></tr>
</table>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
