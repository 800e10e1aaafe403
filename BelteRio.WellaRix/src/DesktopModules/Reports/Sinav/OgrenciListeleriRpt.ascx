<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_Sinav_OgrenciListeleriRpt" %>
<%-- The school's students of the active exam with their rooms; the chosen ones are printed as a
     list or as exam entry cards. --%>
<b:bGrid ID="grdOgrenciler" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true" SelectedIDUniqueName="SinavOgrenciID"
    OnNeedDataSource="grdOgrenciler_NeedDataSource" OnItemDataBound="grdOgrenciler_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sira" />
            <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" />
            <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" />
            <rad:GridBoundColumn UniqueName="TCKimlikNo" DataField="TCKimlikNo" />
            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" />
            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" />
            <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" />
            <rad:GridBoundColumn UniqueName="SinavOgrenciID" DataField="SinavOgrenciID" Visible="false" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
