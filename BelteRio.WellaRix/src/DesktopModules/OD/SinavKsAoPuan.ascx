<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.OD.SinavKsAoPuan" %>
<b:bLabel ID="lblAciklama" runat="server" Text="SinavKsAoPuan_Aciklama" Visible="false" />
<div id="divMain" runat="server">
    <b:bTabStript ID="tsSinavSabitleri" runat="server" AutoPostBack="true" OnTabClick="tabStript_TabClick">
        <Tabs>
            <rad:Tab ID="tabBolumSabitleri" />
            <rad:Tab ID="tabBolumKategorileri" />
            <rad:Tab ID="tabBolumKategoriCarpimKatsayilari" />
        </Tabs>
    </b:bTabStript>
    <asp:MultiView ID="mvSinavSabitleri" runat="server">
        <asp:View ID="viewBolumSabitleri" runat="server">
            <b:bGrid ID="gridBolumSabitleri" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="gridBolumSabitleri_NeedDataSource" OnItemDataBound="gridBolumSabitleri_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="SinavTurAdi" DataField="SinavTurAdi" />
                        <rad:GridBoundColumn UniqueName="BolumKodu" DataField="BolumKodu" />
                        <rad:GridBoundColumn UniqueName="BolumAdi" DataField="BolumAdi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
        </asp:View>
        <asp:View ID="viewBolumKategorileri" runat="server">
            <b:bGrid ID="gridBolumKategorileri" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="gridBolumKategorileri_NeedDataSource" OnItemDataBound="gridBolumKategorileri_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="SinavKategoriID" DataField="SinavKategoriID" Display="false" />
                        <rad:GridBoundColumn UniqueName="BolumKategoriAdi" DataField="BolumKategoriAdi" />
                        <rad:GridTemplateColumn UniqueName="AritmetikOrtalama">
                            <ItemTemplate><b:bTextBox ID="txtAritmetikOrtalama" runat="server" Text='<%# Eval("AritmetikOrtalama") %>' /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridTemplateColumn UniqueName="StandartSapma">
                            <ItemTemplate><b:bTextBox ID="txtStandartSapma" runat="server" Text='<%# Eval("StandartSapma") %>' /></ItemTemplate>
                        </rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bButton ID="btnBolumKategoriVarsayilan" runat="server" Text="SinavKsAoPuan_Varsayilan" OnClick="btnBolumKategoriVarsayilan_Click" />
            <b:bButton ID="btnBolumKategoriKaydet" runat="server" Text="SinavKsAoPuan_Kaydet" OnClick="btnBolumKategoriKaydet_Click" />
        </asp:View>
        <asp:View ID="viewBolumKategoriCarpimKatsayilari" runat="server">
            <b:bLabel ID="lblPuanTipi" runat="server" Text="SinavKsAoPuan_PuanTipi" />
            <b:bDropDownList ID="ddlPuanTipleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPuanTipleri_SelectedIndexChanged" />
            <b:bGrid ID="gridBolumKategoriCarpimKatsayilari" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="gridBolumKategoriCarpimKatsayilari_NeedDataSource" OnItemDataBound="gridBolumKategoriCarpimKatsayilari_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="SinavBolumKategoriCarpimKatsayiID" DataField="SinavBolumKategoriCarpimKatsayiID" Display="false" />
                        <rad:GridBoundColumn UniqueName="BolumKategoriAdi" DataField="BolumKategoriAdi" />
                        <rad:GridBoundColumn UniqueName="PuanTipAdi" DataField="PuanTipAdi" />
                        <rad:GridTemplateColumn UniqueName="Katsayi">
                            <ItemTemplate><b:bTextBox ID="txtKatsayi" runat="server" Text='<%# Eval("Katsayi") %>' /></ItemTemplate>
                        </rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bButton ID="btnBolumKategoriCarpimKatsayilariSinavParametreleri" runat="server" Text="SinavKsAoPuan_SinavParametreleri" OnClick="btnBolumKategoriCarpimKatsayilariSinavParametreleri_Click" />
            <b:bButton ID="btnBolumKategoriCarpimKatsayilariVarsayilan" runat="server" Text="SinavKsAoPuan_Varsayilan" OnClick="btnBolumKategoriCarpimKatsayilariVarsayilan_Click" />
            <b:bButton ID="btnBolumKategoriCarpimKatsayilariKaydet" runat="server" Text="SinavKsAoPuan_Kaydet" OnClick="btnBolumKategoriCarpimKatsayilariKaydet_Click" />
        </asp:View>
    </asp:MultiView>
</div>
