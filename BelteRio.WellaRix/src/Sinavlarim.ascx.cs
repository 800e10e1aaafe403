/*
 * Lists Sinav rows for the current user in grdSinavlar, filtered by keyword text, completion state
 * and the Ders and Konu dropdowns, with a tab strip that switches the isOgrenciSinavlari flag.
 * Every grid refresh goes through Rebind, which raises NeedDataSource and so calls load; load
 * reads all the filter controls and the ViewState-backed properties and queries SinavlarBLL. The
 * first request fills the completion and Ders dropdowns, and choosing a Ders refills Konu. The
 * search button, the tab strip and loadSinavByDersIDDugumID reset paging before rebinding.
 * ItemDataBound then localizes the headers and builds each row's links, in one way for users in
 * the Ogrenci role and in another for everyone else.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.KA.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Xml;


public class Sinavlarim : BelteRio.GNL.Business.PortalModuleControl
{
    protected bTabStript RadTabStrip1;
    protected bLabel bLabelKelimeArama;
    protected bTextBox txtAranacakKelime;
    protected bDropDownList bDropDownList_SinavTamamlandi;
    protected bLabel bLabel1;
    protected bDropDownList bDropDownList_Ders;
    protected bDropDownList bDropDownList_Konu;
    protected bButton btnAra;
    protected bGrid grdSinavlar;


    #region PROPERTIES

    /// <summary>
    /// Kept in ViewState so the tab choice survives postbacks. It reads as true until a tab click
    /// or a caller sets it, so that is the value used when the tabs are hidden for Dershane.
    /// </summary>
    public bool isOgrenciSinavlari
    {
        get
        {
            if (ViewState["isOgrenciSinavlari"] == null) return true;
            else return (bool)ViewState["isOgrenciSinavlari"];
        }
        set
        {
            ViewState["isOgrenciSinavlari"] = value;
        }
    }

    /// <summary>
    /// Once a value is stored, load queries with that ID instead of the signed-in user's. Until
    /// then, each read falls back to currentUser.Kullanici.UserID.
    /// </summary>
    public string UserID
    {
        get
        {
            if (ViewState["UserID"] == null)
                return currentUser.Kullanici.UserID;
            else
                return ViewState["UserID"].ToString();
        }
        set { ViewState["UserID"] = value; }
    }
    #endregion

    #region OVERRIDES

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
    }
    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {

        #region AjaxSettings

        // Ajax settings are registered on every request, not only the first. The search button
        // updates both the grid and the completion dropdown, and a Ders change updates only Konu.
        // blp is passed as the loading panel even when the master has none.
        if (Page.Master != null)
        {
            RadAjaxManager ram = (RadAjaxManager)Page.Master.FindControl("ramMain");
            if (ram != null)
            {
                bLoadingPanel blp = (bLoadingPanel)Page.Master.FindControl("blp");

                // Arama kutusu
                ram.AjaxSettings.AddAjaxSetting(btnAra, grdSinavlar, blp);
                
                ram.AjaxSettings.AddAjaxSetting(btnAra, bDropDownList_SinavTamamlandi, blp);
                ram.AjaxSettings.AddAjaxSetting(bDropDownList_Ders, bDropDownList_Konu, blp);
            }
        }

        #endregion

        if (!Page.IsPostBack)
        {
            // Rebind raises NeedDataSource, so load runs here before the dropdowns below are
            // filled. load maps a -1 completion value to NotYaz and gets empty Ders and Konu
            // values.
            grdSinavlar.Rebind();  // sayfa ilk açýldýðýnda DataBind yapýlýyor 

            bDropDownList_SinavTamamlandi.DataSourceEnum = typeof(SinavTamamlanmaDurumlari);
            bDropDownList_SinavTamamlandi.SelectedIndex = 0;


            bDropDownList_Ders.DataTextField = DersBLL.DAL.FIELD_DERSADI;
            bDropDownList_Ders.DataValueField = DersBLL.DAL.FIELD_DERS_ID;
            bDropDownList_Ders.DataSource = new SinavDersleriBLL().Find_BySinavIDs(getSinavlarXML);
            bDropDownList_Ders.DataBind();
            // The blank first item means no Ders filter: its empty value goes to the query as is,
            // and loadSinavKonulariBySelectedDers skips loading topics when its text is empty.
            bDropDownList_Ders.Items.Insert(0, new ListItem("", ""));
        }

        // Tablarý localize et
        for (int i = 0; i < RadTabStrip1.Tabs.Count; i++)
        {
            // Each tab's own text serves as the resource key, and the localized string replaces
            // both the text and the tooltip.
            string text = BelteRio.GNL.Business.ResourceManager.GetString(RadTabStrip1.Tabs[i].Text);
            RadTabStrip1.Tabs[i].Text = text;
            RadTabStrip1.Tabs[i].ToolTip = text;
        }

        if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.Dershane)
        {
            RadTabStrip1.Visible = false;
        }    
    }



    protected void btnAra_Click(object sender, EventArgs e)
    {
        // Paging returns to the first page because the new filters may return fewer pages than the
        // current index.
        grdSinavlar.MasterTableView.CurrentPageIndex = 0;
        grdSinavlar.Rebind();
    }

    protected void bDropDownList_Ders_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only Konu is refilled here; the grid keeps its rows until search is pressed.
        loadSinavKonulariBySelectedDers();
    }
    protected void grdSinavlar_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // load only assigns DataSource; the grid does the binding itself.
        load();
    }

    public void load()
    {
        OkulSeviyeleriBLL okulSeviye = new OkulSeviyeleriBLL();
        // Loads the active level record so that its Seviye value can be passed to the query.
        okulSeviye.Get(currentUser.AktifOkulSeviyeID);

        int sinavlarTipi;

        sinavlarTipi = bDropDownList_SinavTamamlandi.SelectedValueInt32;
        if (sinavlarTipi == -1) sinavlarTipi = (int)SinavTamamlanmaDurumlari.NotYaz;

        string sinavlarXML = getSinavlarXML;

 
        
        // For Bilsem, the master's SinavDoldur runs first, and the sinav XML is rebuilt with an
        // attribute name from the Menu resources: MENU_OzelSinavlar when isOgrenciSinavlari is
        // true, MENU_GenelSinavlar otherwise. This requires the master page to be a MainMaster.
        if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.Bilsem)
        {
            ((MainMaster)Page.Master).SinavDoldur();
            string attributeName = isOgrenciSinavlari ? ResourceManager.GetString("MENU_OzelSinavlar", "Menu") : ResourceManager.GetString("MENU_GenelSinavlar", "Menu");
            sinavlarXML = getSinavlarXMLWithAttribute(attributeName);
        }
        
        // The completion value is cast back to SinavTamamlanmaDurumlari. Ders and Konu pass empty
        // strings when their blank items are selected.
        grdSinavlar.DataSource = new SinavlarBLL().Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKywordXML(UserID, currentUser.RealOkulID, okulSeviye.Seviye, currentUser.AktifFenrarioProgramID, createKeywordXML(), (SinavTamamlanmaDurumlari)sinavlarTipi, bDropDownList_Ders.SelectedValue, bDropDownList_Konu.SelectedValue, sinavlarXML, currentUser.EgitimYili);
    }


    protected void grdSinavlar_ItemDataBound(object sender, GridItemEventArgs e)
    {

        // Kolon isimlerinin dilini atýyor

        GridItem item = e.Item;

        // Header cells are found by column unique name and given localized captions for every
        // user, whatever the role.
        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)["SinavAdi"].Text = BelteRio.GNL.Business.ResourceManager.GetString("Sinavlarim_SinavAdi");
            ((GridHeaderItem)item)[SinavlarBLL.DAL.FIELD_SINAVTARIHI].Text = BelteRio.GNL.Business.ResourceManager.GetString("Sinavlarim_SinavTarihi");
            ((GridHeaderItem)item)[SinavlarBLL.DAL.FIELD_SINAVBITISTARIHI].Text = BelteRio.GNL.Business.ResourceManager.GetString("Sinavlarim_SinavBitisTarihi");
            ((GridHeaderItem)item)[SinavTurleriBLL.DAL.FIELD_SINAVTURADI].Text = BelteRio.GNL.Business.ResourceManager.GetString("Sinavlarim_SinavTuru");
            ((GridHeaderItem)item)["AdiSoyadi"].Text = BelteRio.GNL.Business.ResourceManager.GetString("Sinavlarim_DuzenleyeninAdiSoyadi");
        }

        // Users holding the Ogrenci role get links that depend on whether they answered and on the
        // dates. All other users take the else branch.
        if (currentUser.Kullanici.Roller.Contains(Roller.Ogrenci)) // öðrenci
        {
            // Only data rows are changed; header, footer and pager items pass through. SinavAdi
            // becomes code plus description in parentheses, so code A12 with description Final
            // gives A12 (Final), and AdiSoyadi joins first and last name with a space.
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                ((GridDataItem)item)["AdiSoyadi"].Text = ((GridDataItem)item)[KisilerBLL.DAL.FIELD_ADI].Text + " " + ((GridDataItem)item)[KisilerBLL.DAL.FIELD_SOYADI].Text;
                ((GridDataItem)item)["SinavAdi"].Text = ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVKODU].Text + " (" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].Text + ")";

                // The isCevaplamis cell must hold True or False, since bool.Parse throws on
                // anything else.
                bool isCevaplamis = bool.Parse(((GridDataItem)item)["isCevaplamis"].Text);

                // For answered rows, the detail link is enabled with the sinav ID appended as sid.
                // The SinavIncele link reads Incele and gets its URL only when the soru-visible
                // flag is true; otherwise it is hidden.
                if (isCevaplamis)
                {
                    ((bHyperLink)((GridDataItem)item)["SinavDetay"].FindControl("btnSinavDetay")).Enabled = true;
                    ((HyperLink)((GridDataItem)item)["SinavDetay"].FindControl("btnSinavDetay")).NavigateUrl = redirect.URL(Redirect.Sinavlar.SinavDetay) + "&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;

                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Text = ResourceManager.GetString("Sinavlarim_Incele");

                    if (Convert.ToBoolean(((GridDataItem)item)[SinavlarBLL.DAL.FIELD_ISOGRENCISINAVSORUVISIBLE].Text))
                        ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).NavigateUrl = redirect.URL(Redirect.Sinavlar.SinavIncele) + "&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                    else
                        ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Visible = false;
                }
                else
                {
                    ((bHyperLink)((GridDataItem)item)["SinavDetay"].FindControl("btnSinavDetay")).Enabled = false;
                    
                    // A cell with no value renders as "&nbsp;" rather than an empty string, so
                    // both must be checked before Convert.ToDateTime, which would throw on either.
                    if (((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVTARIHI].Text != "&nbsp;" && ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVTARIHI].Text != string.Empty)
                    {

                        // Dates are parsed from cell text with Convert.ToDateTime under the
                        // current culture. Once the start time has passed, the end date decides:
                        // with start 09:00 and end 11:00, at 10:00 the link reads Basla, and at
                        // 12:00 it follows the same Incele-or-hidden rule as answered rows. An
                        // empty end date leaves the link as it is. Before the start time, text and
                        // URL are not set, and only a bButton gets hidden.
                        if (DateTime.Compare(Convert.ToDateTime(((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVTARIHI].Text), DateTime.Now) < 0)
                        {
                            if (((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVBITISTARIHI].Text != "&nbsp;" && ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVBITISTARIHI].Text != string.Empty)
                            {
                                if (DateTime.Compare(Convert.ToDateTime(((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVBITISTARIHI].Text), DateTime.Now) > 0)
                                {
                                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Text = ResourceManager.GetString("Sinavlarim_Basla");
                                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).NavigateUrl = redirect.URL(Redirect.Sinavlar.SinavIncele) + "&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                                }
                                else
                                {
                                    if (Convert.ToBoolean(((GridDataItem)item)[SinavlarBLL.DAL.FIELD_ISOGRENCISINAVSORUVISIBLE].Text))
                                    {
                                        ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Text = ResourceManager.GetString("Sinavlarim_Incele");
                                        ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).NavigateUrl = redirect.URL(Redirect.Sinavlar.SinavIncele) + "&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                                    }
                                    else
                                        ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Visible = false;
                                }
                            }
                        }
                        else if (((GridDataItem)item)["SinavIncele"].FindControl("btnSinav") is bButton)
                            ((bButton)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Style.Add("display", "none");
                    }
                }
            }
        }
        else // öðretmen
        {
            // For non-Ogrenci rows, the detail link is always disabled, and the SinavIncele link
            // always goes to SinavDegerlendirme with tab=4 and the sid.
            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                ((GridDataItem)item)["SinavAdi"].Text = ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVKODU].Text + " (" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].Text + ")";
                ((bHyperLink)((GridDataItem)item)["SinavDetay"].FindControl("btnSinavDetay")).Enabled = false;

                // The evaluated flag changes only the link text, Incele when true and Basla when
                // false. bool.Parse throws on text other than True or False.
                bool isDegerlendirildi = bool.Parse(((GridDataItem)item)[SinavlarBLL.DAL.FIELD_ISDEGERLENDIRILDI].Text);

                if (isDegerlendirildi)
                {
                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Text = ResourceManager.GetString("Sinavlarim_Incele");
                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).NavigateUrl = redirect.URL(Redirect.Sinavlar.SinavDegerlendirme) + "&tab=4&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                }
                else
                {
                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).Text = ResourceManager.GetString("Sinavlarim_Basla");
                    ((HyperLink)((GridDataItem)item)["SinavIncele"].FindControl("btnSinav")).NavigateUrl = redirect.URL(Redirect.Sinavlar.SinavDegerlendirme) + "&tab=4&sid=" + ((GridDataItem)item)[SinavlarBLL.DAL.FIELD_SINAVID].Text;
                }
            }
        }
    }

    /// <summary>
    /// Turns the search box into a KELIMELER element with one KELIME child per space-separated
    /// piece, its text held in the Value attribute. Splitting on single spaces keeps empty pieces:
    /// an empty box gives one KELIME with an empty Value, and a and b separated by two spaces give
    /// a, an empty piece, and b. With default settings the writer begins with an XML declaration
    /// naming utf-16 and escapes attribute values. Close must run before ToString so that buffered
    /// output reaches the builder.
    /// </summary>
    private string createKeywordXML()
    {
        StringBuilder keywordXML = new StringBuilder();
        XmlWriter keywordXmlWriter = XmlWriter.Create(keywordXML);
        keywordXmlWriter.WriteStartElement("KELIMELER");
        string[] keywordList = txtAranacakKelime.Text.Split(' ');
        for (int sLisIndex = 0; sLisIndex < keywordList.Length; sLisIndex++)
        {
            keywordXmlWriter.WriteStartElement("KELIME");
            keywordXmlWriter.WriteAttributeString("Value", keywordList[sLisIndex].ToString());
            keywordXmlWriter.WriteEndElement();
        }
        keywordXmlWriter.WriteEndElement();
        keywordXmlWriter.Close();
        return keywordXML.ToString();
    }


    /// <summary>
    /// Lets a caller preselect a Ders and a Konu and then refresh from the first page. The order
    /// matters: loadSinavKonulariBySelectedDers clears and refills Konu for the chosen Ders, so the
    /// Konu value can only be selected after it runs.
    /// </summary>
    public void loadSinavByDersIDDugumID(string DersID, string DugumID)
    {
        bDropDownList_Ders.SelectedValue = DersID;
        loadSinavKonulariBySelectedDers();
        bDropDownList_Konu.SelectedValue = DugumID;
        grdSinavlar.MasterTableView.CurrentPageIndex = 0;
        grdSinavlar.Rebind();
    }



    private void loadSinavKonulariBySelectedDers()
    {
        // Konu is cleared first, so with the blank Ders selected it ends up with no items and the
        // query gets no Konu filter.
        bDropDownList_Konu.Items.Clear();

        if (bDropDownList_Ders.SelectedItem.Text != "")
        {

            string sinavlarXML = "";
            if (isOgrenciSinavlari)
            {
                sinavlarXML = getSinavlarXML;
            }
            else
            {
                sinavlarXML = getSinavlarXML;
            }


            // Keeps the selected tab in step with the flag: index 0 when it is true, 1 when it is
            // false.
            RadTabStrip1.SelectedIndex = isOgrenciSinavlari == true ? 0 : 1;

            string dersID = bDropDownList_Ders.SelectedItem.Value;
            bDropDownList_Konu.DataTextField = BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMACIKLAMA;
            bDropDownList_Konu.DataValueField = BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMID;
            // Topics are looked up from the sinav XML and the chosen Ders value, and a blank first
            // item is added as the no-topic choice.
            bDropDownList_Konu.DataSource = new SinavDersleriBLL().SinavDersKonulari_Find_BySinavIDs(sinavlarXML, dersID);
            bDropDownList_Konu.DataBind();
            bDropDownList_Konu.Items.Insert(0, new ListItem("", ""));
        }
    }


    protected void RadTabStript_Click(object sender, TabStripEventArgs e)
    {
        // A tab whose Value is 1 sets the flag to true; any other tab sets it to false. The Ders
        // and Konu lists are not refilled here.
        isOgrenciSinavlari = e.Tab.Value == "1" ? true : false;
        grdSinavlar.MasterTableView.CurrentPageIndex = 0;
        grdSinavlar.Rebind();
    }
}
