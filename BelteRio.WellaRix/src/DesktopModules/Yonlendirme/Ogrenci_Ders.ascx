<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.Ogrenci_Ders" %>
<b:bPanel ID="bpanel" runat="server" Text="OgrenciDers_DersAdi">
    <b:bLabel ID="bLabel" runat="server" Text="OgrenciDers_BasariDerecesi" AssociatedControlID="bDropDownList" />
    <b:bDropDownList ID="bDropDownList" runat="server" />
    <b:bDropDownList ID="bDropDownListSinav" runat="server" />
    <b:bGrid ID="bGrid" runat="server" OnNeedDataSource="bGrid_NeedDataSource" OnSelectedIndexChanged="bGrid_SelectedIndexChanged">
        <ClientSettings EnablePostBackOnRowClick="true" />
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="OgrenciDers_DersAdi" />
                <rad:GridBoundColumn UniqueName="Basari" DataField="Basari" HeaderText="OgrenciDers_Basari" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
