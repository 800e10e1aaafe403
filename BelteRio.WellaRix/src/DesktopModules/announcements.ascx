<%@ Control Language="C#" AutoEventWireup="true" Inherits="DesktopModules_announcements" %>
<%@ Register TagPrefix="uc" TagName="KullaniciBilgisiViewer" Src="~/DesktopModules/Sabitler/KullaniciBilgisiViewer.ascx" %>
<%@ Register TagPrefix="uc" TagName="KisiselDersIstatistik" Src="~/DesktopModules/Izleme/KisiselDersIstatistik.ascx" %>
<%@ Register TagPrefix="uc" TagName="OgretmenSinavlari" Src="~/DesktopModules/Ogretmen/OgretmenSinavlari.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sinavlarim" Src="~/DesktopModules/Sinavlarim.ascx" %>
<script type="text/javascript">
    // Opens the detail window of an exam announcement (the rotator's links).
    function onClick(sinavDuyuruID) {
        window.open(document.getElementById('<%= hdnDetayURL.ClientID %>').value + '&sdid=' + sinavDuyuruID, 'DuyuruDetay',
            'location=0,status=1,scrollbars=1,toolbar=0,width=700,height=450');
    }
</script>
<b:bLoadingPanel ID="bLoadingPanel_AllControls" runat="server" />
<rad:RadAjaxPanel ID="radAjaxPanel_AllControls" runat="server" LoadingPanelID="bLoadingPanel_AllControls" OnAjaxRequest="RAM_AjaxRequest">
    <div id="YoneltmeDiv" runat="server">
        <b:bLegendLabel ID="bLegendLabel" runat="server" Text="Duyurular_SinavDuyurulari" />
        <rad:RadRotator ID="ROT" runat="server" OnItemDataBound="ROT_ItemDataBound">
            <FrameTemplate>
                <asp:HiddenField ID="hdnID" runat="server" Value='<%# Eval("SinavDuyuruID") %>' />
                <b:bLinkButton ID="lnkBtn" runat="server" Text='<%# Eval("Baslik") %>' />
            </FrameTemplate>
        </rad:RadRotator>
    </div>
    <b:bPanel ID="bPanel_K12GARTEDOR" runat="server">
        <b:bTabStript ID="RadTabStrip1" runat="server" AutoPostBack="true" OnTabClick="RadTabStript_Click">
            <Tabs>
                <rad:Tab Text="Duyurular_KullaniciBilgileri" Value="1" />
                <rad:Tab Text="Duyurular_OgretimProgrami" Value="2" />
                <rad:Tab Text="Duyurular_OkulBilgisi" Value="3" />
            </Tabs>
        </b:bTabStript>
        <div id="divKullanici" runat="server">
            <uc:KullaniciBilgisiViewer ID="kBV" runat="server" />
        </div>
        <div id="divOgretimProgrami" runat="server" visible="false">
            <b:bDropDownList ID="bDropDownList_Seviyeler" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_Seviyeler_SelectedIndexChanged" />
            <b:bButton ID="bbutton_Getir" runat="server" Text="Duyurular_Getir" CausesValidation="false" OnClick="bbutton_Getir_Click" />
            <b:bTreeView ID="bTreeView_OgretmenKonu" runat="server" OnNodeClick="bTreeView_OgretmenKonu_NodeClick" />
        </div>
        <div id="divOkulBilgisi" runat="server" visible="false">
            <table>
                <tr><td><b:bLabel ID="bLabel1" runat="server" Text="Duyurular_OkulAdi" /></td><td><b:bLegendLabel ID="bLegendLabel_OkulAdi" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel4" runat="server" Text="Duyurular_AlriniaKodu" /></td><td><b:bLegendLabel ID="bLegendLabel_AlriniaKodu" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel2" runat="server" Text="Duyurular_AnaKurum" /></td><td><b:bLegendLabel ID="bLegendLabel_AnaKurum" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel3" runat="server" Text="Duyurular_KurumSayisi" /></td><td><b:bLegendLabel ID="bLegendLabel_KurumSayisi" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel8" runat="server" Text="Duyurular_SinavSayisi" /></td><td><b:bLegendLabel ID="bLegendLabel_SinavSayisi" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel7" runat="server" Text="Duyurular_OgretmenSayisi" /></td><td><b:bLegendLabel ID="bLegendLabel_OgretmenSayisi" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel5" runat="server" Text="Duyurular_SinifSayisi" /></td><td><b:bLegendLabel ID="bLegendLabel_Sinifsayisi" runat="server" /></td></tr>
                <tr><td><b:bLabel ID="bLabel6" runat="server" Text="Duyurular_OgrenciSayisi" /></td><td><b:bLegendLabel ID="bLegendLabel_OgrenciSayisi" runat="server" /></td></tr>
            </table>
        </div>
    </b:bPanel>
    <b:bPanel ID="bPanel_KWEB" runat="server">
        <b:bGrid ID="C2" runat="server" AutoGenerateColumns="false" OnNeedDataSource="C2_NeedDataSource" OnDetailTableDataBind="C2_DetailTableDataBind">
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                    <rad:GridTemplateColumn UniqueName="DersAdi">
                        <ItemTemplate><b:bLinkButton ID="BLinkButton_Ders" runat="server" Text='<%# Eval("DersAdi") %>' CausesValidation="false" OnClick="BLinkButton_Ders_Click" /></ItemTemplate>
                    </rad:GridTemplateColumn>
                </Columns>
                <DetailTables>
                    <rad:GridTableView AutoGenerateColumns="false">
                        <Columns>
                            <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                            <rad:GridBoundColumn UniqueName="DugumID" DataField="DugumID" Display="false" />
                            <rad:GridTemplateColumn UniqueName="DugumAciklama">
                                <ItemTemplate><b:bLinkButton ID="BLinkButton1" runat="server" Text='<%# Eval("DugumAciklama") %>' CausesValidation="false" OnClick="BLinkButton1_Click" /></ItemTemplate>
                            </rad:GridTemplateColumn>
                        </Columns>
                    </rad:GridTableView>
                </DetailTables>
            </MasterTableView>
        </b:bGrid>
        <uc:KisiselDersIstatistik ID="dersIstatistikleri" runat="server" />
    </b:bPanel>
    <b:bPanel ID="bPanel1" runat="server">
        <uc:OgretmenSinavlari ID="OgretmenSinavlari" runat="server" />
        <uc:Sinavlarim ID="OgrenciSinavlari" runat="server" />
    </b:bPanel>
    <asp:HiddenField ID="hdnDetayURL" runat="server" />
    <b:bWindow ID="BWindow" runat="server" />
</rad:RadAjaxPanel>
