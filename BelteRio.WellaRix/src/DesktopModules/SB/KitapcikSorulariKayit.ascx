<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_SB_KitapcikSorulariKayit" %>
<%-- A booklet's questions (SoruKitapcikID): a question is taken out (Sil, or its box cleared and
     Save), the booklet named and saved into a Word file (or a zip with its images) with the
     options below; Download sends the file (DownloadKitapcik.aspx). --%>
<script type="text/javascript">
    function View(soruID) { window.open('<%= ResolveUrl("~/bWindowLoader.aspx") %>?tabid=6&tabindex=13&sid=' + soruID); }
    // Another question of the topic in place of this one (SoruDegistir, tip 1: a booklet's question);
    // the window's closing lists the questions again.
    function Change(kitapcikSorulariID, dersID, seviyeler, url, tip) {
        window.open(url + '&ssid=' + kitapcikSorulariID + '&sdid=' + dersID + '&svy=' + encodeURIComponent(seviyeler) + '&tip=' + tip);
    }
    function RefreshKS() { window['<%= RAM.ClientID %>'].AjaxRequest('RefreshKS'); }
</script>
<rad:RadAjaxManager ID="RAM" runat="server" OnAjaxRequest="RAM_AjaxRequest" />
<table>
    <tr><td><b:bLabel ID="lblKitapcikAdi" runat="server" Text="KitapcikSorulariKayit_KitapcikAdi" /></td>
        <td><b:bTextBox ID="txtKitapcikAdi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblKitapcikAciklamasi" runat="server" Text="KitapcikSorulariKayit_Aciklama" /></td>
        <td><b:bTextBox ID="txtKitapcikAciklamasi" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblSoruBaslangicNo" runat="server" Text="KitapcikSorulariKayit_SoruBaslangicNo" /></td>
        <td><b:bTextBox ID="BTextBox_SoruBaslangicNo" runat="server" Text="1" /></td></tr>
    <tr><td><b:bCheckBox ID="bCheckbox_TasnifNo" runat="server" Text="KitapcikSorulariKayit_TasnifNo" /></td>
        <td><b:bDropDownList ID="bDropDownList_TasnifNo" runat="server" /></td></tr>
    <tr><td><b:bLabel ID="lblWordSablon" runat="server" Text="KitapcikSorulariKayit_WordSablon" /></td>
        <td><b:bDropDownList ID="bDropDownList_WordSablon" runat="server" /></td></tr>
    <tr><td colspan="2"><b:bCheckBox ID="bCheckbox_Kazanim" runat="server" Text="KitapcikSorulariKayit_Kazanim" />
        <b:bCheckBox ID="bCheckbox_Cozum" runat="server" Text="KitapcikSorulariKayit_Cozum" />
        <b:bCheckBox ID="bCheckbox_ZipFile" runat="server" Text="KitapcikSorulariKayit_ZipFile" /></td></tr>
</table>
<b:bGrid ID="grdKitapcikSorulari" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="grdKitapcikSorulari_NeedDataSource" OnItemDataBound="grdKitapcikSorulari_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridTemplateColumn UniqueName="checkbox">
                <ItemTemplate><b:bCheckBox ID="chkTmp" runat="server" Checked="true" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn UniqueName="KitapcikSorulariID" DataField="KitapcikSorulariID" Display="false" />
            <rad:GridBoundColumn UniqueName="SoruID" DataField="SoruID" Display="false" />
            <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
            <rad:GridBoundColumn UniqueName="Sira" DataField="Sira" HeaderText="KitapcikSorulariKayit_Sira" />
            <rad:GridBoundColumn UniqueName="BilgisayarNo" DataField="BilgisayarNo" HeaderText="KitapcikSorulariKayit_BilgisayarNo" />
            <rad:GridBoundColumn UniqueName="TasnifNo" DataField="TasnifNo" HeaderText="KitapcikSorulariKayit_TasnifNo" />
            <rad:GridBoundColumn UniqueName="DugumAciklama" DataField="DugumAciklama" HeaderText="KitapcikSorulariKayit_Konu" />
            <rad:GridBoundColumn UniqueName="SoruTurID" DataField="SoruTurID" HeaderText="KitapcikSorulariKayit_SoruTuru" />
            <rad:GridBoundColumn UniqueName="ZorlukDerecesi" DataField="ZorlukDerecesi" HeaderText="KitapcikSorulariKayit_ZorlukDerecesi" />
            <rad:GridTemplateColumn UniqueName="View">
                <ItemTemplate><asp:LinkButton ID="btnView" runat="server" Text="KitapcikSorulariKayit_Goster" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Change">
                <ItemTemplate><asp:LinkButton ID="btnChange" runat="server" Text="KitapcikSorulariKayit_Degistir" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="Delete">
                <ItemTemplate><asp:LinkButton ID="btnDelete" runat="server" Text="KitapcikSorulariKayit_Sil" OnClick="btnDelete_Click" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="actionBarKitapcikSorulari" runat="server" OnActionBarClick="actionBarKitapcikSorulari_ActionBarClick" />
