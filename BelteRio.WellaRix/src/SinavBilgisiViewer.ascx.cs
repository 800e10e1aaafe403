/*
 * Shows an exam's summary fields and, on request, two detail grids of its sections and its topic
 * distribution. On the first request that carries "sid", the exam id is kept in ViewState and load
 * fills the text fields. Whether details are visible is held in a custom "AyrintiGostriliyor"
 * attribute on the link button, "1" for shown and "0" for hidden. The link's click handler toggles
 * that flag, and both grids' NeedDataSource handlers query data only while it is "1". A "detail"
 * query value can force the panel open when the page loads.
 */
using System;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

using BelteRio.OD.Business.Entities;

using BelteRio.SNV.Business.Entities;

using BelteRio.KA.Business;

public partial class DesktopModules_Sinav_SinavBilgisiViewer : PortalModuleControl
{
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtDuzenleyenKurum, txtSinavKodu, txtSinavAciklamasi, txtSinavTuru;
    protected BelteRio.Web.ToolboxControls.Component.bDateTimePicker dtpSinavTarihi;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton hypAyrintiGoster;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divAyrinti;
    protected BelteRio.Web.ToolboxControls.Component.bGrid grdSinavBolumleri, grdSinavKonuDagilimi;
    /// <summary>
    /// ViewState key under which the exam id survives postbacks.
    /// </summary>
    private const string VIEWSTATE_SINAVID = "VIEWSTATE_SINAVID";

    #region Properties

    /// <summary>
    /// Returns an empty string when no id is stored; Page_Load treats empty as "summary not loaded
    /// yet".
    /// </summary>
    public string sinavID
    {
        get
        {
            if (this.ViewState[VIEWSTATE_SINAVID] != null)
            {
                return this.ViewState[VIEWSTATE_SINAVID].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            this.ViewState[VIEWSTATE_SINAVID] = value;
        }
    }

    /// <summary>
    /// Three states: null means no explicit request, while true or false is a choice taken from the
    /// "detail" query value. The value is read back by converting its string form.
    /// </summary>
    public bool? AyrintiGoster
    {
        get
        {
            if (this.ViewState["AyrintiGoster"] != null)
            {
                return Convert.ToBoolean(this.ViewState["AyrintiGoster"].ToString());
            }
            else
            {
                return null;
            }
        }
        set
        {
            this.ViewState["AyrintiGoster"] = value;
        }
    }

    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        // Loading happens once: later postbacks already have sinavID set, so the exam is not
        // fetched again, and the detail choice is reset on that first load.
        if (this.Request.QueryString["sid"] != null && sinavID == string.Empty)
        {
            this.sinavID = this.Request.QueryString["sid"];
            this.load();
            AyrintiGoster = null;
        }

        if (this.Request.QueryString["detail"] != null)
        {
            // Only "1" turns details on; any other value, including an empty one, stores false.
            AyrintiGoster = (this.Request.QueryString["detail"] == "1");
        }

        if (AyrintiGoster != null)
        {
            if (AyrintiGoster.Value)
            {
                divAyrinti.Style.Add("display", "block");
                hypAyrintiGoster.Text = ResourceManager.GetString("SinavBilgisiViewer_AyrintiyiKaldir");
                hypAyrintiGoster.Attributes.Add("AyrintiGostriliyor", "1");
                grdSinavBolumleri.Rebind();
                grdSinavKonuDagilimi.Rebind();
                // Returning here skips the default "0" below, which would otherwise be added only
                // when the attribute is missing.
                return;
            }
        }

        // Gives the flag a starting value, because the click handler calls ToString on it without
        // a null check.
        if (this.hypAyrintiGoster.Attributes["AyrintiGostriliyor"] == null)
        {
            this.hypAyrintiGoster.Attributes.Add("AyrintiGostriliyor", "0");
        }
    }

    protected void hypAyrintiGoster_Click(object sender, EventArgs e)
    {
        if (this.hypAyrintiGoster.Attributes["AyrintiGostriliyor"].ToString() == "1")
        {
            divAyrinti.Style.Add("display", "none");
            hypAyrintiGoster.Text = ResourceManager.GetString("SinavBilgisiViewer_AyrintiGoster");
            hypAyrintiGoster.Attributes.Add("AyrintiGostriliyor", "0");
        }
        else
        {
            divAyrinti.Style.Add("display", "block");
            hypAyrintiGoster.Text = ResourceManager.GetString("SinavBilgisiViewer_AyrintiyiKaldir");
            hypAyrintiGoster.Attributes.Add("AyrintiGostriliyor", "1");
            // The flag is set to "1" before the rebinds, so the NeedDataSource handlers pass their
            // check and query data.
            grdSinavBolumleri.Rebind();
            grdSinavKonuDagilimi.Rebind();
        }
    }

    protected void grdSinavBolumleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // While details are hidden no query runs, and the grid keeps whatever data source it
        // already had.
        if (hypAyrintiGoster.Attributes["AyrintiGostriliyor"] != null && hypAyrintiGoster.Attributes["AyrintiGostriliyor"].ToString() == "1")
        {
            BolumKategorileriBLL bolumKategoriController = new BolumKategorileriBLL();
            grdSinavBolumleri.DataSource = bolumKategoriController.Find_ForSinavBilgisi(this.sinavID);
        }
    }

    protected void grdSinavBolumleri_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem gridItem = e.Item;

        if (gridItem.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)gridItem)["Sira"].Text = ResourceManager.GetString("SinavBilgisiViewer_Sira");
            ((GridHeaderItem)gridItem)["Bolumu"].Text = ResourceManager.GetString("SinavBilgisiViewer_Bolumu");
            ((GridHeaderItem)gridItem)["Agirlik"].Text = ResourceManager.GetString("SinavBilgisiViewer_Agirlik");
            ((GridHeaderItem)gridItem)["SoruSayisi"].Text = ResourceManager.GetString("SinavBilgisiViewer_SoruSayisi");
        }

        if (gridItem.ItemType == GridItemType.Item || gridItem.ItemType == GridItemType.AlternatingItem)
        {
            ((GridDataItem)gridItem)["Sira"].Text = (grdSinavBolumleri.Items.Count + 1).ToString();

            ((GridDataItem)gridItem)["Agirlik"].Text = ((GridDataItem)gridItem)["Agirlik"].Text + " %";
        }
    }

    protected void grdSinavKonuDagilimi_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        if (hypAyrintiGoster.Attributes["AyrintiGostriliyor"] != null && hypAyrintiGoster.Attributes["AyrintiGostriliyor"] == "1")
        {
            SinavDersveKonulariBLL SinavDersveKonulariController = new SinavDersveKonulariBLL();
            grdSinavKonuDagilimi.DataSource = SinavDersveKonulariController.FindSinavDersVeKonulariForSinavBilgisi(this.sinavID);
        }
    }

    protected void grdSinavKonuDagilimi_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem gridItem = e.Item;

        if (gridItem.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)gridItem)[DersBLL.DAL.FIELD_DERSADI].Text = ResourceManager.GetString("SinavBilgisiViewer_DersAdi");
            ((GridHeaderItem)gridItem)[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].Text = ResourceManager.GetString("SinavBilgisiViewer_Konu");
            ((GridHeaderItem)gridItem)["KonudakiSoruSayisi"].Text = ResourceManager.GetString("SinavBilgisiViewer_SoruSayisi");

        }
    }

    /// <summary>
    /// Lookups run in a chain: the exam gives OkulID, the school gives KurumID, and the institution
    /// gives the organiser's name. Each step needs the one before it, and sinavID must be set
    /// first.
    /// </summary>
    public void load()
    {
        SinavlarBLL Sinav = new SinavlarBLL();
        Sinav.Get(this.sinavID);

        OkulBLL Okul = new OkulBLL();
        Okul.ConvertToEntity(OkulBLL.Get(Sinav.OkulID));

        KurumBLL Kurum = new KurumBLL();
        Kurum.ConvertToEntity(KurumBLL.Get(Okul.KurumID));

        this.txtDuzenleyenKurum.Text = Kurum.KurumAdi;
        this.txtSinavKodu.Text = Sinav.SinavKodu;
        this.txtSinavAciklamasi.Text = Sinav.SinavAciklamasi;
        // The exam type is shown as the resource description of its SinavTurleri enum value, not
        // as the raw id.
        this.txtSinavTuru.Text = ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavTurleri), Sinav.SinavTurID);
        this.dtpSinavTarihi.SelectedDate = Sinav.SinavTarihi;
    }
}
