<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.Izleme.KazanimAnalizleriEkran" %>
<%@ Register TagPrefix="uc" TagName="OgrenciIzlemeDers" Src="~/DesktopModules/Ogrenci/OgrenciIzlemeDers.ascx" %>
<%-- The institution's success screen: its schools' success in the exams (exam, class, student,
     course), by course (year, class, student, exam), and the charts by course and by grade. --%>
<script type="text/javascript">
    // The print links of a chart panel's header: prepare shows the print link, print prints the page.
    function printPrepareGr(hazirla, yazdir) { document.getElementById(yazdir).style.display = ''; document.getElementById(hazirla).style.display = 'none'; return false; }
    function printPageGr(hazirla, yazdir) { window.print(); return false; }
</script>
<asp:HiddenField ID="sinavURL" runat="server" />
<asp:HiddenField ID="hdnSubPrint" runat="server" />
<asp:HiddenField ID="hdnblinkPrepare" runat="server" />
<asp:HiddenField ID="hdnblinkPrint" runat="server" />
<b:bLabel ID="bLabelOkulAdi" runat="server" />
<b:bTabStript ID="RadTabStrip1" runat="server" AutoPostBack="true" OnTabClick="RadTabStript_Click">
    <Tabs>
        <rad:Tab Text="KazanimAnalizleri_SinavBasarilari" Value="1" />
        <rad:Tab Text="KazanimAnalizleri_DersBasarilari" Value="2" />
        <rad:Tab Text="KazanimAnalizleri_DersGrafikleri" Value="3" />
        <rad:Tab Text="KazanimAnalizleri_SinifGrafikleri" Value="4" />
    </Tabs>
</b:bTabStript>
<div id="divSinav" runat="server">
    <b:bRadioButtonList ID="bRadioButtonList_BasariSirasi" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="bRadioButtonList_BasariSirasi_SelectedIndexChanged" />
    <b:bLabel ID="bLabelSinavTuru" runat="server" Text="KazanimAnalizleri_SinavTuru" />
    <b:bDropDownList ID="bDropDownList_Sinavlar" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bDropDownList_Sinavlar_SelectedIndexChanged" />
    <b:bLinkButton ID="blinkButtonPrintPage" runat="server" Text="izleme_Yazdir" />
    <b:bLinkButton ID="blinkButtonPrint" runat="server" Text="izleme_Print" />
</div>
<b:bGrid ID="C2" runat="server" AutoGenerateColumns="false" OnNeedDataSource="C2_NeedDataSource" OnDetailTableDataBind="C2_DetailTableDataBind">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
            <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" HeaderText="KazanimAnalizleri_OkulAdi" />
            <rad:GridBoundColumn UniqueName="SinavSayisi" DataField="SinavSayisi" HeaderText="KazanimAnalizleri_SinavSayisi" />
            <rad:GridBoundColumn UniqueName="OgrenciSayisi" DataField="OgrenciSayisi" HeaderText="KazanimAnalizleri_OgrenciSayisi" />
            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
        </Columns>
        <DetailTables>
            <rad:GridTableView DataKeyNames="OkulID">
                <Columns>
                    <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                    <rad:GridBoundColumn UniqueName="SinavID" DataField="SinavID" Display="false" />
                    <rad:GridBoundColumn UniqueName="SinavKodu" DataField="SinavKodu" HeaderText="KazanimAnalizleri_SinavKodu" />
                    <rad:GridBoundColumn UniqueName="SinavTarihi" DataField="SinavTarihi" HeaderText="KazanimAnalizleri_SinavTarihi" />
                    <rad:GridBoundColumn UniqueName="OgrenciSayisi" DataField="OgrenciSayisi" HeaderText="KazanimAnalizleri_OgrenciSayisi" />
                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView DataKeyNames="SinavID">
                        <Columns>
                            <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                            <rad:GridBoundColumn UniqueName="SinavID" DataField="SinavID" Display="false" />
                            <rad:GridBoundColumn UniqueName="SinifID" DataField="SinifID" Display="false" />
                            <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="KazanimAnalizleri_SinifKodu" />
                            <rad:GridBoundColumn UniqueName="OgrenciSayisi" DataField="OgrenciSayisi" HeaderText="KazanimAnalizleri_OgrenciSayisi" />
                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                        </Columns>
                        <DetailTables>
                            <rad:GridTableView DataKeyNames="SinifID">
                                <Columns>
                                    <rad:GridBoundColumn UniqueName="SinavOgrenciID" DataField="SinavOgrenciID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="KazanimAnalizleri_OgrenciNumarasi" />
                                    <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="KazanimAnalizleri_Adi" />
                                    <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="KazanimAnalizleri_Soyadi" />
                                    <rad:GridBoundColumn UniqueName="Dogru" DataField="Dogru" HeaderText="KazanimAnalizleri_Dogru" />
                                    <rad:GridBoundColumn UniqueName="Yanlis" DataField="Yanlis" HeaderText="KazanimAnalizleri_Yanlis" />
                                    <rad:GridBoundColumn UniqueName="Net" DataField="Net" HeaderText="KazanimAnalizleri_Net" />
                                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                </Columns>
                                <DetailTables>
                                    <rad:GridTableView DataKeyNames="SinavOgrenciID">
                                        <Columns>
                                            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="KazanimAnalizleri_DersAdi" />
                                            <rad:GridBoundColumn UniqueName="Dogru" DataField="Dogru" HeaderText="KazanimAnalizleri_Dogru" />
                                            <rad:GridBoundColumn UniqueName="Yanlis" DataField="Yanlis" HeaderText="KazanimAnalizleri_Yanlis" />
                                            <rad:GridBoundColumn UniqueName="Net" DataField="Net" HeaderText="KazanimAnalizleri_Net" />
                                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                        </Columns>
                                    </rad:GridTableView>
                                </DetailTables>
                            </rad:GridTableView>
                        </DetailTables>
                    </rad:GridTableView>
                </DetailTables>
            </rad:GridTableView>
        </DetailTables>
    </MasterTableView>
</b:bGrid>
<b:bGrid ID="CD" runat="server" Visible="false" AutoGenerateColumns="false" OnNeedDataSource="C2_NeedDataSource" OnDetailTableDataBind="CD_DetailTableDataBind">
    <MasterTableView>
        <Columns>
            <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
            <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" HeaderText="KazanimAnalizleri_OkulAdi" />
            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
        </Columns>
        <DetailTables>
            <rad:GridTableView DataKeyNames="OkulID">
                <Columns>
                    <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                    <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                    <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="KazanimAnalizleri_DersAdi" />
                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView DataKeyNames="EgitimYiliID">
                        <Columns>
                            <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                            <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                            <rad:GridBoundColumn UniqueName="EgitimYiliID" DataField="EgitimYiliID" HeaderText="KazanimAnalizleri_EgitimYili" />
                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                        </Columns>
                        <DetailTables>
                            <rad:GridTableView DataKeyNames="SinifID">
                                <Columns>
                                    <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="EgitimYiliID" DataField="EgitimYiliID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="SinifID" DataField="SinifID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="KazanimAnalizleri_SinifKodu" />
                                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                </Columns>
                                <DetailTables>
                                    <rad:GridTableView DataKeyNames="UserID">
                                        <Columns>
                                            <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                                            <rad:GridBoundColumn UniqueName="EgitimYiliID" DataField="EgitimYiliID" Display="false" />
                                            <rad:GridBoundColumn UniqueName="UserID" DataField="UserID" Display="false" />
                                            <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="KazanimAnalizleri_OgrenciNumarasi" />
                                            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="KazanimAnalizleri_Adi" />
                                            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="KazanimAnalizleri_Soyadi" />
                                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                        </Columns>
                                        <DetailTables>
                                            <rad:GridTableView DataKeyNames="SinavOgrenciID">
                                                <Columns>
                                                    <rad:GridBoundColumn UniqueName="SinavKodu" DataField="SinavKodu" HeaderText="KazanimAnalizleri_SinavKodu" />
                                                    <rad:GridBoundColumn UniqueName="Dogru" DataField="Dogru" HeaderText="KazanimAnalizleri_Dogru" />
                                                    <rad:GridBoundColumn UniqueName="Yanlis" DataField="Yanlis" HeaderText="KazanimAnalizleri_Yanlis" />
                                                    <rad:GridBoundColumn UniqueName="Net" DataField="Net" HeaderText="KazanimAnalizleri_Net" />
                                                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                                </Columns>
                                            </rad:GridTableView>
                                        </DetailTables>
                                    </rad:GridTableView>
                                </DetailTables>
                            </rad:GridTableView>
                        </DetailTables>
                    </rad:GridTableView>
                </DetailTables>
            </rad:GridTableView>
        </DetailTables>
    </MasterTableView>
</b:bGrid>
<table id="TableKurum" runat="server" visible="false">
    <tr><td>
        <b:bGrid ID="CK" runat="server" AutoGenerateColumns="false" OnNeedDataSource="C2_NeedDataSource" OnDetailTableDataBind="CD_DetailTableDataBind" OnSelectedIndexChanged="CK_SelectedIndexChanged">
            <ClientSettings EnablePostBackOnRowClick="true" />
            <MasterTableView>
                <Columns>
                    <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                    <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" HeaderText="KazanimAnalizleri_OkulAdi" />
                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView DataKeyNames="OkulID">
                        <Columns>
                            <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                            <rad:GridBoundColumn UniqueName="DersID" DataField="DersID" Display="false" />
                            <rad:GridBoundColumn UniqueName="DersAdi" DataField="DersAdi" HeaderText="KazanimAnalizleri_DersAdi" />
                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                        </Columns>
                    </rad:GridTableView>
                </DetailTables>
            </MasterTableView>
        </b:bGrid>
    </td></tr>
    <tr><td id="tdGraphics" runat="server"><b:bPanel ID="bPanelGraphics" runat="server" /></td></tr>
</table>
<table id="TableSinif" runat="server" visible="false">
    <tr><td>
        <b:bGrid ID="CS" runat="server" AutoGenerateColumns="false" OnNeedDataSource="C2_NeedDataSource" OnDetailTableDataBind="CS_DetailTableDataBind" OnSelectedIndexChanged="CS_SelectedIndexChanged">
            <ClientSettings EnablePostBackOnRowClick="true" />
            <MasterTableView DataKeyNames="OkulAdi">
                <Columns>
                    <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                    <rad:GridBoundColumn UniqueName="OkulAdi" DataField="OkulAdi" HeaderText="KazanimAnalizleri_OkulAdi" />
                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                </Columns>
                <DetailTables>
                    <rad:GridTableView DataKeyNames="OkulID">
                        <Columns>
                            <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                            <rad:GridBoundColumn UniqueName="SeviyeID" DataField="SeviyeID" Display="false" />
                            <rad:GridBoundColumn UniqueName="SeviyeKodu" DataField="SeviyeKodu" HeaderText="KazanimAnalizleri_Seviye" />
                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                        </Columns>
                        <DetailTables>
                            <rad:GridTableView DataKeyNames="SeviyeID">
                                <Columns>
                                    <rad:GridBoundColumn UniqueName="OkulID" DataField="OkulID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="SinifID" DataField="SinifID" Display="false" />
                                    <rad:GridBoundColumn UniqueName="SinifKodu" DataField="SinifKodu" HeaderText="KazanimAnalizleri_SinifKodu" />
                                    <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                </Columns>
                                <DetailTables>
                                    <rad:GridTableView DataKeyNames="SinifID">
                                        <Columns>
                                            <rad:GridBoundColumn UniqueName="OgrenciID" DataField="OgrenciID" Display="false" />
                                            <rad:GridBoundColumn UniqueName="OgrenciNumarasi" DataField="OgrenciNumarasi" HeaderText="KazanimAnalizleri_OgrenciNumarasi" />
                                            <rad:GridBoundColumn UniqueName="Adi" DataField="Adi" HeaderText="KazanimAnalizleri_Adi" />
                                            <rad:GridBoundColumn UniqueName="Soyadi" DataField="Soyadi" HeaderText="KazanimAnalizleri_Soyadi" />
                                            <rad:GridBoundColumn UniqueName="BasariYuzde" DataField="BasariYuzde" HeaderText="KazanimAnalizleri_BasariYuzde" />
                                        </Columns>
                                    </rad:GridTableView>
                                </DetailTables>
                            </rad:GridTableView>
                        </DetailTables>
                    </rad:GridTableView>
                </DetailTables>
            </MasterTableView>
        </b:bGrid>
    </td>
    <td id="tdSinifKurum" runat="server">
        <b:bPanel ID="bPanelSinif" runat="server" />
        <uc:OgrenciIzlemeDers ID="OgrenciIzlemeDers" runat="server" Visible="false" />
    </td></tr>
</table>
