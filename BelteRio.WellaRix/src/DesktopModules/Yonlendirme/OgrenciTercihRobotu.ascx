<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.OgrenciTercihRobotu" %>
<%@ Register TagPrefix="uc" TagName="GenelOgrenciSelector" Src="~/DesktopModules/Yonlendirme/Selectors/GenelOgrenciSelector.ascx" %>
<script type="text/javascript">
    // The results' special-notes link calls it with the department; the notes have no page here.
    function getOzelAciklamalar(hedefOkulBolumID) { }
</script>
<b:bWindow ID="BWindow" runat="server" />
<asp:UpdatePanel ID="upOgrenciTercihRobotu" runat="server">
    <ContentTemplate>
        <b:bPanel ID="bPanelOgrenci" runat="server" Text="OgrenciTercihRobotu_Ogrenci">
            <table>
                <tr><td><b:bLabel ID="BLabel5" runat="server" Text="OgrenciTercihRobotu_OkulAdi" /></td><td><b:bLegendLabel ID="lblOkulAdi" runat="server" /></td>
                    <td><b:bLabel ID="BLabel6" runat="server" Text="OgrenciTercihRobotu_SinifKodu" /></td><td><b:bLegendLabel ID="lblSinifKodu" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="BLabel1" runat="server" Text="OgrenciTercihRobotu_Adi" /></td><td><b:bLegendLabel ID="lblOgrenciAdi" runat="server" /></td>
                    <td><b:bLabel ID="BLabel2" runat="server" Text="OgrenciTercihRobotu_Soyadi" /></td><td><b:bLegendLabel ID="lblOgrenciSoyadi" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="BLabel3" runat="server" Text="OgrenciTercihRobotu_TcKimlikNo" /></td><td><b:bLegendLabel ID="lblOgrenciTcKimlikNo" runat="server" /></td>
                    <td><b:bLabel ID="BLabel4" runat="server" Text="OgrenciTercihRobotu_OsymSifre" /></td><td><b:bLegendLabel ID="lblOgrenciOsymSifre" runat="server" /></td></tr>
            </table>
            <b:bButton ID="btnGetOgrenciID" runat="server" Text="OgrenciTercihRobotu_OgrenciID" CausesValidation="false" OnClick="btnGetOgrenciID_Click" />
            <b:bLabel ID="lblOgrenciID" runat="server" />
        </b:bPanel>
        <b:bTabStript ID="RadTabStrip1" runat="server" AutoPostBack="true" OnTabClick="RadTabStrip1_TabClick">
            <Tabs>
                <rad:Tab Text="OgrenciTercihRobotu_OgrenciSecimi" Value="1" />
                <rad:Tab Text="OgrenciTercihRobotu_SonucSorgulama" Value="2" />
                <rad:Tab Text="OgrenciTercihRobotu_SorguKriterleri" Value="3" />
                <rad:Tab Text="OgrenciTercihRobotu_SorguSonuclari" Value="4" />
            </Tabs>
        </b:bTabStript>
        <div id="divOgrenciSecimi" runat="server">
            <table id="TableSinif" runat="server">
                <tr><td id="tdOgrenciSelector" runat="server">
                    <b:bPanel ID="bPanel1" runat="server" Text="OgrenciTercihRobotu_OgrenciSecimi"><uc:GenelOgrenciSelector ID="OgrenciSelector" runat="server" /></b:bPanel>
                </td></tr>
            </table>
        </div>
        <div id="divSonucSorgulama" runat="server" visible="false">
            <asp:Panel ID="pnlInternetSorgulama" runat="server">
                <b:bButton ID="btnOgrenciSonuclariSorgula" runat="server" Text="OgrenciTercihRobotu_SonuclariSorgula" CausesValidation="false" OnClick="btnOgrenciSonuclariSorgula_OnClick" />
            </asp:Panel>
            <asp:Panel ID="pnlOgrenciSonuclari" runat="server">
                <b:bGrid ID="grdOgrenciSonuclari" runat="server" AllowPaging="false" OnNeedDataSource="grdOgrenciSonuclari_NeedDataSource">
                    <MasterTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="PuanBasariSiraID" DataField="PuanBasariSiraID" Display="false" />
                            <rad:GridBoundColumn UniqueName="PuanTipID" DataField="PuanTipID" HeaderText="OgrenciTercihRobotu_PuanTipID" />
                            <rad:GridTemplateColumn UniqueName="HamPuani" HeaderText="OgrenciTercihRobotu_HamPuani"><ItemTemplate><b:bTextBox ID="txtHamPuani" runat="server" Text='<%# Eval("HamPuani") %>' /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="HamBasariSirasi" HeaderText="OgrenciTercihRobotu_HamBasariSirasi"><ItemTemplate><b:bTextBox ID="txtHamBasariSirasi" runat="server" Text='<%# Eval("HamBasariSirasi") %>' /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="YerlestirmePuani" HeaderText="OgrenciTercihRobotu_YerlestirmePuani"><ItemTemplate><b:bTextBox ID="txtYerlestirmePuani" runat="server" Text='<%# Eval("YerlestirmePuani") %>' /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="YerlestirmeBasariSirasi" HeaderText="OgrenciTercihRobotu_YerlestirmeBasariSirasi"><ItemTemplate><b:bTextBox ID="txtYerlestirmeBasariSirasi" runat="server" Text='<%# Eval("YerlestirmeBasariSirasi") %>' /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="EkPuanliPuani" HeaderText="OgrenciTercihRobotu_EkPuanliPuani"><ItemTemplate><b:bTextBox ID="txtEkPuanliPuani" runat="server" Text='<%# Eval("EkPuanliPuani") %>' /></ItemTemplate></rad:GridTemplateColumn>
                            <rad:GridTemplateColumn UniqueName="EkPuanliBasariSirasi" HeaderText="OgrenciTercihRobotu_EkPuanliBasariSirasi"><ItemTemplate><b:bTextBox ID="txtEkPuanliBasariSirasi" runat="server" Text='<%# Eval("EkPuanliBasariSirasi") %>' /></ItemTemplate></rad:GridTemplateColumn>
                        </Columns>
                    </MasterTableView>
                </b:bGrid>
                <b:bButton ID="btnOgrenciSonuclariSave" runat="server" Text="OgrenciTercihRobotu_Kaydet" CausesValidation="false" OnClick="btnOgrenciSonuclariSave_OnClick" />
            </asp:Panel>
        </div>
        <div id="divSorguKriterleri" runat="server">
            <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="OgrenciTercihRobotu_Iller" />
            <b:bGrid ID="grdIller" runat="server" AllowPaging="false" OnNeedDataSource="grdIller_NeedDataSource" OnItemCommand="grdIller_OnItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate><asp:LinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="+" /> <asp:LinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="-" /></HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkTmpIl" runat="server" AutoPostBack="true" OnCheckedChanged="chkTmpIl_CheckedChanged" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="IlID" DataField="IlID" Display="false" />
                        <rad:GridBoundColumn UniqueName="IlAdi" DataField="IlAdi" HeaderText="OgrenciTercihRobotu_IlAdi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bLegendLabel ID="bLegendLabel2" runat="server" Text="OgrenciTercihRobotu_Okullar" />
            <b:bDropDownList ID="ddlOkulTurleri" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOkulTurleri_SelectedIndexChanged" />
            <b:bGrid ID="grdOkullar" runat="server" AllowPaging="false" OnItemCommand="grdOkullar_OnItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate><asp:LinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="+" /> <asp:LinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="-" /></HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkTmpOkul" runat="server" AutoPostBack="true" OnCheckedChanged="chkTmpOkul_CheckedChanged" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="HedefOkulID" DataField="HedefOkulID" Display="false" />
                        <rad:GridBoundColumn UniqueName="HedefOkulAdi" DataField="HedefOkulAdi" HeaderText="OgrenciTercihRobotu_HedefOkulAdi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bLegendLabel ID="bLegendLabel7" runat="server" Text="OgrenciTercihRobotu_Meslekler" />
            <b:bGrid ID="grdMeslekler" runat="server" AllowPaging="false" OnItemCommand="grdMeslekler_OnItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate><asp:LinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="+" /> <asp:LinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="-" /></HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkTmpMeslek" runat="server" AutoPostBack="true" OnCheckedChanged="chkTmpMeslek_CheckedChanged" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="MeslekID" DataField="MeslekID" Display="false" />
                        <rad:GridBoundColumn UniqueName="MeslekAdi" DataField="MeslekAdi" HeaderText="OgrenciTercihRobotu_MeslekAdi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bLegendLabel ID="bLegendLabel3" runat="server" Text="OgrenciTercihRobotu_Bolumler" />
            <b:bGrid ID="grdBolumler" runat="server" AllowPaging="false" OnItemCommand="grdBolumler_OnItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate><asp:LinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="+" /> <asp:LinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="-" /></HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkTmpBolum" runat="server" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="BolumAdi" DataField="BolumAdi" HeaderText="OgrenciTercihRobotu_BolumAdi" />
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bLegendLabel ID="bLegendLabel5" runat="server" Text="OgrenciTercihRobotu_PuanTurSira" />
            <b:bGrid ID="grdPuanTurSira" runat="server" AllowPaging="false" OnNeedDataSource="grdPuanTurSira_NeedDataSource" OnItemCommand="grdPuanTurSira_OnItemCommand">
                <MasterTableView>
                    <Columns>
                        <rad:GridTemplateColumn UniqueName="checkbox">
                            <HeaderTemplate><asp:LinkButton ID="lnkSelectAll" runat="server" CommandName="SelectAll" Text="+" /> <asp:LinkButton ID="lnkDeselectAll" runat="server" CommandName="DeselectAll" Text="-" /></HeaderTemplate>
                            <ItemTemplate><b:bCheckBox ID="chkTmpPuanTurSira" runat="server" /></ItemTemplate>
                        </rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="PuanTipID" DataField="PuanTipID" HeaderText="OgrenciTercihRobotu_PuanTipID" />
                        <rad:GridTemplateColumn UniqueName="Min" HeaderText="OgrenciTercihRobotu_Min"><ItemTemplate><b:bTextBox ID="txtMin" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                        <rad:GridTemplateColumn UniqueName="Max" HeaderText="OgrenciTercihRobotu_Max"><ItemTemplate><b:bTextBox ID="txtMax" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bLegendLabel ID="bLegendLabel4" runat="server" Text="OgrenciTercihRobotu_OgretimSuresi" />
            <b:bCheckBox ID="chkIkiYil" runat="server" Text="2" />
            <b:bCheckBox ID="chkDortYil" runat="server" Text="4" />
            <b:bCheckBox ID="chkBesYil" runat="server" Text="5" />
            <b:bCheckBox ID="chkAltiYil" runat="server" Text="6" />
            <b:bLegendLabel ID="bLegendLabel6" runat="server" Text="OgrenciTercihRobotu_Diger" />
            <b:bCheckBox ID="chkYeniAcilan" runat="server" Text="OgrenciTercihRobotu_YeniAcilan" />
            <b:bCheckBox ID="chkKontenjanDolmayan" runat="server" Text="OgrenciTercihRobotu_KontenjanDolmayan" />
            <b:bButton ID="btnDepartmentSearch" runat="server" Text="OgrenciTercihRobotu_Ara" CausesValidation="false" OnClick="btnDepartmentSearch_OnClick" />
        </div>
        <div id="divSorguSonuclari" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel8" runat="server" Text="OgrenciTercihRobotu_Tercihler" />
            <b:bGrid ID="grdSorguSonuclari" runat="server" AllowPaging="false" AllowSorting="false" OnItemCommand="grdSorguSonuclari_OnItemCommand" OnItemDataBound="grdSorguSonuclari_OnItemDataBound">
                <MasterTableView CommandItemDisplay="Top">
                    <CommandItemTemplate>
                        <asp:LinkButton ID="lnkOkulSil" runat="server" CommandName="OkulSil" Text="OgrenciTercihRobotu_OkulSil" />
                        <asp:LinkButton ID="lnkBolumSil" runat="server" CommandName="BolumSil" Text="OgrenciTercihRobotu_BolumSil" />
                        <asp:LinkButton ID="lnkIslemGeriAl" runat="server" CommandName="IslemGeriAl" Text="OgrenciTercihRobotu_IslemGeriAl" />
                        <asp:LinkButton ID="lnkSilinenleriGetir" runat="server" CommandName="SilinenleriGetir" Text="OgrenciTercihRobotu_SilinenleriGetir" />
                    </CommandItemTemplate>
                    <Columns>
                        <rad:GridBoundColumn UniqueName="OgrenciTercihID" DataField="OgrenciTercihID" Display="false" />
                        <rad:GridBoundColumn UniqueName="HedefOkulBolumID" DataField="HedefOkulBolumID" Display="false" />
                        <rad:GridTemplateColumn UniqueName="checkbox"><ItemTemplate><b:bCheckBox ID="chkTmpSlct" runat="server" /></ItemTemplate></rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="KayitSira" HeaderText="OgrenciTercihRobotu_KayitSira" />
                        <rad:GridTemplateColumn UniqueName="Sira" HeaderText="OgrenciTercihRobotu_TercihSirasi"><ItemTemplate><b:bTextBox ID="txtSira" runat="server" Text='<%# Eval("TercihSirasi") %>' /></ItemTemplate></rad:GridTemplateColumn>
                        <rad:GridBoundColumn UniqueName="IlAdi" DataField="IlAdi" HeaderText="OgrenciTercihRobotu_IlAdi" />
                        <rad:GridBoundColumn UniqueName="HedefOkulAdi" DataField="HedefOkulAdi" HeaderText="OgrenciTercihRobotu_HedefOkulAdi" />
                        <rad:GridBoundColumn UniqueName="BolumAdi" DataField="BolumAdi" HeaderText="OgrenciTercihRobotu_BolumAdi" />
                        <rad:GridBoundColumn UniqueName="OgretimSuresi" DataField="OgretimSuresi" HeaderText="OgrenciTercihRobotu_OgretimSuresi" />
                        <rad:GridBoundColumn UniqueName="PuanTipID" DataField="PuanTipID" HeaderText="OgrenciTercihRobotu_PuanTipID" />
                        <rad:GridBoundColumn UniqueName="MinPuan" DataField="MinPuan" HeaderText="OgrenciTercihRobotu_MinPuan" />
                        <rad:GridBoundColumn UniqueName="BasariSirasi" DataField="BasariSirasi" HeaderText="OgrenciTercihRobotu_BasariSirasi" />
                        <rad:GridTemplateColumn UniqueName="View"><ItemTemplate><b:bLinkButton ID="btnOzelAciklamalar" runat="server" Text="OgrenciTercihRobotu_OzelAciklamalar" /></ItemTemplate></rad:GridTemplateColumn>
                    </Columns>
                </MasterTableView>
            </b:bGrid>
            <b:bButton ID="btnSiraSave" runat="server" Text="OgrenciTercihRobotu_SiraKaydet" CausesValidation="false" OnClick="btnSiraSave_OnClick" />
            <b:bButton ID="btnExcelExport" runat="server" Text="OgrenciTercihRobotu_ExcelExport" CausesValidation="false" OnClick="btnExcelExport_OnClick" />
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
