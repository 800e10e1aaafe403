<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_OgretmenBasari" %>
<b:bGrid ID="grdDersOgtBasariAll" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="DersOgretmen"
    OnNeedDataSource="grdDersOgtBasariAll_NeedDataSource" OnItemDataBound="grdDersOgtBasariAll_ItemDataBound"
    OnSelectedIndexChanged="grdDersOgtBasariAll_SelectedIndexChanged">
    <ClientSettings EnablePostBackOnRowClick="true"><Selecting AllowRowSelect="true" /></ClientSettings>
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Seviye" DataField="Seviye" Display="false" />
            <rad:GridBoundColumn UniqueName="Sinif" DataField="Sinif" HeaderText="OgretmenBasari_Sinif" />
            <rad:GridBoundColumn UniqueName="Ders" DataField="Ders" Display="false" />
            <rad:GridBoundColumn UniqueName="DersAdi" HeaderText="OgretmenBasari_Ders" />
            <rad:GridBoundColumn UniqueName="DersOgretmen" DataField="DersOgretmen" HeaderText="OgretmenBasari_DersOgretmen" />
            <rad:GridBoundColumn UniqueName="Kiz" DataField="Kiz" Display="false" />
            <rad:GridBoundColumn UniqueName="Erkek" DataField="Erkek" Display="false" />
            <rad:GridBoundColumn UniqueName="BasKiz" DataField="BasKiz" Display="false" />
            <rad:GridBoundColumn UniqueName="BasErkek" DataField="BasErkek" Display="false" />
            <rad:GridBoundColumn UniqueName="OrtBasari" HeaderText="OgretmenBasari_OrtBasari" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bGrid ID="grdOgretmenler" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="grdOgretmenler_NeedDataSource" OnItemDataBound="grdOgretmenler_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sinif" DataField="Sinif" HeaderText="OgretmenBasari_Sinif" />
            <rad:GridBoundColumn UniqueName="Ders" DataField="Ders" Display="false" />
            <rad:GridBoundColumn UniqueName="DersAdi" HeaderText="OgretmenBasari_Ders" />
            <rad:GridBoundColumn UniqueName="Kiz" DataField="Kiz" HeaderText="OgretmenBasari_Kiz" />
            <rad:GridBoundColumn UniqueName="Erkek" DataField="Erkek" HeaderText="OgretmenBasari_Erkek" />
            <rad:GridBoundColumn UniqueName="BasKiz" DataField="BasKiz" HeaderText="OgretmenBasari_BasKiz" />
            <rad:GridBoundColumn UniqueName="BasErkek" DataField="BasErkek" HeaderText="OgretmenBasari_BasErkek" />
            <rad:GridBoundColumn UniqueName="BasariOran" HeaderText="OgretmenBasari_BasariOran" />
        </Columns>
    </MasterTableView>
</b:bGrid>
