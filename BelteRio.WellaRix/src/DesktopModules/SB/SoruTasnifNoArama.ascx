<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.SB.SoruTasnifNoArama" %>
<script type="text/javascript">
    function focusBilgisayarNo() { var t = document.getElementById('<%= txtBilgisayarNo.ClientID %>'); if (t) t.focus(); }
    function btnBilgisayarNoAraOnKeyPress() { document.getElementById('<%= btnBilgisayarNoAra.ClientID %>').click(); }
    // A found question's picture icon shows the question (RAM's AjaxRequest fills divSoru).
    function MouseOver(soruID, e) { window['<%= RAM.ClientID %>'].AjaxRequest(soruID); }
    function radCloseNoReloadWindow() { var w = window.frameElement && window.frameElement.radWindow; if (w) w.Close(); else window.close(); }
    // A found question's topic link: the entry opens on it (the opener, when there is one).
    function radCloseWindowForSoruDegistirme(soruID, dugumID) { return true; }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<table>
    <tr><td><b:bLegendLabel ID="BLegendLabel2" runat="server" Text="SoruTasnifNoArama_BilgisayarNo" /></td>
        <td><b:bTextBox ID="txtBilgisayarNo" runat="server" /><b:bButton ID="btnBilgisayarNoAra" runat="server" Text="SoruTasnifNoArama_Ara" OnClick="btnBilgisayarNoAra_Click" /></td></tr>
    <tr><td><b:bLegendLabel ID="BLegendLabel1" runat="server" Text="SoruTasnifNoArama_TasnifNo" /></td>
        <td><b:bDropDownList ID="ddlKullanimYeri" runat="server" /><b:bDropDownList ID="ddlUnite" runat="server" /><b:bDropDownList ID="ddlTest" runat="server" /><b:bDropDownList ID="ddlSoruNo" runat="server" />
            <b:bButton ID="btnTasnifNoAra" runat="server" Text="SoruTasnifNoArama_Ara" OnClick="btnTasnifNoAra_Click" /></td></tr>
    <tr><td><b:bLegendLabel ID="BLegendLabel3" runat="server" Text="SoruTasnifNoArama_SoruIcerik" /></td>
        <td><b:bTextBox ID="txtSoruIcerik" runat="server" /><b:bButton ID="btnSoruIcerikAra" runat="server" Text="SoruTasnifNoArama_Ara" OnClick="btnSoruIcerikAra_Click" /></td></tr>
</table>
<b:bGrid ID="grdSorular" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdSorular_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
            <rad:GridBoundColumn UniqueName="DugumID" DataField="DugumID" Display="false" />
            <rad:GridBoundColumn UniqueName="FullDugumName" DataField="FullDugumName" Display="false" />
            <rad:GridBoundColumn UniqueName="BilgisayarNo" DataField="BilgisayarNo" HeaderText="SoruTasnifNoArama_BilgisayarNo" />
            <rad:GridBoundColumn UniqueName="TasnifNo" DataField="TasnifNo" HeaderText="SoruTasnifNoArama_TasnifNo" />
            <rad:GridTemplateColumn UniqueName="SoruGoster" HeaderText="">
                <ItemTemplate><asp:Image ID="imgSoruGoster" runat="server" AlternateText="SoruTasnifNoArama_SoruGoster" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="tcSoruLink" HeaderText="SoruTasnifNoArama_Konu">
                <ItemTemplate><b:bLinkButton ID="lnkBtnSoru" runat="server" OnClick="lnkBtnSoru_Click" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<div id="divSoru" runat="server" style="display:none">
    <b:bLinkButton ID="lnkKapat" runat="server" Text="SoruTasnifNoArama_Kapat" OnClientClick="this.parentNode.style.display='none';return false;" />
    <table><tr><td id="tdSoruMetni" runat="server"></td></tr></table>
    <asp:Panel ID="PanelCevapSiklariAltAlta" runat="server"><table>
                <tr><td id="secenekNoTdAltAlta1" runat="server"></td><td id="tdCevapAltAlta1" runat="server"></td></tr>
                <tr><td id="secenekNoTdAltAlta2" runat="server"></td><td id="tdCevapAltAlta2" runat="server"></td></tr>
                <tr><td id="secenekNoTdAltAlta3" runat="server"></td><td id="tdCevapAltAlta3" runat="server"></td></tr>
                <tr><td id="secenekNoTdAltAlta4" runat="server"></td><td id="tdCevapAltAlta4" runat="server"></td></tr>
                <tr><td id="secenekNoTdAltAlta5" runat="server"></td><td id="tdCevapAltAlta5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariIkili" runat="server"><table>
                <tr><td id="secenekNoTdIkili1" runat="server"></td><td id="tdCevapIkili1" runat="server"></td></tr>
                <tr><td id="secenekNoTdIkili2" runat="server"></td><td id="tdCevapIkili2" runat="server"></td></tr>
                <tr><td id="secenekNoTdIkili3" runat="server"></td><td id="tdCevapIkili3" runat="server"></td></tr>
                <tr><td id="secenekNoTdIkili4" runat="server"></td><td id="tdCevapIkili4" runat="server"></td></tr>
                <tr><td id="secenekNoTdIkili5" runat="server"></td><td id="tdCevapIkili5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariYanYana" runat="server"><table>
                <tr><td id="secenekNoTdYanYana1" runat="server"></td><td id="tdCevapYanYana1" runat="server"></td></tr>
                <tr><td id="secenekNoTdYanYana2" runat="server"></td><td id="tdCevapYanYana2" runat="server"></td></tr>
                <tr><td id="secenekNoTdYanYana3" runat="server"></td><td id="tdCevapYanYana3" runat="server"></td></tr>
                <tr><td id="secenekNoTdYanYana4" runat="server"></td><td id="tdCevapYanYana4" runat="server"></td></tr>
                <tr><td id="secenekNoTdYanYana5" runat="server"></td><td id="tdCevapYanYana5" runat="server"></td></tr>
    </table></asp:Panel>
    <asp:Panel ID="PanelCevapSiklariSutunlu" runat="server"><asp:PlaceHolder ID="sutunluPH" runat="server" /></asp:Panel>
    <b:bLegendLabel ID="lblSoruKazanimlari" runat="server" />
</div>
<b:bActionBar ID="abTasnifNoBilgisayarNoArama" runat="server" />
