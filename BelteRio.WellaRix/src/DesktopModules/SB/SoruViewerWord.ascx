<%@ Control Language="C#" AutoEventWireup="true" Inherits="SoruViewerWord" %>
<%-- One question as Word-friendly HTML (SoruViewerWord.aspx, the linked-question window): its
     number and text, its choices in the layout chosen, then the answer key's table. --%>
<table id="tbl" runat="server" class="body" border="0" cellpadding="0" cellspacing="0">
    <tr class="pbrk"><td id="tdSoruNo" runat="server" valign="top" class="body" style="width:0.8cm"></td><td id="tdSoruMetni" runat="server" class="body"></td></tr>
</table>
<asp:Panel ID="PanelCevapSiklariAltAlta" runat="server">
    <table class="body" border="0" cellpadding="0" cellspacing="0">
        <tr><td id="secenekNoTdAltAlta1" runat="server" class="body"></td><td id="tdCevapAltAlta1" runat="server" class="body"></td></tr>
        <tr><td id="secenekNoTdAltAlta2" runat="server" class="body"></td><td id="tdCevapAltAlta2" runat="server" class="body"></td></tr>
        <tr><td id="secenekNoTdAltAlta3" runat="server" class="body"></td><td id="tdCevapAltAlta3" runat="server" class="body"></td></tr>
        <tr><td id="secenekNoTdAltAlta4" runat="server" class="body"></td><td id="tdCevapAltAlta4" runat="server" class="body"></td></tr>
        <tr><td id="secenekNoTdAltAlta5" runat="server" class="body"></td><td id="tdCevapAltAlta5" runat="server" class="body"></td></tr>
    </table>
</asp:Panel>
<asp:Panel ID="PanelCevapSiklariIkili" runat="server">
    <table class="body" border="0" cellpadding="0" cellspacing="0">
        <tr><td id="secenekNoTdIkili1" runat="server" class="body"></td><td id="tdCevapIkili1" runat="server" class="body"></td><td id="secenekNoTdIkili2" runat="server" class="body"></td><td id="tdCevapIkili2" runat="server" class="body"></td></tr>
        <tr><td id="secenekNoTdIkili3" runat="server" class="body"></td><td id="tdCevapIkili3" runat="server" class="body"></td><td id="secenekNoTdIkili4" runat="server" class="body"></td><td id="tdCevapIkili4" runat="server" class="body"></td></tr>
        <tr><td id="secenekNoTdIkili5" runat="server" class="body"></td><td id="tdCevapIkili5" runat="server" class="body"></td></tr>
    </table>
</asp:Panel>
<asp:Panel ID="PanelCevapSiklariYanYana" runat="server">
    <table class="body" border="0" cellpadding="0" cellspacing="0">
        <tr><td id="secenekNoTdYanYana1" runat="server" class="body"></td><td id="tdCevapYanYana1" runat="server" class="body"></td><td id="secenekNoTdYanYana2" runat="server" class="body"></td><td id="tdCevapYanYana2" runat="server" class="body"></td><td id="secenekNoTdYanYana3" runat="server" class="body"></td><td id="tdCevapYanYana3" runat="server" class="body"></td><td id="secenekNoTdYanYana4" runat="server" class="body"></td><td id="tdCevapYanYana4" runat="server" class="body"></td><td id="secenekNoTdYanYana5" runat="server" class="body"></td><td id="tdCevapYanYana5" runat="server" class="body"></td></tr>
    </table>
</asp:Panel>
<asp:Panel ID="PanelCevapSiklariSutunlu" runat="server"><asp:PlaceHolder ID="sutunluPH" runat="server" /></asp:Panel>
<asp:Panel ID="PanelCevapSiklariDogruYanlis" runat="server"><p class="body">( ) Doğru &nbsp; ( ) Yanlış</p></asp:Panel>
<asp:Panel ID="PanelSoruCozumu" runat="server">
    <table class="body" border="1" cellpadding="2" cellspacing="0">
        <tr><td>Cevap</td><td id="tdDogruCevap" runat="server"></td><td>Tasnif No</td><td id="tdTasnifNo" runat="server"></td>
            <td>Bilgisayar No</td><td id="tdBilgisayarNo" runat="server"></td><td>Soru Türü</td><td id="tdSoruTuru" runat="server"></td>
            <td>Zorluk</td><td id="tdZorlukDerecesi" runat="server"></td></tr>
        <tr id="trKazanimlar" runat="server"><td id="tdKazanimlar" runat="server" colspan="10"></td></tr>
        <tr id="trSoruCozumu" runat="server"><td id="tdSoruCozumu" runat="server" colspan="10"></td></tr>
    </table>
</asp:Panel>
