<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_SinifBasari" %>
<b:bLabel ID="lblSeviyeler" runat="server" Text="SinifBasari_Seviye" />
<b:bDropDownList ID="bDDLSeviyeler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDDLSeviyeler_SelectedIndexChanged" />
<b:bGrid ID="grdSinifBasari" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdSinifBasari_NeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sinif" DataField="Sinif" HeaderText="SinifBasari_Sinif" />
            <rad:GridBoundColumn UniqueName="SnfOgretmen" DataField="SnfOgretmen" HeaderText="SinifBasari_SnfOgretmen" />
            <rad:GridBoundColumn UniqueName="TopKiz" DataField="TopKiz" HeaderText="SinifBasari_TopKiz" />
            <rad:GridBoundColumn UniqueName="TopErkek" DataField="TopErkek" HeaderText="SinifBasari_TopErkek" />
            <rad:GridBoundColumn UniqueName="BasKiz" DataField="BasKiz" HeaderText="SinifBasari_BasKiz" />
            <rad:GridBoundColumn UniqueName="BasErkek" DataField="BasErkek" HeaderText="SinifBasari_BasErkek" />
        </Columns>
    </MasterTableView>
</b:bGrid>
