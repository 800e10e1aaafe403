<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.OgrenciAlanYonlendirme" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<b:bLegendLabel ID="bLegendLabel1" runat="server" Text="OgrenciAlanYonlendirme_Alanlar" />
<b:bGrid ID="grdOgrenciAlanYonlendirme" runat="server" OnNeedDataSource="grdOgrenciAlanYonlendirmeNeedDataSource" OnItemDataBound="grdOgrenciAlanYonlendirmeItemDataBound">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="AlanAdi" DataField="AlanAdi" HeaderText="OgrenciAlanYonlendirme_AlanAdi" />
            <rad:GridBoundColumn UniqueName="AlanOrtalamasi" DataField="AlanOrtalamasi" HeaderText="OgrenciAlanYonlendirme_AlanOrtalamasi" />
            <rad:GridBoundColumn UniqueName="OgrenciAlanOrtalamasi" DataField="OgrenciAlanOrtalamasi" HeaderText="OgrenciAlanYonlendirme_OgrenciAlanOrtalamasi" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="abOgrenciAlanYonlendirme" runat="server" OnActionBarClick="abOgrenciAlanYonlendirmeActionBarClick">
    <b:bActionButton ID="btnBack" Type="Back" />
</b:bActionBar>
