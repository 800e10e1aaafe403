<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_KisiselDersNot" %>
<b:bGrid ID="grdOgrenciler" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdOgrenciler_NeedDataSource" OnItemDataBound="grdOgrenciler_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="KisiselDersNot_Ders" />
            <rad:GridBoundColumn UniqueName="Sinav1" DataField="Sinav1" HeaderText="1" />
            <rad:GridBoundColumn UniqueName="Sinav2" DataField="Sinav2" HeaderText="2" />
            <rad:GridBoundColumn UniqueName="Sinav3" DataField="Sinav3" HeaderText="3" />
            <rad:GridBoundColumn UniqueName="Sinav4" DataField="Sinav4" HeaderText="4" />
            <rad:GridBoundColumn UniqueName="Proje1" DataField="Proje1" HeaderText="1" />
            <rad:GridBoundColumn UniqueName="Proje2" DataField="Proje2" HeaderText="2" />
            <rad:GridBoundColumn UniqueName="PrjOrt" HeaderText="KisiselDersNot_Ortalama" />
            <rad:GridBoundColumn UniqueName="Etkinlik1" DataField="Etkinlik1" HeaderText="KisiselDersNot_Etkinlik1" />
            <rad:GridBoundColumn UniqueName="Etkinlik2" DataField="Etkinlik2" HeaderText="KisiselDersNot_Etkinlik2" />
            <rad:GridBoundColumn UniqueName="Etkinlik3" DataField="Etkinlik3" HeaderText="KisiselDersNot_Etkinlik3" />
            <rad:GridBoundColumn UniqueName="EtkOrt" HeaderText="KisiselDersNot_EtkinlikOrtalama" />
            <rad:GridBoundColumn UniqueName="Perf1" DataField="Perf1" HeaderText="KisiselDersNot_Performans1" />
            <rad:GridBoundColumn UniqueName="Perf2" DataField="Perf2" HeaderText="KisiselDersNot_Performans2" />
            <rad:GridBoundColumn UniqueName="Perf3" DataField="Perf3" HeaderText="KisiselDersNot_Performans3" />
            <rad:GridBoundColumn UniqueName="Perf4" DataField="Perf4" HeaderText="KisiselDersNot_Performans4" />
            <rad:GridBoundColumn UniqueName="Perf5" DataField="Perf5" HeaderText="KisiselDersNot_Performans5" />
            <rad:GridBoundColumn UniqueName="PerfOrt" HeaderText="KisiselDersNot_PerformansOrtalama" />
            <rad:GridBoundColumn UniqueName="PBYCOrt" HeaderText="KisiselDersNot_Ortalama" />
            <rad:GridBoundColumn UniqueName="Not" DataField="Not" HeaderText="KisiselDersNot_Not" />
            <rad:GridBoundColumn UniqueName="Puan" HeaderText="KisiselDersNot_Puan" />
            <rad:GridCheckBoxColumn UniqueName="Muaf" DataField="Muaf" HeaderText="KisiselDersNot_Muaf" />
        </Columns>
    </MasterTableView>
</b:bGrid>
