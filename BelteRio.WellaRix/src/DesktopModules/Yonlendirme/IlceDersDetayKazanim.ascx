<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.Ogrenci_Ders_DetayKazanim" %>
<b:bPanel ID="bpanel" runat="server" Text="OgrenciDers_KazanimAdi">
    <b:bLabel ID="bLabel" runat="server" Text="OgrenciDers_BasariDerecesi" AssociatedControlID="bDropDownList" />
    <b:bDropDownList ID="bDropDownList" runat="server" />
    <b:bDropDownList ID="bDropDownListSinav" runat="server" />
    <b:bGrid ID="bGrid" runat="server" OnNeedDataSource="bGrid_NeedDataSource">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="KazanimAdi" DataField="KazanimAdi" HeaderText="OgrenciDers_KazanimAdi" />
                <rad:GridBoundColumn UniqueName="Basari" DataField="Basari" HeaderText="OgrenciDers_Basari" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
