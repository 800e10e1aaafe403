<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_Reports_Sinav_GorevlilerListesiRpt" %>
<%@ Register TagPrefix="uc" TagName="SinavBilgisiViewer" Src="~/DesktopModules/Sinav/SinavBilgisiViewer.ascx" %>
<%-- The active exam's proctors in the institution's places; the ticked ones are printed as a list
     or as ID cards. --%>
<uc:SinavBilgisiViewer ID="SinavBilgisiViewer" runat="server" />
<b:bGrid ID="grdSinavSorumlulari" runat="server" AutoGenerateColumns="false" OnNeedDataSource="grdSinavSorumlulari_NeedDataSource"
    OnItemDataBound="grdSinavSorumlulari_ItemDataBound" OnItemCommand="grdSinavSorumlulari_ItemCommand">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="Sira" />
            <rad:GridTemplateColumn UniqueName="checkbox">
                <HeaderTemplate>
                    <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="GorevlilerListesiRpt_SelectAll" CausesValidation="false" />
                    <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="GorevlilerListesiRpt_DeselectAll" CausesValidation="false" />
                </HeaderTemplate>
                <ItemTemplate><b:bCheckBox ID="chkSec" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn UniqueName="TCKimlikNo" DataField="TCKimlikNo" />
            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" />
            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" />
            <rad:GridBoundColumn UniqueName="CalistigiOlduguKurum" DataField="KisiKurumAdi" />
            <rad:GridBoundColumn UniqueName="GorevliOlduguKurum" DataField="GorevliOlunanKurumAdi" />
            <rad:GridBoundColumn UniqueName="MekanAciklama" DataField="MekanAciklama" />
            <rad:GridBoundColumn UniqueName="SinavSorumluID" DataField="SinavSorumluID" Visible="false" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="actionBar" runat="server" OnActionBarClick="actionBar_Click" />
