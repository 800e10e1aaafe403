<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_DersBasari" %>
<b:bLabel ID="lblSeviye" runat="server" Text="DersBasari_Seviye" />
<b:bDropDownList ID="bDDLSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDDLSeviye_SelectedIndexChanged" />
<b:bLabel ID="lblDers" runat="server" Text="DersBasari_Ders" />
<b:bDropDownList ID="bDDLDersler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDDLDersler_SelectedIndexChanged" />
<b:bGrid ID="grdDersBasari" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="grdDersBasari_NeedDataSource" OnItemDataBound="grdDersBasari_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sinif" DataField="Sinif" HeaderText="DersBasari_Sinif" />
            <rad:GridBoundColumn UniqueName="DersOgretmen" DataField="DersOgretmen" HeaderText="DersBasari_DersOgretmen" />
            <rad:GridBoundColumn UniqueName="Kiz" DataField="Kiz" HeaderText="DersBasari_Kiz" />
            <rad:GridBoundColumn UniqueName="Erkek" DataField="Erkek" HeaderText="DersBasari_Erkek" />
            <rad:GridBoundColumn UniqueName="Toplam" HeaderText="DersBasari_Toplam" />
            <rad:GridBoundColumn UniqueName="BasKiz" DataField="BasKiz" HeaderText="DersBasari_BasKiz" />
            <rad:GridBoundColumn UniqueName="BasErkek" DataField="BasErkek" HeaderText="DersBasari_BasErkek" />
            <rad:GridBoundColumn UniqueName="KizBasari" HeaderText="DersBasari_KizBasari" />
            <rad:GridBoundColumn UniqueName="ErkekBasari" HeaderText="DersBasari_ErkekBasari" />
            <rad:GridBoundColumn UniqueName="OrtBasari" HeaderText="DersBasari_OrtBasari" />
        </Columns>
    </MasterTableView>
</b:bGrid>
