<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_OD_OgrenciKarnesiForOgrenci" %>
<%@ Register TagPrefix="uc" TagName="SinavBilgisiViewer" Src="~/DesktopModules/Sinav/SinavBilgisiViewer.ascx" %>
<%-- The signed-in student's results in the active exam: the exam, the student, the counts and nets
     per course, the scores and ranks; Ok prints the result certificate. --%>
<uc:SinavBilgisiViewer ID="SinavBilgisiViewer" runat="server" />
<b:bLegendLabel ID="lLblOgrenciBilgisi" runat="server" Text="OgrenciKarnesiForOgrenci_OgrenciBilgisi" />
<table>
    <tr><td><b:bLabel ID="lblAdiSoyadi" runat="server" Text="OgrenciKarnesiForOgrenci_AdiSoyadi" /></td>
        <td><b:bTextBox ID="txtAdiSoyadi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblNumarasi" runat="server" Text="OgrenciKarnesiForOgrenci_Numarasi" /></td>
        <td><b:bTextBox ID="txtNumarasi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinifi" runat="server" Text="OgrenciKarnesiForOgrenci_Sinifi" /></td>
        <td><b:bTextBox ID="txtSinifi" runat="server" ReadOnly="true" /></td></tr>
</table>
<b:bLegendLabel ID="lLblOgrenciPuanBilgisi" runat="server" Text="OgrenciKarnesiForOgrenci_OgrenciPuanBilgisi" />
<asp:Table ID="tblNetler" runat="server" />
<asp:Table ID="tblPuanlar" runat="server" />
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
