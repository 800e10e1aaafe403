<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Ogretmen.OgretmenSinavlari" %>
<b:bGrid ID="bGrid_OgretmenSinavlari" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10"
    OnNeedDataSource="bGrid_OgretmenSinavlari_NeedDataSource" OnItemDataBound="bGrid_OgretmenSinavlari_ItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="SinavID" DataField="SinavID" Display="false" />
            <rad:GridBoundColumn UniqueName="isDegerlendirildi" DataField="isDegerlendirildi" Display="false" />
            <rad:GridTemplateColumn UniqueName="SinavDurumu">
                <ItemTemplate><asp:Image ID="imgSinavDurum" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn UniqueName="SinavAdi" DataField="SinavAciklamasi" />
            <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" />
            <rad:GridBoundColumn UniqueName="SinavBitisTarihi" DataField="SinavBitisTarihi" />
            <rad:GridBoundColumn UniqueName="SinavTurAdi" DataField="SinavTurAdi" />
            <rad:GridTemplateColumn UniqueName="SinavIncele">
                <ItemTemplate><b:bLinkButton ID="btnSinav" runat="server" CausesValidation="false" /></ItemTemplate>
            </rad:GridTemplateColumn>
        </Columns>
    </MasterTableView>
</b:bGrid>
<asp:Image ID="imgTamamlandi" runat="server" /> <b:bLabel ID="lblTamamlandi" runat="server" Text="Sinavlarim_Tamamlandi" />
<asp:Image ID="imgBeklemede" runat="server" /> <b:bLabel ID="lblBeklemede" runat="server" Text="Sinavlarim_Beklemede" />
<asp:Image ID="imgEtkin" runat="server" /> <b:bLabel ID="lblEtkin" runat="server" Text="Sinavlarim_Etkin" />
