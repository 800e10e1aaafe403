<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.Il_Ders" %>
<b:bPanel ID="bpanel" runat="server" Text="IlDers_Basari">
    <b:bLabel ID="lblSeviyeler" runat="server" Text="IlDers_Seviye" AssociatedControlID="ddlSeviye" />
    <b:bDropDownList ID="ddlSeviye" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSeviye_SelectedIndexChanged" />
    <b:bGrid ID="bGrid" runat="server" OnNeedDataSource="bGrid_NeedDataSource" OnDetailTableDataBind="bGrid_DetailTableDataBind" OnSelectedIndexChanged="bGrid_SelectedIndexChanged">
        <ClientSettings EnablePostBackOnRowClick="true" />
        <MasterTableView>
            <Columns>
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
