using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_announcements
{
    protected bLoadingPanel bLoadingPanel_AllControls;
    protected Telerik.WebControls.RadAjaxPanel radAjaxPanel_AllControls;
    protected bPanel bPanel_K12GARTEDOR;
    protected bTabStript RadTabStrip1;
    protected HtmlGenericControl divOkulBilgisi;
    protected bLabel bLabel1;
    protected bLegendLabel bLegendLabel_OkulAdi;
    protected bLabel bLabel4;
    protected bLegendLabel bLegendLabel_AlriniaKodu;
    protected bLabel bLabel2;
    protected bLegendLabel bLegendLabel_AnaKurum;
    protected bLabel bLabel3;
    protected bLegendLabel bLegendLabel_KurumSayisi;
    protected bLabel bLabel8;
    protected bLegendLabel bLegendLabel_SinavSayisi;
    protected bLabel bLabel7;
    protected bLegendLabel bLegendLabel_OgretmenSayisi;
    protected bLabel bLabel5;
    protected bLegendLabel bLegendLabel_Sinifsayisi;
    protected bLabel bLabel6;
    protected bLegendLabel bLegendLabel_OgrenciSayisi;
    protected HtmlGenericControl divOgretimProgrami;
    protected bDropDownList bDropDownList_Seviyeler;
    protected bButton bbutton_Getir;
    protected bTreeView bTreeView_OgretmenKonu;
    protected HtmlGenericControl divKullanici;
    protected BelteRio.WellaRix.DesktopModules.Sabitler.KullaniciBilgisiViewer kBV;
    protected bLegendLabel bLegendLabel;
    protected HtmlGenericControl YoneltmeDiv;
    protected Telerik.WebControls.RadRotator ROT;
    protected bPanel bPanel_KWEB;
    protected bGrid C2;
    protected DesktopModules_Izleme_KisiselDersIstatistik dersIstatistikleri;
    protected bPanel bPanel1;
    protected BelteRio.WellaRix.DesktopModules.Ogretmen.OgretmenSinavlari OgretmenSinavlari;
    protected Sinavlarim OgrenciSinavlari;
    protected HiddenField hdnDetayURL;
    protected bWindow BWindow;
}
