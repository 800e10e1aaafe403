<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_KisiselSinav" %>
<b:bLabel ID="BLabel1" runat="server" Text="KisiselSinav_SinavTuru" />
<b:bDropDownList ID="sinavTuruDDL" runat="server" AutoPostBack="true" OnSelectedIndexChanged="sinavTuruDDL_SelectedIndexChanged" />
<b:bGrid ID="BGrid1" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="BGrid1_NeedDataSource" OnSelectedIndexChanged="BGrid1_SelectedIndexChanged">
    <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SinavOgrenciID" DataField="SinavOgrenciID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavID" DataField="SinavID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavKodu" DataField="SinavKodu" HeaderText="KisiselSinav_SinavKodu" />
            <rad:GridBoundColumn UniqueName="SinavAciklamasi" DataField="SinavAciklamasi" HeaderText="KisiselSinav_SinavAciklamasi" />
            <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" HeaderText="KisiselSinav_SinavTarihi" DataFormatString="{0:d}" />
            <rad:GridBoundColumn UniqueName="SinavTurAdi" DataField="SinavTurAdi" HeaderText="KisiselSinav_SinavTuru" />
            <rad:GridBoundColumn UniqueName="DogruSayisi" DataField="DogruSayisi" HeaderText="KisiselSinav_Dogru" />
            <rad:GridBoundColumn UniqueName="YanlisSayisi" DataField="YanlisSayisi" HeaderText="KisiselSinav_Yanlis" />
            <rad:GridBoundColumn UniqueName="Net" DataField="Net" HeaderText="KisiselSinav_Net" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bLabel ID="aciklamaLbl" runat="server" Text="KisiselSinav_Aciklama" />
