<%@ Control Language="C#" AutoEventWireup="true" Inherits="BelteRio.WellaRix.DesktopModules.Reports.OD.ReportWizard" %>
<%@ Register TagPrefix="uc" TagName="KategoriSelector" Src="~/DesktopModules/Reports/OD/Selectors/KategoriSelector.ascx" %>
<%@ Register TagPrefix="uc" TagName="SinifSelector" Src="~/DesktopModules/Reports/OD/SinifSelector.ascx" %>
<%-- The reports of the active exam as a tree; a leaf shows its panel (divN, N the node's value)
     with its options and its report button; the selectors pane gives the classes and categories. --%>
<b:bPanel ID="MainPanel" runat="server" Text="Menu_OD_ReportWizard">
<rad:RadSplitter ID="Radsplitter" runat="server">
    <rad:RadPane ID="radPaneTW" runat="server">
        <b:bLabel ID="bLabelSinav" runat="server" />
        <asp:HiddenField ID="hdnSelectedNode" runat="server" />
        <b:bTreeView ID="bTRW" runat="server" OnNodeClick="bTRW_NodeClick" />
    </rad:RadPane>
    <rad:RadPane ID="radpaneSelectors" runat="server" Visible="false">
        <uc:KategoriSelector ID="KategoriSelectorMain" runat="server" />
        <div id="divSinifSelector" runat="server"><uc:SinifSelector ID="SinifSelector" runat="server" /></div>
    </rad:RadPane>
    <rad:RadPane ID="radPaneListe" runat="server">
        <div id="divBlank" runat="server"><b:bLabel ID="bLabelblank" runat="server" Text="ReportWizard_RaporSeciniz" /></div>
        <div id="div0" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel3" runat="server" Text="ReportWizard_TumListeler_OkulTuruneGorePuanDersNetleri" />
            <b:bLabel ID="blabel7" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulTurleri_PuanDerslerBazinda" runat="server" />
            <b:bLabel ID="blabel8" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulTurleri_PuanDerslerBazinda" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulTurleri_PuanDerslerBazinda_Click" />
        </div>
        <div id="div1" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel6" runat="server" Text="ReportWizard_TumListeler_EnBasariliOgrenciler" />
            <b:bLabel ID="blabel14" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_EnBasariliOgrenci_PuanTuru" runat="server" />
            <b:bLabel ID="blabel13" runat="server" Text="ReportWizard_OgrenciSayisi" />
            <b:bTextBox ID="bTextBox_SinavBazindaListe_EnBasariliOgrenci_OgrenciSayisi" runat="server" />
            <b:bLinkButton ID="bLinkButton_SinavBazindaListe_EnBasariliOgrenci" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_SinavBazindaListe_EnBasariliOgrenci_Click" />
        </div>
        <div id="div2" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel23" runat="server" Text="ReportWizard_TumListeler_MaddeAnalizleri" />
            <b:bLinkButton ID="bLinkButton_TumListeler_MaddeAnalizleri" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_TumListeler_MaddeAnalizleri_Click" />
        </div>
        <div id="div3" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel25" runat="server" Text="ReportWizard_TumListeler_Detayli_MaddeAnalizleri" />
            <b:bLinkButton ID="bLinkButton_TumListeler_Detayli_MaddeAnalizleri" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_TumListeler_Detayli_MaddeAnalizleri_Click" />
        </div>
        <div id="div4" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel26" runat="server" Text="ReportWizard_TumListeler_EnBasariliSiniflar" />
            <b:bLabel ID="blabel34" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_TumListeler_EnBasariliSiniflar" runat="server" />
            <b:bLabel ID="blabel35" runat="server" Text="ReportWizard_SinifSayisi" />
            <b:bTextBox ID="bTextBox_TumListeler_EnBasariliSiniflar" runat="server" />
            <b:bLinkButton ID="bLinkButton1" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_SinavBazindaListe_EnBasariliSinif_Click" />
        </div>
        <div id="div5" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel33" runat="server" Text="ReportWizard_TumListeler_SinavaKatilimOranlari" />
            <b:bLabel ID="blabel41" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_KatilimOraniOrder" runat="server" />
            <b:bLinkButton ID="bLinkButton3" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_SinavBazindaListe_SinavKatilimOranlari_Click" />
        </div>
        <div id="div6" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel36" runat="server" Text="ReportWizard_TumListeler_SinavBazindaKonuAnalizi" />
            <b:bLinkButton ID="bLinkButton5" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_SinavBazindaListe_KonuAnalizi_Click" />
        </div>
        <div id="div100" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel" runat="server" Text="ReportWizard_IlcelereListeler_PuanBazinda" />
            <b:bLabel ID="blabel1" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_PuanTuru" runat="server" />
            <b:bLabel ID="blabel2" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_SiralamaPuanBazinda" runat="server" />
            <b:bLinkButton ID="bLinkButton_PuanBazinda" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_PuanBazinda_Click" />
        </div>
        <div id="div101" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel1" runat="server" Text="ReportWizard_IlcelereListeler_DersBazinda" />
            <b:bLabel ID="blabel3" runat="server" Text="ReportWizard_Ders" />
            <b:bDropDownList ID="bDropDownList_SinavDersleri" runat="server" />
            <b:bLabel ID="blabel4" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_SiralamaDersBazinda" runat="server" />
            <b:bLinkButton ID="bLinkButton_DersBazinda" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_DersBazinda_Click" />
        </div>
        <div id="div102" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel2" runat="server" Text="ReportWizard_IlcelereListeler_PuanDersBazinda" />
            <b:bLabel ID="blabel5" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_PuanTuru_Dersler" runat="server" />
            <b:bLabel ID="blabel6" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_SiralamaPuanBazinda_Dersler" runat="server" />
            <b:bLinkButton ID="bLinkButton_PuanTuru_Dersler" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_PuanTuru_Dersler_Click" />
        </div>
        <div id="div103" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel7" runat="server" Text="ReportWizard_TumListeler_EnBasariliOgrenciler" />
            <b:bLabel ID="blabel17" runat="server" Text="ReportWizard_Ilce" />
            <b:bDropDownList ID="bDropDownList_IlceListeleri_IlceAdi" runat="server" />
            <b:bLabel ID="blabel15" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru" runat="server" />
            <b:bLabel ID="blabel16" runat="server" Text="ReportWizard_OgrenciSayisi" />
            <b:bTextBox ID="bTextBox_IlceListeleri_EnBasariliOgrenci_OgrenciSayisi" runat="server" />
            <b:bLinkButton ID="bLinkButton_IlceListeleri_EnBasariliOgrenci" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_IlceListeleri_EnBasariliOgrenci_Click" />
        </div>
        <div id="div104" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel34" runat="server" Text="ReportWizard_TumListeler_SinavaKatilimOranlari" />
            <b:bLabel ID="blabel43" runat="server" Text="ReportWizard_Ilce" />
            <b:bDropDownList ID="bDropDownList_IlceBazinda_SinavaKatilimOranlari_Ilce" runat="server" />
            <b:bLabel ID="blabel42" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_KatilimOraniIlceOrder" runat="server" />
            <b:bLinkButton ID="bLinkButton_IlceBazindaListe" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_IlceBazindaListe_SinavKatilimOranlari_Click" />
        </div>
        <div id="div105" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel35" runat="server" Text="ReportWizard_TumListeler_IlceBazindaKonuAnalizi" />
            <b:bLabel ID="blabel44" runat="server" Text="ReportWizard_Ilce" />
            <b:bDropDownList ID="bDropDownList_IlceBazindaKonuAnalizi" runat="server" />
            <b:bLabel ID="blabel45" runat="server" Text="ReportWizard_Ders" />
            <b:bDropDownList ID="bDropDownList_KonuAnaliziIlce_Ders" runat="server" />
            <b:bLinkButton ID="bLinkButton4" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_IlceBazindaListe_KonuAnalizi_Click" />
        </div>
        <div id="div106" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel37" runat="server" Text="ReportWizard_TumListeler_KonuBazindaIlceAnalizi" />
            <b:bLabel ID="blabel48" runat="server" Text="ReportWizard_Ders" />
            <b:bDropDownList ID="bDropDownList_KonuBazindaIlceAnalizi_Dersler" runat="server" />
            <b:bLinkButton ID="bLinkButton_KonuBazindaIlceAnalizi_Dersler" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_KonuBazindaIlceAnalizi_Dersler_Click" />
        </div>
        <div id="div107" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel38" runat="server" Text="ReportWizard_TumListeler_DersBazindaIlceAnalizi" />
            <b:bLinkButton ID="bLinkButton_DersBazindaIlceAnalizi" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_DersBazindaIlceAnalizi_Click" />
        </div>
        <div id="div108" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel39" runat="server" Text="ReportWizard_TumListeler_DersBazindaIlceAnalizi_Matrix" />
            <b:bLinkButton ID="bLinkButton_DersBazindaIlceAnalizi_Dersler" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_DersBazindaIlceAnalizi_Dersler_Click" />
        </div>
        <div id="div109" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel45" runat="server" Text="ReportWizard_TumListeler_IlceBazindaOrtalamaPuan_GecmisSinavlar" />
            <b:bLinkButton ID="bLinkButton11" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_IlcelerPuanAnalizi_GecmisSinavlar_Click" />
        </div>
        <div id="div110" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel46" runat="server" Text="ReportWizard_IlceListeleri_GecmisSinavlarDers" />
            <b:bLabel ID="blabel49" runat="server" Text="ReportWizard_Ders" />
            <b:bDropDownList ID="bDropDownList_IlceDersGecmisSinavBasarilari" runat="server" />
            <b:bLinkButton ID="bLinkButton12" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_IlceGecmisSinavlarDers_Click" />
        </div>
        <div id="div201" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel4" runat="server" Text="ReportWizard_OkulListeleri_PuanBazinda" />
            <b:bLabel ID="blabel9" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_PuanTuru_Okul" runat="server" />
            <b:bLabel ID="blabel10" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_SiralamaPuanBazinda_Okul" runat="server" />
            <b:bLinkButton ID="bLinkButton_PuanBazinda_Okul" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_PuanBazinda_Okul_Click" />
        </div>
        <div id="div202" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel5" runat="server" Text="ReportWizard_OkulListeleri_DersBazinda" />
            <b:bLabel ID="blabel46" runat="server" Text="ReportWizard_Ilce" />
            <b:bDropDownList ID="bDropDownList_OkulListeleri_DersBazinda_IlceAdi" runat="server" />
            <b:bLabel ID="blabel11" runat="server" Text="ReportWizard_Ders" />
            <b:bDropDownList ID="bDropDownList_SinavDersleri_Okul" runat="server" />
            <b:bLabel ID="blabel12" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_SiralamaDersBazinda_Okul" runat="server" />
            <b:bLinkButton ID="bLinkButton_DersBazinda_Okul" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_DersBazinda_Okul_Click" />
        </div>
        <div id="div203" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel29" runat="server" Text="ReportWizard_OkulListeleri_GecmisSinavlar" />
            <b:bLabel ID="blabel50" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulListeleri_GecmisSinavlar" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulListeleri_GecmisSinavlar_Click" />
        </div>
        <div id="div204" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel30" runat="server" Text="ReportWizard_OkulListeleri_GecmisSinavlarDers" />
            <b:bLabel ID="blabel38" runat="server" Text="ReportWizard_Ders" />
            <b:bDropDownList ID="bDropDownList_GecmisSinavlarDers" runat="server" />
            <b:bLinkButton ID="bLinkButton_GecmisSinavlarDers" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_GecmisSinavlarDers_Click" />
        </div>
        <div id="div301" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel8" runat="server" Text="ReportWizard_TumListeler_EnBasariliOgrenciler" />
            <b:bLabel ID="blabel19" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_PuanTuru" runat="server" />
            <b:bLabel ID="blabel20" runat="server" Text="ReportWizard_OgrenciSayisi" />
            <b:bTextBox ID="bTextBox_OkulIciListeler_OgrenciSayisi" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_EnBasariliOgrenciler" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_EnBasariliOgrenciler_Click" />
        </div>
        <div id="div306" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel13" runat="server" Text="ReportWizard_TumListeler_EnBasariliOgrenciler_OkulDahil" />
            <b:bLabel ID="blabel27" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_PuanTuru_OkulDahil" runat="server" />
            <b:bLabel ID="blabel28" runat="server" Text="ReportWizard_OgrenciSayisi" />
            <b:bTextBox ID="bTextBox_OkulIciListeler_PuanTuru_OkulDahil" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_PuanTuru_OkulDahil" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_PuanTuru_OkulDahil_Click" />
        </div>
        <div id="div302" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel9" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleri_SinavSiraliListe" />
            <b:bLabel ID="blabel18" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_OgrenciListeleri_SinavSiraliListe" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_Click" />
        </div>
        <div id="div303" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel11" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleri_OkulSiraliListe" />
            <b:bLabel ID="blabel22" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe" runat="server" />
            <b:bLabel ID="blabel24" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe_SiralamaTuru" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_OgrenciListeleri_OkulSiraliListe" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleri_OkulSiraliListe_Click" />
        </div>
        <div id="div304" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel10" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe" />
            <b:bLabel ID="blabel21" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe" runat="server" />
            <b:bLabel ID="blabel25" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_Siralama" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_Click" />
        </div>
        <div id="div305" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel12" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan" />
            <b:bLabel ID="blabel23" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan" runat="server" />
            <b:bLabel ID="blabel26" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan_Siralama" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan_Click" />
        </div>
        <div id="div351" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel14" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe" />
            <b:bLabel ID="blabel29" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe" runat="server" />
            <b:bLabel ID="blabel36" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe_Siralama" runat="server" />
            <b:bLinkButton ID="bLinkButtonb_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe_Click" />
        </div>
        <div id="div352" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel15" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe" />
            <b:bLabel ID="blabel30" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe" runat="server" />
            <b:bLabel ID="blabel37" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe_Siralama" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe_Click" />
        </div>
        <div id="div353" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel16" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok" />
            <b:bLabel ID="blabel31" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok" runat="server" />
            <b:bLabel ID="blabel32" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok_Siralama" runat="server" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok_Click" />
        </div>
        <div id="div354" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel28" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu" />
            <b:bLabel ID="blabel39" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu" runat="server" />
            <b:bLinkButton ID="bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Click" />
        </div>
        <div id="div355" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel31" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim" />
            <b:bLabel ID="blabel40" runat="server" Text="ReportWizard_Siralama" />
            <b:bDropDownList ID="bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim" runat="server" />
            <b:bLinkButton ID="bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim_Click" />
        </div>
        <div id="div356" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel32" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu" />
            <b:bLinkButton ID="bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu_Click" />
        </div>
        <div id="div400" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel17" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciKarneleri" />
            <b:bLabel ID="blabel33" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="BDropDownList_KarneTuru" runat="server" />
            <b:bLinkButton ID="bLinkButton_KarneTuru" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_KarneTuru_Click" />
            <b:bLegendLabel ID="bLegendLabel18" runat="server" Text="ReportWizard_OkulIciListeler_OgrenciKarneleri" />
        </div>
        <div id="div451" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel19" runat="server" Text="ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular_Click" />
        </div>
        <div id="div452" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel20" runat="server" Text="ReportWizard_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar_Click" />
        </div>
        <div id="div453" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel21" runat="server" Text="ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular_Click" />
        </div>
        <div id="div454" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel40" runat="server" Text="ReportWizard_OkulIciListeler_KonuAnalizleri_OkulBazindaKonular" />
            <b:bLinkButton ID="bLinkButton6" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_KonuAnalizleri_OkulBazindaKonular_Click" />
        </div>
        <div id="div501" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel22" runat="server" Text="ReportWizard_OkulIciListeler_MaddeAnalizleri_SinifBazinda" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_MaddeAnalizleri_SinifBazinda" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_MaddeAnalizleri_SinifBazinda_Click" />
        </div>
        <div id="div502" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel24" runat="server" Text="ReportWizard_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda" />
            <b:bLinkButton ID="bLinkButton_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda_Click" />
        </div>
        <div id="div551" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel27" runat="server" Text="ReportWizard_OkulIciListeler_KazanimAnalizleri_OgrenciBazinda" />
            <b:bLinkButton ID="bLinkButton2" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_KazanimAnalizleri_OgrenciBazinda_Click" />
        </div>
        <div id="div701" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel42" runat="server" Text="ReportWizard_OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi" />
            <b:bLinkButton ID="bLinkButton8" runat="server" Text="ReportWizard_RaporAl" OnClick="OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi_Click" />
        </div>
        <div id="div702" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel43" runat="server" Text="ReportWizard_OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi" />
            <b:bLinkButton ID="bLinkButton9" runat="server" Text="ReportWizard_RaporAl" OnClick="OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi_Click" />
        </div>
        <div id="div703" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel44" runat="server" Text="ReportWizard_OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi" />
            <b:bLinkButton ID="bLinkButton10" runat="server" Text="ReportWizard_RaporAl" OnClick="OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi_Click" />
        </div>
        <div id="div600" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel41" runat="server" Text="ReportWizard_SinavaGirmeyenOgrenciler" />
            <b:bLinkButton ID="bLinkButton7" runat="server" Text="ReportWizard_RaporAl" OnClick="bLinkButton_OkulIciListeler_SinavaGirmeyenOgrenciler_Click" />
        </div>
        <div id="div721" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel47" runat="server" Text="ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde" />
            <b:bLinkButton ID="bLinkButton13" runat="server" Text="ReportWizard_RaporAl" OnClick="ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde_Click" />
        </div>
        <div id="div722" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel48" runat="server" Text="ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi" />
            <b:bLabel ID="blabel51" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_SinifPuanFrekansListesi_PuanTuru" runat="server" />
            <b:bLinkButton ID="bLinkButton14" runat="server" Text="ReportWizard_RaporAl" OnClick="ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi_Click" />
        </div>
        <div id="div723" runat="server" visible="false">
            <b:bLegendLabel ID="bLegendLabel49" runat="server" Text="ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi" />
            <b:bLabel ID="blabel52" runat="server" Text="ReportWizard_PuanTuru" />
            <b:bDropDownList ID="bDropDownList_SinifDers_PuanFrekansListesi" runat="server" />
            <b:bRadioButton ID="BRadioButton_Net" runat="server" GroupName="SonucTipi" Text="ReportWizard_Net" Checked="true" />
            <b:bRadioButton ID="BRadioButton_Dogru" runat="server" GroupName="SonucTipi" Text="ReportWizard_Dogru" />
            <b:bLinkButton ID="bLinkButton15" runat="server" Text="ReportWizard_RaporAl" OnClick="ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi_Click" />
        </div>
    </rad:RadPane>
</rad:RadSplitter>
</b:bPanel>
