<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Yonlendirme.OgrenciHedefTanimlama" %>
<%@ Register TagPrefix="uc" TagName="GenelOgrenciSelector" Src="~/DesktopModules/Yonlendirme/Selectors/GenelOgrenciSelector.ascx" %>
<table id="TableSinif" runat="server">
    <tr>
        <td id="tdOgrenciSelector" runat="server">
            <b:bPanel ID="bPanel1" runat="server" Text="OgrenciHedefTanimlama_OgrenciSecimi">
                <uc:GenelOgrenciSelector ID="OgrenciSelector" runat="server" />
            </b:bPanel>
        </td>
    </tr>
</table>
<b:bPanel ID="bPanelOgrenci" runat="server" Text="OgrenciHedefTanimlama_Ogrenci" />
<b:bTabStript ID="RadTabStrip1" runat="server" AutoPostBack="true" OnTabClick="RadTabStrip1_TabClick">
    <Tabs>
        <rad:Tab Text="OgrenciHedefTanimlama_HedefTanimlama" Value="1" />
        <rad:Tab Text="OgrenciHedefTanimlama_HedefIzleme" Value="2" />
    </Tabs>
</b:bTabStript>
<asp:Panel ID="aspPanel_HedefTanimlama" runat="server">
    <b:bGrid ID="C2" runat="server" OnNeedDataSource="C2_NeedDataSource">
        <MasterTableView>
            <Columns>
                <rad:GridBoundColumn UniqueName="OgrenciOkulHedefID" DataField="OgrenciOkulHedefID" Display="false" />
                <rad:GridBoundColumn UniqueName="HedefOkulAdi" DataField="HedefOkulAdi" HeaderText="OgrenciHedefTanimlama_HedefOkul" />
                <rad:GridBoundColumn UniqueName="BolumAdi" DataField="BolumAdi" HeaderText="OgrenciHedefTanimlama_HedefBolum" />
                <rad:GridBoundColumn UniqueName="MinPuan" DataField="MinPuan" HeaderText="OgrenciHedefTanimlama_MinPuan" />
            </Columns>
        </MasterTableView>
    </b:bGrid>
    <b:bActionBar ID="bActionbar" runat="server" Visible="false" OnActionBarClick="bActionbar_ActionBarClick" />
    <b:bPanel ID="aspPanel_YeniHedef" runat="server" Visible="false" Text="OgrenciHedefTanimlama_YeniHedef">
        <table>
            <tr><td><b:bLabel ID="bLabel2" runat="server" Text="OgrenciHedefTanimlama_Il" /></td>
                <td><b:bDropDownList ID="bDropDownList_Il" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_Il_SelectedIndexChanged" /></td></tr>
            <tr><td><b:bLabel ID="bLabel3" runat="server" Text="OgrenciHedefTanimlama_OkulTuru" /></td>
                <td><b:bDropDownList ID="bDropDownList_OkulTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_OkulTuru_SelectedIndexChanged" /></td></tr>
            <tr id="trMeslek" runat="server" visible="false"><td><b:bLabel ID="bLabel8" runat="server" Text="OgrenciHedefTanimlama_Meslek" /></td>
                <td><b:bDropDownList ID="bDropDownList_Meslek" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_Meslek_SelectedIndexChanged" /></td></tr>
            <tr><td><b:bLabel ID="bLabel1" runat="server" Text="OgrenciHedefTanimlama_HedefOkul" /></td>
                <td><b:bDropDownList ID="bDropDownList_HedefOkul" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_HedefOkul_SelectedIndexChanged" /></td></tr>
            <tr id="trFakulte" runat="server" visible="false"><td><b:bLabel ID="bLabel9" runat="server" Text="OgrenciHedefTanimlama_Fakulte" /></td>
                <td><b:bDropDownList ID="bDropDownList_Fakulte" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_Fakulte_SelectedIndexChanged" /></td></tr>
            <tr><td><b:bLabel ID="bLabel4" runat="server" Text="OgrenciHedefTanimlama_HedefBolum" /></td>
                <td><b:bDropDownList ID="bDropDownList_HedefBolum" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_HedefBolum_SelectedIndexChanged" /></td></tr>
            <tr><td><b:bLabel ID="bLabel7" runat="server" Text="OgrenciHedefTanimlama_MinPuan" /></td>
                <td><b:bTextBox ID="bTextBox_HedefBolumPuani" runat="server" /></td></tr>
            <tr><td><b:bLabel ID="bLabel5" runat="server" Text="OgrenciHedefTanimlama_SinavTuru" /></td>
                <td><b:bDropDownList ID="bDropDownList_SinavTuru" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_SinavTuru_SelectedIndexChanged" /></td></tr>
            <tr id="trPuanTipi" runat="server" visible="false"><td><b:bLabel ID="bLabel6" runat="server" Text="OgrenciHedefTanimlama_PuanTuru" /></td>
                <td><b:bDropDownList ID="bDropDownList_PuanTuru" runat="server" /></td></tr>
        </table>
        <b:bActionBar ID="bActionBar_HedefSave" runat="server" OnActionBarClick="bActionbar_HedefSave_ActionBarClick" />
    </b:bPanel>
</asp:Panel>
<asp:Panel ID="aspPanel_HedefIzleme" runat="server" Visible="false">
    <b:bRadioButtonList ID="bRadioButtonList_SBSOptions" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="bRadioButtonList_SBSOptions_SelectedIndexChanged" />
    <asp:Panel ID="aspPanel_IO" runat="server">
        <b:bGrid ID="CIO" runat="server" OnNeedDataSource="CIO_NeedDataSource" OnDetailTableDataBind="CIO_DetailTableDataBind">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="OgrenciOkulHedefID" DataField="OgrenciOkulHedefID" Display="false" />
                    <rad:GridBoundColumn UniqueName="HedefOkulAdi" DataField="HedefOkulAdi" HeaderText="OgrenciHedefTanimlama_HedefOkul" />
                    <rad:GridBoundColumn UniqueName="BolumAdi" DataField="BolumAdi" HeaderText="OgrenciHedefTanimlama_HedefBolum" />
                    <rad:GridBoundColumn UniqueName="MinPuan" DataField="MinPuan" HeaderText="OgrenciHedefTanimlama_MinPuan" />
                    <rad:GridBoundColumn UniqueName="OgrenciPuani" DataField="OgrenciPuani" HeaderText="OgrenciHedefTanimlama_OgrenciPuani" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="SinavAciklamasi" DataField="SinavAciklamasi" HeaderText="OgrenciHedefTanimlama_Sinav" />
                            <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" HeaderText="OgrenciHedefTanimlama_SinavTarihi" DataFormatString="{0:dd.MM.yyyy}" />
                            <rad:GridBoundColumn UniqueName="Puan" DataField="Puan" HeaderText="OgrenciHedefTanimlama_OgrenciPuani" />
                        </Columns>
                    </rad:GridTableView>
                </DetailTables>
            </MasterTableView>
        </b:bGrid>
        <b:bLabel ID="bLabel_SBSAciklama" runat="server" Text="OgrenciHedefTanimlama_SBSAciklama" />
    </asp:Panel>
    <asp:Panel ID="aspPanel_LISE" runat="server">
        <b:bGrid ID="CL" runat="server" OnNeedDataSource="CIO_NeedDataSource" OnDetailTableDataBind="CIO_DetailTableDataBind">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="OgrenciOkulHedefID" DataField="OgrenciOkulHedefID" Display="false" />
                    <rad:GridBoundColumn UniqueName="FakulteAdi" DataField="FakulteAdi" HeaderText="OgrenciHedefTanimlama_Fakulte" />
                    <rad:GridBoundColumn UniqueName="BolumAdi" DataField="BolumAdi" HeaderText="OgrenciHedefTanimlama_HedefBolum" />
                    <rad:GridBoundColumn UniqueName="MinPuan" DataField="MinPuan" HeaderText="OgrenciHedefTanimlama_MinPuan" />
                    <rad:GridBoundColumn UniqueName="OgrenciPuani" DataField="OgrenciPuani" HeaderText="OgrenciHedefTanimlama_OgrenciPuani" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView>
                        <Columns>
                            <rad:GridBoundColumn UniqueName="SinavAciklamasi" DataField="SinavAciklamasi" HeaderText="OgrenciHedefTanimlama_Sinav" />
                            <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" HeaderText="OgrenciHedefTanimlama_SinavTarihi" DataFormatString="{0:dd.MM.yyyy}" />
                            <rad:GridBoundColumn UniqueName="Puan" DataField="Puan" HeaderText="OgrenciHedefTanimlama_OgrenciPuani" />
                        </Columns>
                    </rad:GridTableView>
                </DetailTables>
            </MasterTableView>
        </b:bGrid>
    </asp:Panel>
    <asp:Panel ID="aspPanel_HedefGrafik" runat="server" />
</asp:Panel>
