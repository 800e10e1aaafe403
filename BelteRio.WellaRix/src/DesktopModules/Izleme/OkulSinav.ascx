<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_OkulSinav" %>
<b:bLabel ID="BLabel1" runat="server" Text="OkulSinav_SinavTuru" />
<b:bDropDownList ID="sinavTuruDDL" runat="server" AutoPostBack="true" OnSelectedIndexChanged="sinavTuruDDL_SelectedIndexChanged" />
<b:bGrid ID="BGrid1" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="BGrid1_NeedDataSource" OnSelectedIndexChanged="BGrid1_SelectedIndexChanged">
    <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SinavID" DataField="SinavID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavKodu" DataField="SinavKodu" HeaderText="OkulSinav_SinavKodu" />
            <rad:GridBoundColumn UniqueName="SinavAciklamasi" DataField="SinavAciklamasi" HeaderText="OkulSinav_SinavAciklamasi" />
            <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" HeaderText="OkulSinav_SinavTarihi" DataFormatString="{0:d}" />
            <rad:GridBoundColumn UniqueName="SinavTurAdi" DataField="SinavTurAdi" HeaderText="OkulSinav_SinavTuru" />
            <rad:GridBoundColumn UniqueName="OgrenciSayisi" DataField="OgrenciSayisi" HeaderText="OkulSinav_OgrenciSayisi" />
            <rad:GridBoundColumn UniqueName="NetOrtalamasi" DataField="NetOrtalamasi" HeaderText="OkulSinav_NetOrtalamasi" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bLabel ID="aciklamaLbl" runat="server" Text="OkulSinav_Aciklama" />
