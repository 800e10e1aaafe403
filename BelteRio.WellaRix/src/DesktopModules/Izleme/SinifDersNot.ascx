<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Izleme_SinifDersNot" %>
<b:bLabel ID="lblSiniflar" runat="server" Text="SinifDersNot_Sinif" />
<b:bDropDownList ID="bDDLSiniflar" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDDLSiniflar_SelectedIndexChanged" />
<b:bGrid ID="grdOgrenciler" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdOgrenciler_NeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OgrNo" DataField="OgrNo" HeaderText="SinifDersNot_OgrNo" />
            <rad:GridBoundColumn UniqueName="AdSoyad" DataField="AdSoyad" HeaderText="SinifDersNot_AdSoyad" />
            <rad:GridBoundColumn UniqueName="Yazili1" DataField="Yazili1" HeaderText="1" />
            <rad:GridBoundColumn UniqueName="Yazili2" DataField="Yazili2" HeaderText="2" />
            <rad:GridBoundColumn UniqueName="Yazili3" DataField="Yazili3" HeaderText="3" />
            <rad:GridBoundColumn UniqueName="Yazili4" DataField="Yazili4" HeaderText="4" />
            <rad:GridBoundColumn UniqueName="Yazili5" DataField="Yazili5" HeaderText="5" />
            <rad:GridBoundColumn UniqueName="Yazili6" DataField="Yazili6" HeaderText="6" />
            <rad:GridBoundColumn UniqueName="Sozlu1" DataField="Sozlu1" HeaderText="1" />
            <rad:GridBoundColumn UniqueName="Sozlu2" DataField="Sozlu2" HeaderText="2" />
            <rad:GridBoundColumn UniqueName="Sozlu3" DataField="Sozlu3" HeaderText="3" />
            <rad:GridBoundColumn UniqueName="Sozlu4" DataField="Sozlu4" HeaderText="4" />
            <rad:GridBoundColumn UniqueName="Sozlu5" DataField="Sozlu5" HeaderText="5" />
            <rad:GridBoundColumn UniqueName="Sozlu6" DataField="Sozlu6" HeaderText="6" />
            <rad:GridBoundColumn UniqueName="Odev" DataField="Odev" HeaderText="SinifDersNot_Odev" />
            <rad:GridBoundColumn UniqueName="Kanaat" DataField="Kanaat" HeaderText="SinifDersNot_Kanaat" />
            <rad:GridBoundColumn UniqueName="DonemNot" DataField="DonemNot" HeaderText="SinifDersNot_DonemNot" />
        </Columns>
    </MasterTableView>
</b:bGrid>
