<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.Il_Ders_Ilce_Okullar_Siniflar" %>
<b:bLinkButton ID="btnGeri" runat="server" Text="IlDers_Geri" CausesValidation="false" OnClick="btnGeri_Click" />
<b:bCheckBoxList ID="chkDersler" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="chkDersler_SelectedIndexChanged" />
<b:bCheckBoxList ID="chkSeviyeler" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="chkSeviyeler_SelectedIndexChanged" />
<b:bPanel ID="bpanel" runat="server" Text="IlDers_SinifBasari">
    <b:bGrid ID="bGrid" runat="server" OnNeedDataSource="bGrid_NeedDataSource" OnDetailTableDataBind="bGrid_DetailTableDataBind" OnSelectedIndexChanged="bGrid_SelectedIndexChanged">
        <ClientSettings EnablePostBackOnRowClick="true" />
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" HeaderText="IlDers_OkulAdi" />
                <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="IlDers_SinifKodu" />
                <rad:GridBoundColumn UniqueName="Seviye" DataField="Seviye" HeaderText="IlDers_Seviye" />
                <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="IlDers_DersAdi" />
                <rad:GridBoundColumn UniqueName="Basari" DataField="Basari" HeaderText="IlDers_Basari" />
            </Columns>
            <DetailTables>
                <rad:GridTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="KonuAdi" DataField="KonuAdi" HeaderText="IlDers_Konu" />
                        <rad:GridBoundColumn UniqueName="Basari" DataField="Basari" HeaderText="IlDers_Basari" />
                    </Columns>
                </rad:GridTableView>
            </DetailTables>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
<b:bPanel ID="bpanelKazanim" runat="server" Text="IlDers_KazanimBasari">
    <b:bGrid ID="bGridKazanim" runat="server" OnNeedDataSource="bGridKazanim_NeedDataSource" OnDetailTableDataBind="bGridKazanim_DetailTableDataBind">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" HeaderText="IlDers_OkulAdi" />
                <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="IlDers_SinifKodu" />
                <rad:GridBoundColumn UniqueName="Seviye" DataField="Seviye" HeaderText="IlDers_Seviye" />
                <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="IlDers_DersAdi" />
            </Columns>
            <DetailTables>
                <rad:GridTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="KazanimAdi" DataField="KazanimAdi" HeaderText="IlDers_Kazanim" />
                        <rad:GridBoundColumn UniqueName="Basari" DataField="Basari" HeaderText="IlDers_Basari" />
                    </Columns>
                </rad:GridTableView>
            </DetailTables>
        </MasterTableView>
    </b:bGrid>
</b:bPanel>
