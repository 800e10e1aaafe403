<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Aktarim.YeniYilOgrenciAktarimIslemleri" %>
<b:bLabel ID="lblAktarimIslemleriAciklamasi" runat="server" Text="YeniYilOgrenciAktarimIslemleri_AktarimAciklamasi" />
<b:bTabStript ID="dhTabs" runat="server" AutoPostBack="true" OnTabClick="dhTabs_TabClick" />
<asp:Panel ID="pnlOgrenciler" runat="server">
    <b:bGrid ID="grdOgrenciler" runat="server" AutoGenerateColumns="false"
        OnNeedDataSource="grdOgrencilerNeedDataSource" OnItemDataBound="grdOgrencilerItemDataBound">
        <MasterTableView DataKeyNames="UserID">
            <Columns>
                <rad:GridBoundColumn UniqueName="Sira" HeaderText="#" />
                <rad:GridBoundColumn UniqueName="UserID" DataField="UserID" Display="false" />
                <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="YeniYilOgrenciAktarimIslemleri_OgrenciNo" />
                <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="YeniYilOgrenciAktarimIslemleri_Adi" />
                <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="YeniYilOgrenciAktarimIslemleri_Soyadi" />
                <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="YeniYilOgrenciAktarimIslemleri_SinifKodu" />
                <rad:GridTemplateColumn UniqueName="ddlSinif" HeaderText="YeniYilOgrenciAktarimIslemleri_YeniYilSinif">
                    <ItemTemplate><b:bDropDownList ID="ddlSiniflar" runat="server" /></ItemTemplate>
                </rad:GridTemplateColumn>
            </Columns>
        </MasterTableView>
    </b:bGrid>
</asp:Panel>
<b:bActionBar ID="abYeniYilOgrenciAktarim" runat="server" OnActionBarClick="abYeniYilOgrenciAktarim_ActionBarClick">
    <b:bActionButton ID="btnSave" Type="Save" />
    <b:bActionButton ID="btnExit" Type="Cancel" CausesValidation="false" />
</b:bActionBar>
