<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Izleme.ScreenParts.PerformansTablosu" %>
<b:bPanel ID="degerlendirmePnl" runat="server" Text="KisiselSinavDetay_HeaderPerformansTablosu">
    <b:bLabel ID="aciklamaLbl" runat="server" />
    <b:bGrid ID="BGrid1" runat="server" AutoGenerateColumns="false" OnNeedDataSource="BGrid1_NeedDataSource" OnPreRender="BGrid1_PreRender">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="Test" DataField="Test" HeaderText="KisiselSinavDetay_Test" />
                <rad:GridBoundColumn UniqueName="SoruSayisi" DataField="SoruSayisi" HeaderText="KisiselSinavDetay_SoruSayisi" />
                <rad:GridBoundColumn UniqueName="Dogru" DataField="Dogru" HeaderText="KisiselSinavDetay_Dogru" />
                <rad:GridBoundColumn UniqueName="Yanlis" DataField="Yanlis" HeaderText="KisiselSinavDetay_Yanlis" />
                <rad:GridBoundColumn UniqueName="Net" DataField="Net" HeaderText="KisiselSinavDetay_Net" />
                <rad:GridBoundColumn UniqueName="Puan" DataField="Puan" HeaderText="KisiselSinavDetay_Puan" />
                <rad:GridBoundColumn UniqueName="SinifSira" DataField="SinifSira" HeaderText="KisiselSinavDetay_Sinif" />
                <rad:GridBoundColumn UniqueName="OkulSira" DataField="OkulSira" HeaderText="KisiselSinavDetay_Okul" />
                <rad:GridBoundColumn UniqueName="IlceSira" DataField="IlceSira" HeaderText="KisiselSinavDetay_Ilce" />
                <rad:GridBoundColumn UniqueName="IlSira" DataField="IlSira" HeaderText="KisiselSinavDetay_Il" />
                <rad:GridBoundColumn UniqueName="EgtBolgeSira" DataField="EgtBolgeSira" HeaderText="KisiselSinavDetay_EgitimBolgesi" />
                <rad:GridBoundColumn UniqueName="GenelSira" DataField="GenelSira" HeaderText="KisiselSinavDetay_Genel" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
