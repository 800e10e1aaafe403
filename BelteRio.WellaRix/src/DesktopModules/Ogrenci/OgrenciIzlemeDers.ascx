<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Ogrenci.OgrenciIzlemeDers" %>
<%-- The signed-in student's exam-success charts of the teaching year: all exams, the SBS exams, each course. --%>
<script type="text/javascript">
    // The print links of the charts' header: prepare shows the print link, print prints the page.
    function printPrepareGr(hazirla, yazdir) { document.getElementById(yazdir).style.display = ''; document.getElementById(hazirla).style.display = 'none'; return false; }
    function printPageGr(hazirla, yazdir) { window.print(); return false; }
</script>
<asp:HiddenField ID="hdnSubTable" runat="server" />
<asp:HiddenField ID="hdnSubTabstrip" runat="server" />
<asp:Panel ID="bPanelSinif" runat="server" />
