<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.KA.OgretimProgramiAktarim" %>
<rad:RadAjaxManager ID="ram" runat="server" />
<b:bLoadingPanel ID="loadingMain" runat="server" />
<b:bLabel ID="lblEgitimYiliBilgileriEksikMsg" runat="server" Text="OgretimProgramiAktarim_EgitimYiliBilgileriEksikMsg" style="display:none" />
<div id="divMain" runat="server">
    <asp:MultiView ID="multiView" runat="server">
        <asp:View ID="viewKurumlar" runat="server">
            <b:bLabel ID="lblKurumSecimi" runat="server" Text="OgretimProgramiAktarim_KurumSecimi" />
            <b:bGrid ID="grdKurumlar" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="OkulID"
                OnNeedDataSource="grdNeedDataSource" OnItemCreated="grdItemCreated">
                <ClientSettings><Selecting AllowRowSelect="true" /></ClientSettings>
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                        <rad:GridBoundColumn UniqueName="ALRINIAKodu" DataField="ALRINIAKodu" />
                        <rad:GridBoundColumn UniqueName="KurumAdi" DataField="KurumAdi" />
                        <rad:GridBoundColumn UniqueName="IlAdi" DataField="IlAdi" />
                        <rad:GridBoundColumn UniqueName="IlceAdi" DataField="IlceAdi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
        </asp:View>
        <asp:View ID="viewDersler" runat="server">
            <b:bLabel ID="lblDersSecimi" runat="server" Text="OgretimProgramiAktarim_DersSecimi" />
            <b:bLabel ID="lblEgitimYili" runat="server" Text="EgitimYili" AssociatedControlID="ddlEgitimYili" />
            <b:bDropDownList ID="ddlEgitimYili" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEgitimYili_SelectedIndexChanged" />
            <b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
            <asp:Panel ID="pnlDersHavuzu" runat="server">
                <b:bGrid ID="grdDersHavuzu" runat="server" AutoGenerateColumns="false"
                    OnNeedDataSource="grdNeedDataSource" OnItemCreated="grdItemCreated" OnItemDataBound="grdItemDataBound" OnItemCommand="grdItemCommand">
                    <MasterTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="Sira" />
                            <rad:GridTemplateColumn UniqueName="checkbox">
                                <HeaderTemplate>
                                    <b:bLinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="OgretimProgramiAktarim_SelectAll" CausesValidation="false" />
                                    <b:bLinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="OgretimProgramiAktarim_DeselectAll" CausesValidation="false" />
                                </HeaderTemplate>
                                <ItemTemplate><b:bCheckBox ID="chkSec" runat="server" AutoPostBack="true" OnCheckedChanged="ChkCheckedChanged" /></ItemTemplate>
                            </rad:GridTemplateColumn>
                            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
                            <rad:GridBoundColumn UniqueName="SeviyeID" DataField="SeviyeID" />
                            <rad:GridBoundColumn UniqueName="HaftalikDersSaati" DataField="HaftalikDersSaati" />
                            <rad:GridBoundColumn UniqueName="Aciklama" />
                            <rad:GridBoundColumn UniqueName="DugumSayisi" DataField="DugumSayisi" Display="false" />
                            <rad:GridBoundColumn UniqueName="DersHavuzuID" DataField="DersHavuzuID" Display="false" />
                            <rad:GridBoundColumn UniqueName="OkulSeviyeID" DataField="OkulSeviyeID" Display="false" />
                            <rad:GridBoundColumn UniqueName="OkulDersID" DataField="OkulDersID" Display="false" />
                        </Columns>
                    </MasterTableView>
                </b:bGrid>
            </asp:Panel>
        </asp:View>
        <asp:View ID="viewSecilenDersler" runat="server">
            <b:bLabel ID="lblSecilenDersler" runat="server" Text="OgretimProgramiAktarim_SecilenDersler" />
            <b:bCheckBox ID="chkSadeceDersHavuzlari" runat="server" Text="OgretimProgramiAktarim_SadeceDersHavuzuAktarilsin" />
            <b:bCheckBox ID="bcheckBoxSorulariAktar" runat="server" Text="OgretimProgramiAktarim_SorulariAktar" />
            <asp:Panel ID="pnlSecilenDersler" runat="server">
                <b:bGrid ID="grdSecilenDersler" runat="server" AutoGenerateColumns="false"
                    OnNeedDataSource="grdNeedDataSource" OnItemCreated="grdItemCreated" OnItemDataBound="grdItemDataBound" OnItemCommand="grdItemCommand">
                    <MasterTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="Sira" />
                            <rad:GridTemplateColumn UniqueName="checkbox">
                                <ItemTemplate><b:bCheckBox ID="chkSdSec" runat="server" AutoPostBack="true" OnCheckedChanged="ChkCheckedChanged" /></ItemTemplate>
                            </rad:GridTemplateColumn>
                            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" />
                            <rad:GridBoundColumn UniqueName="SeviyeID" DataField="SeviyeID" />
                            <rad:GridBoundColumn UniqueName="HaftalikDersSaati" DataField="HaftalikDersSaati" />
                            <rad:GridBoundColumn UniqueName="DersHavuzuID" DataField="DersHavuzuID" Display="false" />
                            <rad:GridBoundColumn UniqueName="OkulSeviyeID" DataField="OkulSeviyeID" Display="false" />
                            <rad:GridBoundColumn UniqueName="OkulDersID" DataField="OkulDersID" Display="false" />
                        </Columns>
                    </MasterTableView>
                </b:bGrid>
            </asp:Panel>
        </asp:View>
        <asp:View ID="viewIslemSonucu" runat="server">
            <b:bLabel ID="lblIslemSonucu" runat="server" Text="OgretimProgramiAktarim_IslemSonuclari" />
            <asp:Panel ID="pnlIslemSonucu" runat="server">
                <b:bGrid ID="grdIslemSonucu" runat="server" AutoGenerateColumns="false"
                    OnNeedDataSource="grdNeedDataSource" OnItemCreated="grdItemCreated" OnItemDataBound="grdItemDataBound">
                    <MasterTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="Sira" />
                            <rad:GridBoundColumn UniqueName="SeviyeID" />
                            <rad:GridBoundColumn UniqueName="DersAdi" />
                            <rad:GridBoundColumn UniqueName="IslemSonucu" DataField="IslemSonucu" />
                            <rad:GridBoundColumn UniqueName="DersHavuzuID" DataField="DersHavuzuID" Display="false" />
                        </Columns>
                    </MasterTableView>
                </b:bGrid>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
</div>
<b:bButton ID="btnGeri" runat="server" Text="OgretimProgramiAktarim_Geri" CausesValidation="false" OnClick="btnGeriClick" />
<b:bButton ID="btnIleri" runat="server" Text="OgretimProgramiAktarim_Ileri" CausesValidation="false" OnClick="btnIleriClick" />
