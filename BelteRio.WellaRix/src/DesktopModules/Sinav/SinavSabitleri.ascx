<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Sinav.SinavSabitleri" %>
<rad:RadAjaxManager ID="RAM" runat="server" />
<div id="divMain" runat="server">
    <b:bTabStript ID="tsSinavSabitleri" runat="server" AutoPostBack="true" OnTabClick="tabStript_TabClick">
        <Tabs>
            <rad:Tab ID="tabSinavTurleri" />
            <rad:Tab ID="tabBolumSabitleri" />
            <rad:Tab ID="tabBolumKategorileri" />
            <rad:Tab ID="tabBolumKategoriCarpimKatsayilari" />
        </Tabs>
    </b:bTabStript>
    <asp:MultiView ID="mvSinavSabitleri" runat="server">
        <asp:View ID="viewSinavTurleri" runat="server">
            <b:bGrid ID="gridSinavTurleri" runat="server" AutoGenerateColumns="false" SelectedIDUniqueName="SinavTurID"
                OnNeedDataSource="gridSinavTurleri_NeedDataSource" OnItemDataBound="gridSinavTurleri_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="SinavTurID" DataField="SinavTurID" Display="false" />
                        <rad:GridBoundColumn UniqueName="SinavTurAdi" DataField="SinavTurAdi" />
                        <rad:GridBoundColumn UniqueName="SinavTurAciklama" DataField="SinavTurAciklama" />
                        <rad:GridBoundColumn UniqueName="SecenekSayisi" DataField="SecenekSayisi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bActionBar ID="bActionBarsinavTurleri" runat="server" OnActionBarClick="bActionBarsinavTurleri_Click" />
            <div id="editDiv" runat="server" visible="false">
                <b:bLabel ID="bLabelSinavTurAdi" runat="server" Text="SinavSabitleri_TurAdi" />
                <b:bTextBox ID="bTextBoxSinavTurAdi" runat="server" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator1" runat="server" ControlToValidate="bTextBoxSinavTurAdi" Text="*" />
                <b:bLabel ID="bLabel1" runat="server" Text="SinavSabitleri_TurAciklama" />
                <b:bTextBox ID="bTextBoxSinavTurAciklamasi" runat="server" />
                <b:bRequiredFieldValidator ID="bRequiredFieldValidator2" runat="server" ControlToValidate="bTextBoxSinavTurAciklamasi" Text="*" />
                <asp:HiddenField ID="hiddenFieldSinavTurID" runat="server" />
                <b:bActionBar ID="bActionBar_defaultvalues_Detay" runat="server" OnActionBarClick="bActionBar_defaultvalues_Detay_Click" />
            </div>
        </asp:View>
        <asp:View ID="viewBolumSabitleri" runat="server">
            <b:bGrid ID="gridBolumSabitleri" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="gridBolumSabitleri_NeedDataSource" OnItemDataBound="gridBolumSabitleri_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="BolumSabitID" DataField="BolumSabitID" Display="false" />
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
                        <rad:GridBoundColumn UniqueName="BolumKategoriID" DataField="BolumKategoriID" Display="false" />
                        <rad:GridBoundColumn UniqueName="BolumSabitID" DataField="BolumSabitID" Display="false" />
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
            <b:bButton ID="btnBolumKategoriKaydet" runat="server" Text="SinavSabitleri_Kaydet" OnClick="btnBolumKategoriKaydet_Click" />
        </asp:View>
        <asp:View ID="viewBolumKategoriCarpimKatsayilari" runat="server">
            <b:bLabel ID="lblPuanTipi" runat="server" Text="SinavSabitleri_PuanTipi" />
            <b:bDropDownList ID="ddlPuanTipleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPuanTipleri_SelectedIndexChanged" />
            <b:bGrid ID="gridBolumKategoriCarpimKatsayilari" runat="server" AutoGenerateColumns="false"
                OnNeedDataSource="gridBolumKategoriCarpimKatsayilari_NeedDataSource" OnItemDataBound="gridBolumKategoriCarpimKatsayilari_ItemDataBound">
                <MasterTableView>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="BolumKategoriCarpimKatsayiID" DataField="BolumKategoriCarpimKatsayiID" Display="false" />
                        <rad:GridBoundColumn UniqueName="BolumKategoriID" DataField="BolumKategoriID" Display="false" />
                        <rad:GridBoundColumn UniqueName="PuanTipID" DataField="PuanTipID" Display="false" />
                        <rad:GridBoundColumn UniqueName="BolumKategoriAdi" DataField="BolumKategoriAdi" />
                        <rad:GridBoundColumn UniqueName="PuanTipAdi" DataField="PuanTipAdi" />
                        <rad:GridTemplateColumn UniqueName="Katsayi">
                            <ItemTemplate><b:bTextBox ID="txtKatsayi" runat="server" Text='<%# Eval("Katsayi") %>' /></ItemTemplate>
                        </rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bButton ID="btnBolumKategoriCarpimKatsayilariKaydet" runat="server" Text="SinavSabitleri_Kaydet" OnClick="btnBolumKategoriCarpimKatsayilariKaydet_Click" />
        </asp:View>
    </asp:MultiView>
    <b:bActionBar ID="actionBarLeft" runat="server" OnActionBarClick="actionBarLeft_Click" />
    <b:bActionBar ID="actionBarRight" runat="server" OnActionBarClick="actionBarRight_Click" />
</div>
