<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.Selectors.GenelOgrenciSelector" %>
<table>
    <tr>
        <td><b:bDropDownList ID="ddlKurumlar" runat="server" /></td>
        <td><b:bDropDownList ID="ddlAramaKriteri" runat="server" /></td>
        <td><b:bTextBox ID="txtArananDeger" runat="server" /></td>
        <td><b:bButton ID="btnAra" runat="server" Text="GenelOgrenciSelector_Ara" CausesValidation="false" OnClick="btnAra_Click" /></td>
    </tr>
</table>
<b:bLabel ID="lblMesaj" runat="server" />
<b:bGrid ID="grdOgrenciler" runat="server" OnSelectedIndexChanged="grdOgrenciler_SelectedIndexChanged">
    <ClientSettings EnablePostBackOnRowClick="true" />
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OgrenciID" DataField="OgrenciID" Display="false" />
            <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="GenelOgrenciSelector_OgrenciNumarasi" />
            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="GenelOgrenciSelector_Adi" />
            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="GenelOgrenciSelector_Soyadi" />
            <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="GenelOgrenciSelector_SinifKodu" />
        </Columns>
    </MasterTableView>
</b:bGrid>
