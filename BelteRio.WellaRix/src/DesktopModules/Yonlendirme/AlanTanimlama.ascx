<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.AlanTanimlama" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="AlanTanimlama_Alanlar" />
<b:bGrid ID="grdAlanlar" runat="server" OnNeedDataSource="grdAlanlarNeedDataSource" OnSelectedIndexChanged="grdAlanlarSelectedIndexChanged">
    <ClientSettings EnablePostBackOnRowClick="true" />
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="AlanID" DataField="AlanID" Display="false" />
            <rad:GridBoundColumn UniqueName="AlanAdi" DataField="AlanAdi" HeaderText="AlanTanimlama_AlanAdi" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bLegendLabel ID="bLegendLabel2" runat="server" Text="AlanTanimlama_AlanDersleri" />
<b:bGrid ID="grdAlanDersleri" runat="server" OnNeedDataSource="grdAlanDersleriNeedDataSource">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="AlanTanimlama_DersAdi" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="abAlanTanimlama" runat="server" OnActionBarClick="abAlanTanimlamaActionBarClick">
    <b:bActionButton ID="btnAdd" Type="Add" />
    <b:bActionButton ID="btnSave" Type="Save" />
    <b:bActionButton ID="btnDelete" Type="Delete" />
    <b:bActionButton ID="btnCancel" Type="Cancel" />
    <b:bActionButton ID="btnClose" Type="Close" />
</b:bActionBar>
