<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Aktarim.YeniYilSoruAktarimIslemleri" %>
<b:bCheckBox ID="chkOgretmenSbSorulari" runat="server" Checked="true" Enabled="false" />
<b:bCheckBox ID="chkOgretmenOkulSbSorulari" runat="server" Checked="true" Enabled="false" />
<b:bGrid ID="grdOgretmenler" runat="server" AutoGenerateColumns="false"
    OnNeedDataSource="grdOgretmenler_NeedDataSource" OnItemDataBound="grdOgretmenler_ItemDataBound" OnItemCommand="grdOgretmenler_ItemCommand">
    <MasterTableView DataKeyNames="OkulOgretmenID">
        <Columns>
            <rad:GridBoundColumn UniqueName="SiraNo" HeaderText="#" />
            <rad:GridTemplateColumn UniqueName="checkbox">
                <HeaderTemplate>
                    <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="DosyadanOgrenciAktarim_SelectAll" CausesValidation="false" />
                    <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="DosyadanOgrenciAktarim_DeselectAll" CausesValidation="false" />
                </HeaderTemplate>
                <ItemTemplate><b:bCheckBox ID="chkOgretmen" runat="server" /></ItemTemplate>
            </rad:GridTemplateColumn>
            <rad:GridBoundColumn UniqueName="OkulOgretmenID" DataField="OkulOgretmenID" Display="false" />
            <rad:GridBoundColumn UniqueName="TCKimlikNo" DataField="TCKimlikNo" HeaderText="KullaniciBilgisi_TCKimlikNo" />
            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="KullaniciBilgisi_Adi" />
            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="KullaniciBilgisi_Soyadi" />
            <rad:GridBoundColumn UniqueName="CinsiyetID" DataField="CinsiyetID" HeaderText="KullaniciBilgisi_Cinsiyet" />
        </Columns>
    </MasterTableView>
</b:bGrid>
<b:bActionBar ID="abSoruAktarimIslemleri" runat="server" OnActionBarClick="abSoruAktarimIslemleri_ActionBarClick">
    <b:bActionButton ID="btnAktar" Type="Clone_Soru" />
    <b:bActionButton ID="btnAnasayfa" Type="Anasayfa" CausesValidation="false" />
</b:bActionBar>
