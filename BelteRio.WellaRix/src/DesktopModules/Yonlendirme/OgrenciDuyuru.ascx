<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.OgrenciDuyuru" %>
<b:bPanel ID="bpanel" runat="server" Text="OgrenciDuyuru_Duyurular">
    <b:bLabel ID="bLabel" runat="server" Text="OgrenciDuyuru_Baslik" />
    <b:bGrid ID="bGrid" runat="server" OnNeedDataSource="bGrid_NeedDataSource">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="Tarih" DataField="Tarih" HeaderText="OgrenciDuyuru_Tarih" />
                <rad:GridBoundColumn UniqueName="Baslik" DataField="Baslik" HeaderText="OgrenciDuyuru_Baslik" />
                <rad:GridBoundColumn UniqueName="Aciklama" DataField="Aciklama" HeaderText="OgrenciDuyuru_Aciklama" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
