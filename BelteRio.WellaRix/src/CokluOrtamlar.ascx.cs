/*
 * Lists multimedia items for currentUser.AktifSoruBankaID in pages of ten, filtered by a type
 * drop-down and a keyword. A search resets to page one and calls loadCokluOrtamlar, which fetches
 * one page plus a total count, binds the repeater, and updates the result labels and the back and
 * next links. Those links move PageNumber and reload the list. PageNumber, TotalItemCount and
 * PageCount live in ViewState, so they carry across postbacks. As each row binds,
 * dlVideos_ItemDataBound wires client clicks that open a viewer window, draws a five-star average
 * rating, and picks an image or video panel by the selected type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;

using BelteRio.Web.ToolboxControls.Component;
using System.Web.Services;

public partial class DesktopModules_SB_CokluOrtamlar : PortalModuleControl
{
    protected bDropDownList ddlCokluOrtamTipi;
    protected Repeater dlVideos;
    protected bLabel lblSayfaBilgisi;
    protected bLabel lblSonuc;
    protected bLinkButton lnkBtnGeri;
    protected bLinkButton lnkBtnIleri;
    protected bTextBox txtAnahtarKelime;
    /// <summary>
    /// Page size passed to Find_ForSearch and used in every page-count and shown-range calculation.
    /// </summary>
    private int PageItemCount = 10;

    #region Properties

    /// <summary>
    /// Current page, 1-based once Page_Load has set it; it reads 0 while nothing is stored in
    /// ViewState yet.
    /// </summary>
    private int PageNumber
    {
        get
        {
            if (ViewState["PageNumber"] != null)
                return Convert.ToInt32(ViewState["PageNumber"].ToString());
            else
                return 0;
        }
        set
        {
            ViewState["PageNumber"] = value;
        }
    }

    /// <summary>
    /// Total number of matches reported by the last search, kept in ViewState so the page count and
    /// the result label survive paging postbacks.
    /// </summary>
    private int TotalItemCount
    {
        get
        {
            if (ViewState["TotalItemCount"] != null)
                return Convert.ToInt32(ViewState["TotalItemCount"].ToString());
            else
                return 0;
        }
        set
        {
            ViewState["TotalItemCount"] = value;
        }
    }

    /// <summary>
    /// Number of pages, derived in loadCokluOrtamlar; lnkBtnIleri_Click stops advancing once
    /// PageNumber equals it.
    /// </summary>
    private int PageCount
    {
        get
        {
            if (ViewState["PageCount"] != null)
                return Convert.ToInt32(ViewState["PageCount"].ToString());
            else
                return 0;
        }
        set
        {
            ViewState["PageCount"] = value;
        }
    }
    #endregion Properties

    protected void Page_Load(object sender, EventArgs e)
    {
        // The paging links stay hidden until a search has run. The type list is filled and the
        // page reset only on the first request, so postbacks keep the user's choice.
        if (!Page.IsPostBack)
        {
            lnkBtnGeri.Visible = false;
            lnkBtnIleri.Visible = false;
            loadCokluOrtamTipleri();
            PageNumber = 1;
        }    
    }

    protected void dlVideos_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        RepeaterItem Item = e.Item;

        // Header, footer and separator rows lack these controls, so only data rows are handled.
        if (Item.ItemType == ListItemType.Item || Item.ItemType == ListItemType.AlternatingItem)
        {
            bLinkButton tempLinkButton = (bLinkButton)Item.FindControl("lblTxtAdi");
            
            // The client script opens the viewer window with the row's hdnSoruID value and returns
            // false so that the link causes no postback.
            tempLinkButton.OnClientClick = "showRadWindow('" + redirect.URLbWindow(Redirect.SoruBankasi.Menu_CokluOrtamGostericisi) + "&ss=500' ,'" + ((HiddenField)Item.FindControl("hdnSoruID")).Value + "');return false;";

            //Panellere de her tiklamada pencere aciliyor
            ((Panel)Item.FindControl("pnlVideo")).Attributes.Add("onclick", "showRadWindow('" + redirect.URLbWindow(Redirect.SoruBankasi.Menu_CokluOrtamGostericisi) + "&ss=500' ,'" + ((HiddenField)Item.FindControl("hdnSoruID")).Value + "')");

            decimal OrtalamaPuan = 0;

            // The average rating is total points over vote count; with zero votes the division is
            // skipped and the average stays 0. For example, 17 points over 5 votes gives 3.4.
            decimal IslemYapanOySayisi = decimal.Parse(((HiddenField)Item.FindControl("hdnToplamOySayisi")).Value);
 
            if (IslemYapanOySayisi != 0)
                OrtalamaPuan = decimal.Parse(((HiddenField)Item.FindControl("hdnToplamOyPuani")).Value) / IslemYapanOySayisi;

            setImagesForOy(Item, OrtalamaPuan);

            // Type value 2 shows the image panel and points its preview iframe at
            // PreviewImage.aspx with the row's content id; any other type shows the video panel.
            if (Convert.ToInt32(ddlCokluOrtamTipi.SelectedValue) == 2)
            {
                ((Panel)Item.FindControl("pnlResim")).Visible = true;
                ((Panel)Item.FindControl("pnlVideo")).Visible = false;

                ((HtmlControl)Item.FindControl("previewImageIframe")).Attributes["src"] = "DesktopModules/SB/" + "PreviewImage.aspx?id=" + ((HiddenField)Item.FindControl("hdnCokluOrtamIcerikID")).Value + "&ss=150";
            }
            else
            {
                ((Panel)Item.FindControl("pnlResim")).Visible = false;
                ((Panel)Item.FindControl("pnlVideo")).Visible = true;
            }
        }
    }

    /// <summary>
    /// A new search always starts from the first page.
    /// </summary>
    protected void btnAra_Click(object sender, EventArgs e)
    {
        PageNumber = 1;
        loadCokluOrtamlar();
    }
    
    protected void lnkBtnGeri_Click(object sender, EventArgs e)
    {
        // The guard keeps the page from going below 1; the list is reloaded even when the page
        // number did not change.
        if (PageNumber != 1)
            PageNumber--;

        loadCokluOrtamlar();
    }

    protected void lnkBtnIleri_Click(object sender, EventArgs e)
    {
        // Advances only while not on the last page, then reloads the list.
        if (PageNumber != PageCount)
            PageNumber++;

        loadCokluOrtamlar();
    }

    private void loadCokluOrtamTipleri()
    {
        // Fills the drop-down from the CokluOrtamTurleri enum; loadCokluOrtamlar casts the
        // selected value back to that enum.
        ddlCokluOrtamTipi.DataSourceEnum = typeof(CokluOrtamTurleri);
    }

    private void loadCokluOrtamlar()
    {
        SoruCokluOrtamIstatistikleriBLL tempBLL = new SoruCokluOrtamIstatistikleriBLL();
        
        // The first table of the result holds the rows of the requested page, and the second
        // table, when present, holds a TotalItemCount column.
        DataSet tempDS = tempBLL.Find_ForSearch(currentUser.AktifSoruBankaID, (CokluOrtamTurleri)Convert.ToInt32(ddlCokluOrtamTipi.SelectedValue), txtAnahtarKelime.Text, PageNumber, PageItemCount);

        int CurrentRecordCount = 0;

        dlVideos.DataSource = tempDS;
        dlVideos.DataBind();

        // The repeater is bound before the counts are checked, so an empty result still clears the
        // rows shown.
        if (tempDS.Tables.Count > 0 && tempDS.Tables[0].Rows.Count > 0)
        {
            CurrentRecordCount = tempDS.Tables[0].Rows.Count;

            // When the second table has no rows, the TotalItemCount from the previous search is
            // kept.
            if (tempDS.Tables.Count > 1 && tempDS.Tables[1].Rows.Count > 0)
                TotalItemCount = Convert.ToInt32(tempDS.Tables[1].Rows[0]["TotalItemCount"].ToString());

            // Ceiling division: 23 items in pages of 10 gives 23/10 = 2, and since 2*10 < 23 the
            // count becomes 3.
            PageCount = TotalItemCount / PageItemCount;

            if (PageCount * PageItemCount < TotalItemCount)
                PageCount = PageCount + 1;
        }
        else
        {
            TotalItemCount = 0;
            PageCount = 0;
        }

        // The keyword is HTML-encoded before it is placed in the label text.
        lblSonuc.Text = "\"" + HttpUtility.HtmlEncode(txtAnahtarKelime.Text) + "\" " + ResourceManager.GetString("CokluOrtamlar_AramasiSonucu") + " " + TotalItemCount.ToString() + " " + ResourceManager.GetString("CokluOrtamlar_AdetSonucBulunmustur") + "..";
        int GosterilenBaslangicSayisi = 0;

        // First and last shown item numbers: on page 3 with 3 rows this gives (3-1)*10+1 = 21 and
        // 20+3 = 23; with no rows the start is forced to 0.
        GosterilenBaslangicSayisi = ((PageNumber - 1) * PageItemCount) + 1;
        if (CurrentRecordCount == 0)
            GosterilenBaslangicSayisi = 0;

        lblSayfaBilgisi.Text = GosterilenBaslangicSayisi + " ile " + (((PageNumber - 1) * PageItemCount) + CurrentRecordCount) + " " + ResourceManager.GetString("CokluOrtamlar_ArasiSonuclar") + "...";

        // The back link is hidden on the first page and the next link on or after the last page,
        // matching the bounds checked in the click handlers.
        if (PageNumber == 1)
            lnkBtnGeri.Visible = false;
        else
            lnkBtnGeri.Visible = true;

        if (PageNumber < PageCount)
            lnkBtnIleri.Visible = true;
        else
            lnkBtnIleri.Visible = false;

    }

    /// <summary>
    /// Maps the average to five star images in half-star steps, with each 0.5 band lighting one
    /// more half star. For example, 3.4 falls in the 3.5 band and gives three full stars, a half
    /// fourth star and an empty fifth star. A value of 0, as for an item with no votes, shows a
    /// half first star; a value above 5 matches no band and leaves the images unchanged.
    /// </summary>
    private void setImagesForOy(RepeaterItem item, decimal ortalamaPuan)
    {
        if (ortalamaPuan <= Convert.ToDecimal(0.5))
        {
            ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light_half.gif";
            ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
            ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
            ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
            ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
        }
        else
            if (ortalamaPuan <= 1)
            {
                ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
            }
            else
                if (ortalamaPuan <= Convert.ToDecimal(1.5))
                {
                    ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                    ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light_half.gif";
                    ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                    ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                    ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                }
                else
                    if (ortalamaPuan <= 2)
                    {
                        ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                        ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                        ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                        ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                        ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                    }
                    else
                        if (ortalamaPuan <= Convert.ToDecimal(2.5))
                        {
                            ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                            ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                            ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light_half.gif";
                            ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                            ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                        }
                        else
                            if (ortalamaPuan <= 3)
                            {
                                ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                                ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                            }
                            else
                                if (ortalamaPuan <= Convert.ToDecimal(3.5))
                                {
                                    ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                    ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                    ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                    ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light_half.gif";
                                    ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                                }
                                else
                                    if (ortalamaPuan <= 4)
                                    {
                                        ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                        ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                        ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                        ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                        ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light2.gif";
                                    }
                                    else
                                        if (ortalamaPuan <= Convert.ToDecimal(4.5))
                                        {
                                            ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                            ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                            ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                            ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                            ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light_half.gif";
                                        }
                                        else
                                            if (ortalamaPuan <= 5)
                                            {
                                                ((Image)item.FindControl("img1")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                                ((Image)item.FindControl("img2")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                                ((Image)item.FindControl("img3")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                                ((Image)item.FindControl("img4")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                                ((Image)item.FindControl("img5")).ImageUrl = "~\\App_Themes\\Default\\images\\star_light.gif";
                                            }
    }
}
