<%@ Control Language="C#" AutoEventWireup="true" Inherits="Sinavlarim" %>
<b:bTabStript ID="RadTabStrip1" runat="server" AutoPostBack="true" OnTabClick="RadTabStript_Click">
    <Tabs>
        <rad:Tab Text="Sinavlarim_OgrenciSinavlari" Value="1" />
        <rad:Tab Text="Sinavlarim_DigerSinavlar" Value="2" />
    </Tabs>
</b:bTabStript>
<table>
    <tr>
        <td><b:bLabel ID="bLabelKelimeArama" runat="server" Text="Sinavlarim_KelimeArama" /></td>
        <td><b:bTextBox ID="txtAranacakKelime" runat="server" /></td>
        <td><b:bDropDownList ID="bDropDownList_SinavTamamlandi" runat="server" /></td>
    </tr>
    <tr>
        <td><b:bLabel ID="bLabel1" runat="server" Text="Sinavlarim_DersKonu" /></td>
        <td><b:bDropDownList ID="bDropDownList_Ders" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_Ders_SelectedIndexChanged" /></td>
        <td><b:bDropDownList ID="bDropDownList_Konu" runat="server" /></td>
        <td><b:bButton ID="btnAra" runat="server" Text="Sinavlarim_Ara" CausesValidation="false" OnClick="btnAra_Click" /></td>
    </tr>
</table>
<b:bGrid ID="grdSinavlar" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
    OnNeedDataSource="grdSinavlar_NeedDataSource" OnItemDataBound="grdSinavlar_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SinavID" DataField="SinavID" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavKodu" DataField="SinavKodu" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavAciklamasi" DataField="SinavAciklamasi" Display="false" />
            <rad:GridBoundColumn UniqueName="SinavAdi" DataField="SinavAciklamasi" />
            <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" />
            <rad:GridBoundColumn UniqueName="SinavBitisTarihi" DataField="SinavBitisTarihi" />
            <rad:GridBoundColumn UniqueName="SinavTurAdi" DataField="SinavTurAdi" />
            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" Display="false" />
            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" Display="false" />
            <rad:GridBoundColumn UniqueName="AdiSoyadi" DataField="Adi" />
            <rad:GridBoundColumn UniqueName="isCevaplamis" DataField="isCevaplamis" Display="false" />
            <rad:GridBoundColumn UniqueName="isOgrenciSinavSoruVisible" DataField="isOgrenciSinavSoruVisible" Display="false" />
            <rad:GridBoundColumn UniqueName="isDegerlendirildi" DataField="isDegerlendirildi" Display="false" />
            <rad:GridTemplateColumn UniqueName="SinavDetay">
                <ItemTemplate><b:bHyperLink ID="btnSinavDetay" runat="server" Text="Sinavlarim_Detay" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridTemplateColumn UniqueName="SinavIncele">
                <ItemTemplate><b:bHyperLink ID="btnSinav" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
