<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Aktarim.YeniOgretimProgramlari" %>
<rad:RadAjaxManager ID="ram" runat="server" OnAjaxRequest="ramAjaxRequest" />
<b:bLoadingPanel ID="lpOgrtPrgs" runat="server" />
<asp:MultiView ID="mvOgrtPrgs" runat="server">
    <asp:View ID="viewOgrPrg" runat="server">
        <b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
        <asp:Panel ID="pnlDersHavuzu" runat="server">
            <b:bGrid ID="grdDersHavuzu" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="grdDersHavuzuNeedDataSource" OnItemDataBound="grdDersHavuzuItemDataBound" OnItemCommand="grdDersHavuzuItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="Sira" HeaderText="#" />
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate>
                                <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="OgretimProgramiGuncelleme_SelectAll" CausesValidation="false" />
                                <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="OgretimProgramiGuncelleme_DeselectAll" CausesValidation="false" />
                            </HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkSec" runat="server" AutoPostBack="true" OnCheckedChanged="ChkCheckedChanged" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="DersHavuzuBilgisi_DersAdi" />
                        <rad:GridBoundColumn UniqueName="SeviyeID" DataField="SeviyeID" HeaderText="DersHavuzuBilgisi_Seviye" />
                        <rad:GridBoundColumn UniqueName="HaftalikDersSaati" DataField="HaftalikDersSaati" HeaderText="DersHavuzuBilgisi_HDS" />
                        <rad:GridBoundColumn UniqueName="OgretimProgramiID" DataField="OgretimProgramiID" Display="false" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
        </asp:Panel>
    </asp:View>
    <asp:View ID="viewSeciliOgrPrg" runat="server">
        <asp:Panel ID="pnlSeciliOgrPrg" runat="server">
            <b:bGrid ID="grdSeciliOgrPrg" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="grdSeciliOgrPrgNeedDataSource" OnItemDataBound="grdSeciliOgrPrgItemDataBound" OnItemCommand="grdSeciliOgrPrgItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="Sira" HeaderText="#" />
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate>
                                <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="OgretimProgramiGuncelleme_SelectAll" CausesValidation="false" />
                                <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="OgretimProgramiGuncelleme_DeselectAll" CausesValidation="false" />
                            </HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkSecim" runat="server" AutoPostBack="true" OnCheckedChanged="ChkCheckedChanged" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="DersHavuzuBilgisi_DersAdi" />
                        <rad:GridBoundColumn UniqueName="SeviyeID" DataField="SeviyeId" HeaderText="DersHavuzuBilgisi_Seviye" />
                        <rad:GridBoundColumn UniqueName="HaftalikDersSaati" DataField="HaftalikDersSaati" HeaderText="DersHavuzuBilgisi_HDS" />
                        <rad:GridBoundColumn UniqueName="OgretimProgramiID" DataField="OgretimProgramiId" Display="false" />
                        <rad:GridTemplateColumn UniqueName="GuncellemeBilgisi" HeaderText="OgretimProgramiGuncelleme_GuncellemeBilgisi">
                            <ItemTemplate><b:bLabel ID="lblGuncellemeSonuc" runat="server" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
        </asp:Panel>
    </asp:View>
</asp:MultiView>
<b:bButton ID="btnGeri" runat="server" Text="OgretimProgramiGuncelleme_Geri" CausesValidation="false" OnClick="btnGeriClick" />
<b:bButton ID="btnSorgula" runat="server" Text="OgretimProgramiGuncelleme_Sorgula" CausesValidation="false" OnClick="btnSorgulaClick" />
<b:bButton ID="btnGuncelle" runat="server" Text="OgretimProgramiGuncelleme_Guncelle" CausesValidation="false" />
<b:bButton ID="btnIleri" runat="server" Text="OgretimProgramiGuncelleme_Ileri" CausesValidation="false" OnClick="btnIleriClick" />
