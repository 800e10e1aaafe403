<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Sinav_SinavBilgisiViewer" %>
<table>
    <tr><td><b:bLabel ID="lblDuzenleyenKurum" runat="server" Text="SinavBilgisiViewer_DuzenleyenKurum" /></td>
        <td><b:bTextBox ID="txtDuzenleyenKurum" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavKodu" runat="server" Text="SinavBilgisiViewer_SinavKodu" /></td>
        <td><b:bTextBox ID="txtSinavKodu" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavAciklamasi" runat="server" Text="SinavBilgisiViewer_SinavAciklamasi" /></td>
        <td><b:bTextBox ID="txtSinavAciklamasi" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavTuru" runat="server" Text="SinavBilgisiViewer_SinavTuru" /></td>
        <td><b:bTextBox ID="txtSinavTuru" runat="server" ReadOnly="true" /></td></tr>
    <tr><td><b:bLabel ID="lblSinavTarihi" runat="server" Text="SinavBilgisiViewer_SinavTarihi" /></td>
        <td><b:bDateTimePicker ID="dtpSinavTarihi" runat="server" /></td></tr>
</table>
<b:bLinkButton ID="hypAyrintiGoster" runat="server" Text="SinavBilgisiViewer_AyrintiGoster" CausesValidation="false" OnClick="hypAyrintiGoster_Click" />
<div id="divAyrinti" runat="server" style="display:none">
    <b:bGrid ID="grdSinavBolumleri" runat="server" AutoGenerateColumns="false"
        OnNeedDataSource="grdSinavBolumleri_NeedDataSource" OnItemDataBound="grdSinavBolumleri_ItemDataBound">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="Sira" />
                <rad:GridBoundColumn UniqueName="Bolumu" DataField="Bolumu" />
                <rad:GridBoundColumn UniqueName="Agirlik" DataField="Agirlik" />
                <rad:GridBoundColumn UniqueName="SoruSayisi" DataField="SoruSayisi" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
    <b:bGrid ID="grdSinavKonuDagilimi" runat="server" AutoGenerateColumns="false"
        OnNeedDataSource="grdSinavKonuDagilimi_NeedDataSource" OnItemDataBound="grdSinavKonuDagilimi_ItemDataBound">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
                <rad:GridBoundColumn UniqueName="DugumAciklama" DataField="DugumAciklama" />
                <rad:GridBoundColumn UniqueName="KonudakiSoruSayisi" DataField="KonudakiSoruSayisi" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
</div>
