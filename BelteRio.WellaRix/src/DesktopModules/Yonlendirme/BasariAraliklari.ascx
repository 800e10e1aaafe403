<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.BasariAraliklari" %>
<b:bGrid ID="grdBasariAraliklari" runat="server" OnNeedDataSource="grdBasariAraliklariNeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Baslangic" DataField="Baslangic" HeaderText="BasariAraliklari_Baslangic" />
            <rad:GridBoundColumn UniqueName="Bitis" DataField="Bitis" HeaderText="BasariAraliklari_Bitis" />
            <rad:GridBoundColumn UniqueName="Aciklama" DataField="Aciklama" HeaderText="BasariAraliklari_Aciklama" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="abBasariAraliklari" runat="server" OnActionBarClick="abBasariAraliklariActionBarClick">
    <b:bActionButton ID="btnSave" Type="Save" />
    <b:bActionButton ID="btnDelete" Type="Delete" />
    <b:bActionButton ID="btnBack" Type="Back" />
</b:bActionBar>
