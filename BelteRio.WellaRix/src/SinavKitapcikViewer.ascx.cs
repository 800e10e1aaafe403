/*
 * A portal module that shows the booklets of the user's active exam, lists one booklet's questions
 * in a grid, previews a single question with its answer options, and exports a booklet as a Word
 * document that can be zipped. On the first request, Page_Load caches the exam and the teacher's
 * access record in ViewState and calls load. load fills the booklet dropdown and rebinds the grid,
 * which pulls its rows through grdKitapcikSorulari_NeedDataSource. Each grid row's image sends
 * "soruId||kitapcikSoruId" to the client script, and RAM_AjaxRequest parses that string with two
 * coordinates added and renders the preview. The action bar runs PrepairWordFile, which fetches
 * the booklet's HTML over HTTP, builds and stores the document, and then streams it back.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.UI.HtmlControls;

using Telerik.WebControls;
using System.Text;

using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.KA.Business.Entities;
using BelteRio.KA.Enumeration;
using BelteRio.Web.ToolboxControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using Ionic.Zip;
using Html = MIL.Html;

public class DesktopModules_Sinav_SinavKitapcikViewer : BelteRio.GNL.Business.PortalModuleControl
{
    #region Controls
    protected SinavTabs sinavTab;
    protected bDropDownList ddlSinavKitapciklari;
    protected bLinkButton lBtnKitapcikDuzenle;
    protected bLinkButton BLinkButtonKitapciklar;
    protected bLinkButton lBtnKitapcikSil;
    protected bRadioButtonList rbSoruNumaralandirma;
    protected bActionBar actionBar;
    protected bCheckBox bCheckbox_ZipFile;
    protected bCheckBox bCheckBox_TasnifNo;
    protected bGrid grdKitapcikSorulari;
    protected HtmlGenericControl divSoru;
    protected bLinkButton lnkKapat;
    protected HtmlTableCell tdSoruMetni;
    protected Panel PanelCevapSiklariAltAlta;
    protected HtmlTableCell secenekNoTdAltAlta1;
    protected HtmlTableCell tdCevapAltAlta1;
    protected HtmlTableCell secenekNoTdAltAlta2;
    protected HtmlTableCell tdCevapAltAlta2;
    protected HtmlTableCell secenekNoTdAltAlta3;
    protected HtmlTableCell tdCevapAltAlta3;
    protected HtmlTableCell secenekNoTdAltAlta4;
    protected HtmlTableCell tdCevapAltAlta4;
    protected HtmlTableCell secenekNoTdAltAlta5;
    protected HtmlTableCell tdCevapAltAlta5;
    protected Panel PanelCevapSiklariIkili;
    protected HtmlTableCell secenekNoTdIkili1;
    protected HtmlTableCell tdCevapIkili1;
    protected HtmlTableCell secenekNoTdIkili2;
    protected HtmlTableCell tdCevapIkili2;
    protected HtmlTableCell secenekNoTdIkili3;
    protected HtmlTableCell tdCevapIkili3;
    protected HtmlTableCell secenekNoTdIkili4;
    protected HtmlTableCell tdCevapIkili4;
    protected HtmlTableCell secenekNoTdIkili5;
    protected HtmlTableCell tdCevapIkili5;
    protected Panel PanelCevapSiklariYanYana;
    protected HtmlTableCell secenekNoTdYanYana1;
    protected HtmlTableCell tdCevapYanYana1;
    protected HtmlTableCell secenekNoTdYanYana2;
    protected HtmlTableCell tdCevapYanYana2;
    protected HtmlTableCell secenekNoTdYanYana3;
    protected HtmlTableCell tdCevapYanYana3;
    protected HtmlTableCell secenekNoTdYanYana4;
    protected HtmlTableCell tdCevapYanYana4;
    protected HtmlTableCell secenekNoTdYanYana5;
    protected HtmlTableCell tdCevapYanYana5;
    protected Panel PanelCevapSiklariSutunlu;
    protected PlaceHolder sutunluPH;
    protected bLegendLabel lblSoruKazanimlari;
    protected HiddenField hdnIndex;
    protected RadAjaxManager RAM;
    #endregion

    #region Properties
    /// <summary>
    /// Set by Page_Load and load within one request and read by LoadSinavKitapciklari; being a
    /// plain field, it is empty again on every postback.
    /// </summary>
    string sinavID = string.Empty;
    /// <summary>
    /// Decodes the UTF-8 byte content of stored questions and answers into HTML strings.
    /// </summary>
    UTF8Encoding enc = new UTF8Encoding();
    /// <summary>
    /// Per-request width for side-by-side answer cells, chosen in RAM_AjaxRequest from
    /// CevapSikSayisi.
    /// </summary>
    string tdWidth = string.Empty;

    /// <summary>
    /// Kept in ViewState so the permission check in Page_Load can run on postbacks without
    /// reloading; it stays null until the first non-postback load sets it.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;
            else
                return (SinavlarBLL)ViewState["AktifSinav"];
        }
        set
        {
            ViewState["AktifSinav"] = value;
        }
    }
    /// <summary>
    /// The current teacher's access record for the active exam, cached in ViewState alongside
    /// AktifSinav and read by SinaviDegistirmeYetkisi.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;
            else
                return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"];
        }
        set
        {
            ViewState["SinavOgretmen"] = value;
        }
    }
    /// <summary>
    /// Number of answer options, defaulting to 4 the first time it is read; Page_Load sets 5 for
    /// the Lise school group and 4 otherwise.
    /// </summary>
    public int CevapSikSayisi
    {
        get
        {
            if (ViewState["CevapSikSayisi"] == null)
                ViewState["CevapSikSayisi"] = 4;
            return Convert.ToInt32(ViewState["CevapSikSayisi"]);
        }
        set
        {
            ViewState["CevapSikSayisi"] = value;
        }
    }
    /// <summary>
    /// Stored in ViewState as the enum's integer written as a string, e.g. value 1 is kept as "1"
    /// and parsed back; when nothing is stored it reads as Numara.
    /// </summary>
    private SoruNumaralandirmaBicimleri SoruNumaralandirmaBicimi
    {
        get
        {
            if (ViewState["SoruNumaralandirmaBicimi"] == null)
                return SoruNumaralandirmaBicimleri.Numara;
            else
                return (SoruNumaralandirmaBicimleri)Convert.ToInt32(ViewState["SoruNumaralandirmaBicimi"].ToString());
        }
        set
        {
            ViewState["SoruNumaralandirmaBicimi"] = Convert.ToInt32(value).ToString();
        }
    }
    #endregion

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Switches off the base module's GZIP option, after base initialisation has run.
        EnableGZIPCompression = false;
    }

    /// <summary>
    /// The data loads and the confirm script are set up only on the first request, but the enabled
    /// state of the three booklet buttons is worked out again on every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack == false)
        {
            // Both records are fetched once and kept in ViewState through the properties above, so
            // later postbacks reuse them.
            AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
            SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);
            actionBar.ButtonList.Add(ActionBarButtonType.Delete);

            sinavID = currentUser.AktifSinavID;
            load(sinavID);

            string lBtnKitapcikSilClientMessage = ResourceManager.GetString("SinavKitapcikViewer_KitapcikSilUyari");
            // The client-side confirm returns false when the user cancels, which stops the
            // postback before lBtnKitapcikSil_Click runs.
            lBtnKitapcikSil.Attributes.Add("onclick", "if (confirm('" + lBtnKitapcikSilClientMessage + "')) return true; else return false;");

            CevapSikSayisi = currentUser.OkulGrubu == OkulGrup.Lise ? 5 : 4;
        }
        if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.TemelSinav)
        {
            lBtnKitapcikSil.Enabled = false;
            lBtnKitapcikDuzenle.Enabled = false;
            BLinkButtonKitapciklar.Enabled = false;
        }
        // This if/else sets all three buttons on every path, so its result is the one that stands:
        // enabled only with change rights and outside the TemelSinav program.
        if (SinaviDegistirmeYetkisi() && currentUser.AktifFenrarioProgramID != FenrarioProgramlari.TemelSinav)
        {
            this.lBtnKitapcikSil.Enabled = true;
            this.lBtnKitapcikDuzenle.Enabled = true;
            this.BLinkButtonKitapciklar.Enabled = true;
        }
        else
        {
            this.lBtnKitapcikSil.Enabled = false;
            this.lBtnKitapcikDuzenle.Enabled = false;
            this.BLinkButtonKitapciklar.Enabled = false;
        }
    }

    /// <summary>
    /// Sends the user to the booklet creation page to edit the booklets.
    /// </summary>
    protected void lBtnKitapcikDuzenle_Click(object sender, EventArgs e)
    {
        Response.Redirect(redirect.URL(Redirect.Sinavlar.KitapcikOlusturma));
    }

    /// <summary>
    /// Same redirect as lBtnKitapcikDuzenle_Click; the only difference is the "ABCD" session value
    /// set first.
    /// </summary>
    protected void BLinkButtonKitapciklar_Click(object sender, EventArgs e)
    {
        Session["ABCD"] = "1";
        Response.Redirect(redirect.URL(Redirect.Sinavlar.KitapcikOlusturma));
    }

    /// <summary>
    /// Deletes every booklet of the active exam and then returns to the booklet creation page; a
    /// failure is shown through a one-time startup message box.
    /// </summary>
    protected void lBtnKitapcikSil_Click(object sender, EventArgs e)
    {
        try
        {
            new SinavKitapciklariBLL().DeleteBySinavID(currentUser.AktifSinavID);
            Response.Redirect(redirect.URL(Redirect.Sinavlar.KitapcikOlusturma));
        }
        catch (Exception ex)
        {
            // The key check keeps the same error script from being registered twice in one
            // response.
            if (!Page.ClientScript.IsStartupScriptRegistered("SinavKitapciklariSilmeErrorMsg"))
                Page.ClientScript.RegisterStartupScript(this.GetType(), "SinavKitapciklariSilmeErrorMsg", new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message), true);
        }
    }

    /// <summary>
    /// Copies the chosen numbering format into ViewState before export, because PrepairWordFile
    /// reads it from SoruNumaralandirmaBicimi.
    /// </summary>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        SoruNumaralandirmaBicimi = (SoruNumaralandirmaBicimleri)Convert.ToInt32(rbSoruNumaralandirma.SelectedValue);
        PrepairWordFile(ddlSinavKitapciklari.SelectedValue);
    }

    /// <summary>
    /// Returns false when the exam has no booklets, leaving the dropdown empty and the grid
    /// untouched; otherwise it selects the first booklet and rebinds the grid for it.
    /// </summary>
    public bool load(string SinavID)
    {
        sinavID = SinavID;
        SinavlarBLL sinav = new SinavlarBLL();
        sinav.Get(sinavID);
        // An evaluated exam hides the edit, delete and booklet buttons with CSS display:none; this
        // is separate from the Enabled flags set in Page_Load.
        if (sinav.IsDegerlendirildi == true)
        {
            lBtnKitapcikDuzenle.Style.Add(HtmlTextWriterStyle.Display, "none");
            lBtnKitapcikSil.Style.Add(HtmlTextWriterStyle.Display, "none");
            BLinkButtonKitapciklar.Style.Add(HtmlTextWriterStyle.Display, "none");
        }
        rbSoruNumaralandirma.DataSourceEnum = typeof(SoruNumaralandirmaBicimleri);
        // The exam's stored numbering format is shown but locked; .Value requires the exam to have
        // a format set.
        rbSoruNumaralandirma.SelectedValue = ((int)sinav.SoruNumaralandirmaBicimleriID.Value).ToString();
        rbSoruNumaralandirma.Enabled = false;
        LoadSinavKitapciklari();
        if (ddlSinavKitapciklari.Items.Count == 0)
            return false;
        ddlSinavKitapciklari.SelectedIndex = 0;
        // Clearing the data source before Rebind makes the grid raise NeedDataSource, which loads
        // the questions of the booklet selected just above.
        grdKitapcikSorulari.DataSource = null;
        grdKitapcikSorulari.Rebind();
        return true;
    }

    #region Sinav Kitapcik Methods
    /// <summary>
    /// Binds the booklets of the exam in sinavID, showing each name and using its ID as the item
    /// value, so sinavID must be set beforehand.
    /// </summary>
    private void LoadSinavKitapciklari()
    {
        SinavKitapciklariBLL SK = new SinavKitapciklariBLL();
        ddlSinavKitapciklari.DataTextField = SinavKitapciklariBLL.DAL.FIELD_KITAPCIKADI;
        ddlSinavKitapciklari.DataValueField = SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID;
        ddlSinavKitapciklari.DataSource = SK.Find(sinavID);
        ddlSinavKitapciklari.DataBind();
    }

    /// <summary>
    /// Changing the booklet only rebinds; NeedDataSource then reads the new selected value.
    /// </summary>
    protected void ddlSinavKitapciklari_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdKitapcikSorulari.Rebind();
    }

    /// <summary>
    /// Supplies the grid with the questions of the booklet currently selected in the dropdown.
    /// </summary>
    protected void grdKitapcikSorulari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        SinavKitapcikSorulariBLL SKS = new SinavKitapcikSorulariBLL();
        grdKitapcikSorulari.DataSource = SKS.Find(ddlSinavKitapciklari.SelectedValue);
    }

    /// <summary>
    /// Header cells get localized captions, and data rows get display text and a preview click
    /// handler.
    /// </summary>
    protected void grdKitapcikSorulari_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_SORUKODU].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKodu");
            ((GridHeaderItem)item)[DersBLL.DAL.FIELD_DERSADI].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_DersAdi");
            ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_ZORLUKDERECESI].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma");
            ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma");
            ((GridHeaderItem)item)["SoruKokeni"].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKökeni");
            ((GridHeaderItem)item)["SoruGoster"].Text = ResourceManager.GetString("SinavKitapcikOlusturma_Goster");
        }
        if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
        {
            GridDataItem dataItem = (GridDataItem)item;
            Label lblKitapcikSoruKokeni = (Label)dataItem["SoruKokeni"].FindControl("lblKitapcikSoruKokeni");
            // The origin label takes its text from the bound DugumKoken column.
            lblKitapcikSoruKokeni.Text = dataItem["DugumKoken"].Text;
            // The stored number is parsed from the cell text as a decimal and replaced by the
            // description of the matching AyirtEtmeGuclugu value.
            dataItem["AyirtEtmeGuclugu"].Text = ResourceManager.GetEnumDescription(typeof(AyirtEtmeGuclugu),
                        AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(
                        Convert.ToDecimal(Convert.ToDecimal(dataItem["AyirtEtmeGuclugu"].Text))));
            // The cell text is parsed as a decimal and rounded to an int, with ties going to the
            // even number (2.5 gives 2 and 3.5 gives 4), and then shown as a difficulty
            // description.
            dataItem["ZorlukDerecesi"].Text = ResourceManager.GetEnumDescription(typeof(ZorlukDereceleri),
                        ZorlukDerecesiConverter.GetZorlukDerecesi(
                        Convert.ToInt32(Convert.ToDecimal(dataItem["ZorlukDerecesi"].Text))));
            Image imgKitapcikSoruGoster = (Image)dataItem["SoruGoster"].FindControl("imgKitapcikSoruGoster");
            // The client receives "soruId||kitapcikSoruId", e.g. "12||34", and the server-side
            // handler expects two more "||" parts after it.
            imgKitapcikSoruGoster.Attributes.Add("onclick",
                "MouseOver('" + dataItem[SorularBLL.DAL.FIELD_SORUID].Text + "||" +
                dataItem[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text + "',event, true);");
        }
    }

    /// <summary>
    /// Renders the preview for one question. The argument must hold four "||"-separated parts in
    /// the form soruId||kitapcikSoruId||x||y, because each Substring call needs its separator to be
    /// present.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Example: "12||34||100.5||200" gives _soruId "12", and ukl becomes "34||100.5||200", from
        // which sinavKitapcikSoruId "34" is taken.
        string ukl = e.Argument;
        string sinavKitapcikSoruId = string.Empty;
        // get soruID
        string _soruId = ukl.Substring(0, ukl.IndexOf("||"));
        ukl = ukl.Substring(ukl.IndexOf("||") + 2);
        // get sinavKitapcikSoruId
        sinavKitapcikSoruId = ukl.Substring(0, ukl.IndexOf("||"));

        SoruIcerikleriBLL soruIcerikBll = new SoruIcerikleriBLL();
        SorularBLL sorularBll = new SorularBLL();
        soruIcerikBll.get(_soruId);
        sorularBll.GetByID(_soruId);
        // A question without stored content skips the whole preview and shows the empty-question
        // message instead.
        if (soruIcerikBll.SoruIcerik != null)
        {
            tdSoruMetni.InnerHtml = enc.GetString(soruIcerikBll.SoruIcerik);
            string diplayType = "block";
            // For TarihCoktanSecmeli questions the option letter cells are hidden in all three
            // layouts; all other types show them.
            if (sorularBll.SoruTuru == SoruTurleri.TarihCoktanSecmeli)
                diplayType = "none";
            
                secenekNoTdAltAlta1.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdAltAlta2.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdAltAlta3.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdAltAlta4.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdAltAlta5.Style[HtmlTextWriterStyle.Display] = diplayType;

            secenekNoTdIkili1.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdIkili2.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdIkili3.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdIkili4.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdIkili5.Style[HtmlTextWriterStyle.Display] = diplayType;

            secenekNoTdYanYana1.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdYanYana2.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdYanYana3.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdYanYana4.Style[HtmlTextWriterStyle.Display] = diplayType;
            secenekNoTdYanYana5.Style[HtmlTextWriterStyle.Display] = diplayType;

            string soruText = enc.GetString(soruIcerikBll.SoruIcerik);
            // Turns the image placeholder into an absolute link to DownloadImage.Aspx built from
            // the current request's scheme and host, so images resolve in the preview.
            soruText = soruText.Replace("[ServerDownloadPath]/DownloadImage.Aspx",
                 Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
            // Every layout panel is hidden and the column placeholder emptied first, so only the
            // one matching the question's layout is shown.
            PanelCevapSiklariAltAlta.Visible = false;
            PanelCevapSiklariIkili.Visible = false;
            PanelCevapSiklariYanYana.Visible = false;
            PanelCevapSiklariSutunlu.Visible = false;
            sutunluPH.Controls.Clear();
            // Prefix of the answer cell IDs; numbers 1 to 5 are added to it later, and it stays
            // tdCevapAltAlta when no case below changes it.
            string tdID = "tdCevapAltAlta";
            CevapYerlesimSekilleri cys = sorularBll.CevapYerlesimSekili;
            switch (cys)
            {
                case CevapYerlesimSekilleri.AltAlta:
                    loadSecenekNoTexts(CevapYerlesimSekilleri.AltAlta);
                    PanelCevapSiklariAltAlta.Visible = true;
                    tdID = "tdCevapAltAlta";
                    break;
                case CevapYerlesimSekilleri.Ikili:
                    loadSecenekNoTexts(CevapYerlesimSekilleri.Ikili);
                    PanelCevapSiklariIkili.Visible = true;
                    tdID = "tdCevapIkili";
                    break;
                case CevapYerlesimSekilleri.YanYana:
                    loadSecenekNoTexts(CevapYerlesimSekilleri.YanYana);
                    PanelCevapSiklariYanYana.Visible = true;
                    // Five options get 64px cells and four get 85px cells, i.e. 320px and 340px in
                    // total.
                    tdWidth = CevapSikSayisi == 5 ? "64px" : "85px";
                    tdID = "tdCevapYanYana";
                    for (int i = 1; i <= 5; i++)
                    {
                        ((HtmlTableCell)FindControl(tdID + i)).Style.Add(HtmlTextWriterStyle.Width, tdWidth);
                    }
                    break;
                // Column layouts have no fixed cells; their rows are built as HTML further down.
                case CevapYerlesimSekilleri.TekSutunlu2:
                case CevapYerlesimSekilleri.TekSutunlu3:
                case CevapYerlesimSekilleri.TekSutunlu4:
                case CevapYerlesimSekilleri.TekSutunlu5:
                    PanelCevapSiklariSutunlu.Visible = true;
                    break;
            }
            SoruCevaplariBLL sc = new SoruCevaplariBLL();
            DataSet dt = sc.FindBySinavKitapcikSoruID(sinavKitapcikSoruId);
            // In the fixed-cell layouts, answer row i goes to cell tdID+(i+1), so the second
            // answer fills tdCevapIkili2; a row with null content leaves its cell as it is.
            if (PanelCevapSiklariSutunlu.Visible == false)
            {
                tdSoruMetni.InnerHtml = soruText;
                // Rows are matched to cells only by their order, so there can be at most five rows
                // for FindControl to find a cell.
                for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
                {
                    string id = tdID + (i + 1);
                    if (dt.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                    {
                        soruText = enc.GetString((byte[])dt.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                        soruText = soruText.Replace("[ServerDownloadPath]/DownloadImage.Aspx",
                            Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                        ((HtmlTableCell)FindControl(id)).InnerHtml = soruText;
                    }
                }
            }
            else
            {
                // Removes from the shown question text the layout table whose id is
                // "CevapYerlesimSekilleri" plus the layout name in either quote style (e.g.
                // CevapYerlesimSekilleriTekSutunlu3), matching lazily up to the next </table>.
                tdSoruMetni.InnerHtml = System.Text.RegularExpressions.Regex.Replace(
                    soruText, "<table(\\w|\\W)+?id=('CevapYerlesimSekilleri" + sorularBll.CevapYerlesimSekili + "'|\"CevapYerlesimSekilleri" + sorularBll.CevapYerlesimSekili.ToString() + "\")(\\w|\\W)+?</table>",
                                    "",
                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase
                                 );
                // soruText still holds that layout table, since only the displayed copy was
                // stripped, so its first row can head the generated table.
                string tbl = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"pbrk\">";
                Html.HtmlDocument htmldoc = Html.HtmlDocument.Create(soruText);
                // The header row has an empty label cell followed by the cells of the question's
                // layout table row.
                tbl += "<tr class=\"pbrk\">   <td class=\"mtd\"><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'></p></td>" + getTableRow(sorularBll.CevapYerlesimSekili, htmldoc.Nodes) + "</tr>";
                for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
                {
                    soruText = "";
                    if (dt.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                    {
                        soruText = enc.GetString((byte[])dt.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                        soruText = soruText.Replace("[ServerDownloadPath]/DownloadImage.Aspx",
                            Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));

                    }
                    htmldoc = Html.HtmlDocument.Create(soruText);
                    // Each answer becomes a row labeled from character 65 onward: i = 0 gives "A)"
                    // and i = 2 gives "C)", followed by that answer's own layout table cells.
                    tbl += "<tr class=\"pbrk\">   <td class=\"mtd\"><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'>" + Convert.ToChar(i + 65) + ")</p></td>" + getTableRow(sorularBll.CevapYerlesimSekili, htmldoc.Nodes) + "</tr>";
                }
                tbl += "</table>";
                sutunluPH.Controls.Add(new LiteralControl(tbl));
            }

            // Outcomes of the question for the user's education year; a missing table or zero rows
            // clears the label.
            DataSet ds = sorularBll.FindSoruKazanimlari(_soruId, currentUser.EgitimYili);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    lblSoruKazanimlari.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKazanimlari") + ": ";
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // isSelected is parsed as an int and then as a bool, so "1" includes the
                        // outcome and "0" skips it; included ones are added after a comma.
                        if (Convert.ToBoolean(Convert.ToInt32(ds.Tables[0].Rows[i]["isSelected"].ToString())) == true)
                        {
                            if (lblSoruKazanimlari.Text != string.Empty)
                                lblSoruKazanimlari.Text += ", " + ds.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA];
                            else
                                lblSoruKazanimlari.Text += ds.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString();
                        }
                    }
                }
                else
                {
                    lblSoruKazanimlari.Text = string.Empty;
                }
            }
            else
            {
                lblSoruKazanimlari.Text = string.Empty;
            }

            // Continuing the example, "100.5||200" gives x "100.5" and y "200".
            string _bul = ukl.Substring(ukl.IndexOf("||") + 2);
            string _px = _bul.Substring(0, _bul.IndexOf("||"));
            _bul = _bul.Substring(_bul.IndexOf("||") + 2);
            string _py = _bul;
            double px;
            double py;
            // Coordinates are parsed with the invariant culture so "100.5" reads the same on every
            // server locale; unparsable values fall back to 0.
            if (!double.TryParse(_px, NumberStyles.Float, CultureInfo.InvariantCulture, out px))
                px = 0;
            if (!double.TryParse(_py, NumberStyles.Float, CultureInfo.InvariantCulture, out py))
                py = 0;
            bool isJuryAssignment = false;
            // The popup position is sent back as a client script call, with the jury flag always
            // false here.
            RAM.ResponseScripts.Add("setPosition(+" + px.ToString(CultureInfo.InvariantCulture) + "," + py.ToString(CultureInfo.InvariantCulture) + ", " + isJuryAssignment.ToString().ToLower() + ");");
        }
        else
        {
            // The message is looked up by its resource key.
            new bMessageBox(this).showMessage("SinavKitapcikViewer_BosSoruMsg");
            return;
        }
    }

    /// <summary>
    /// Fetches the booklet's rendered HTML from the Word viewer page, builds a .docx from the
    /// template in a new folder with a unique name, optionally zips that folder, stores the
    /// resulting bytes on the booklet and streams the file to the client.
    /// </summary>
    public void PrepairWordFile(string sinavKitapcikID)
    {
        // The site's own page at the address the request came in on (not the host the client names).
        string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
        // Takes everything before the first "DesktopDefault." as the site root, so the request URL
        // must contain that text for the Substring to work.
        string url = adres.Substring(0, adres.IndexOf("DesktopDefault."));
        string ReturnURL = url + "DesktopModules/Sinav/SinavKitapcikSoruViewerWord.aspx?ID=";
        string ogrupID = ((int)currentUser.OkulGrubu).ToString();
        int numaralandirmaBicimi = 0;

        // A format of None is sent as SNB=0; any other format is sent as its integer value.
        if (SoruNumaralandirmaBicimi != SoruNumaralandirmaBicimleri.None)
            numaralandirmaBicimi = Convert.ToInt32(SoruNumaralandirmaBicimi);

        string _url = ReturnURL + sinavKitapcikID + "&OG=" + ogrupID + "&SNB=" + numaralandirmaBicimi;

        if (bCheckBox_TasnifNo.Checked == true)
            _url += "&TN=1";

        // Each export gets its own GUID folder under WordDocs, so concurrent exports do not write
        // into the same place.
        string folderGuid = Guid.NewGuid().ToString();
        string folder = Path.Combine(Server.MapPath("~/WordDocs"), folderGuid);
        Directory.CreateDirectory(folder);
        // Only when zipping is the folder path passed to the viewer page with the R parameter.
        if (bCheckbox_ZipFile.Checked == true)
            _url += "&R=" + Server.UrlEncode(folder);

        // The request uses the app's default credentials; the response body becomes the document's
        // HtmlContent.
        System.Net.WebRequest http = System.Net.WebRequest.Create(_url);
        http.Credentials = System.Net.CredentialCache.DefaultCredentials;
        System.Net.WebResponse webResponse = http.GetResponse();
        StreamReader httpReader = new StreamReader(webResponse.GetResponseStream());
        string htmlContent = httpReader.ReadToEnd();

        Dictionary<string, string> parameters = new Dictionary<string, string>();
        Dictionary<string, string> docProp = new Dictionary<string, string>();
        Dictionary<string, string> docOtherContents = new Dictionary<string, string>();

        SinavKitapciklariBLL sk = new SinavKitapciklariBLL();
        sk.Get(sinavKitapcikID);
        docOtherContents.Add("HtmlContent", htmlContent);
        docProp.Add("BASLIK", sk.KitapcikAdi);

        // The booklet name becomes the document's BASLIK property, and the template is
        // Template1.dotx.
        string fileName = BelteRio.GNL.Business.WordML.CreateWordDocument(Server.MapPath("~/WordDocs/Templates/Template1.dotx"), folder, parameters, docProp, docOtherContents);
        string returnFileName = fileName;
        // The zip contains the whole folder, including the .docx, and is given the document's name
        // with .docx replaced by .zip.
        if (bCheckbox_ZipFile.Checked == true)
        {
            returnFileName = fileName.Replace(".docx", ".zip");
            ZipFile zip = new ZipFile();
            zip.AddDirectory(folder);
            zip.Save(returnFileName);
        }

        // The bytes are saved to the booklet with the current time before streaming, because
        // ReturnStream closes the response.
        FileStream fs = File.OpenRead(returnFileName);
        System.IO.BinaryReader reader = new BinaryReader(fs);
        sk.KitapcikIcerigi = reader.ReadBytes((int)fs.Length);
        sk.OlusturulmaTarihi = DateTime.Now;
        sk.Save();

        // false keeps the generated file on disk after it is sent.
        ReturnStream(returnFileName, false);
        httpReader.Close();
        webResponse.Close();
    }

    /// <summary>
    /// Writes the file as an attachment using its own file name; the content type depends on the
    /// zip checkbox, and the file is deleted only when DeleteFileAfter is true.
    /// </summary>
    private void ReturnStream(String filepath, Boolean DeleteFileAfter)
    {
        string filename = Path.GetFileName(filepath);

        try
        {
            Response.Clear();

            if (bCheckbox_ZipFile.Checked == false)
                Response.ContentType = "application/vnd.ms-word.document.12";
            else
                Response.ContentType = "application/octet-stream";

            Response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
            Response.WriteFile(filepath);
            Response.Flush();
            Response.Close();
        }
        catch
        {
        }
        finally
        {
            // Runs after both success and a swallowed failure, so deletion does not depend on
            // whether the response was sent.
            if (DeleteFileAfter)
            {
                FileInfo f = new FileInfo(filepath);
                f.Delete();
            }
        }
    }
    #endregion

    #region Cevap Ýþlemeleri
    /// <summary>
    /// Writes the letters A) to E) into the five label cells of the given layout; column and other
    /// layouts change nothing.
    /// </summary>
    private void loadSecenekNoTexts(CevapYerlesimSekilleri cys)
    {
        switch (cys)
        {
            case CevapYerlesimSekilleri.AltAlta:
                secenekNoTdAltAlta1.InnerHtml = "A)";
                secenekNoTdAltAlta2.InnerHtml = "B)";
                secenekNoTdAltAlta3.InnerHtml = "C)";
                secenekNoTdAltAlta4.InnerHtml = "D)";
                secenekNoTdAltAlta5.InnerHtml = "E)";
                break;
            case CevapYerlesimSekilleri.Ikili:
                secenekNoTdIkili1.InnerHtml = "A)";
                secenekNoTdIkili2.InnerHtml = "B)";
                secenekNoTdIkili3.InnerHtml = "C)";
                secenekNoTdIkili4.InnerHtml = "D)";
                secenekNoTdIkili5.InnerHtml = "E)";
                break;
            case CevapYerlesimSekilleri.YanYana:
                secenekNoTdYanYana1.InnerHtml = "A)";
                secenekNoTdYanYana2.InnerHtml = "B)";
                secenekNoTdYanYana3.InnerHtml = "C)";
                secenekNoTdYanYana4.InnerHtml = "D)";
                secenekNoTdYanYana5.InnerHtml = "E)";
                break;
        }
    }

    /// <summary>
    /// Returns the concatenated HTML of every child of the first row inside the layout table, or an
    /// empty string when no table or row is found.
    /// </summary>
    private string getTableRow(CevapYerlesimSekilleri cevapYerlesimSekli, Html.HtmlNodeCollection nodes)
    {
        string retVal = string.Empty;
        Html.HtmlNode tbl = findTable(cevapYerlesimSekli, nodes);
        if (tbl != null)
        {
            Html.HtmlNode tr = findRowNode((tbl as Html.HtmlElement).Nodes);
            if (tr != null)
            {
                foreach (Html.HtmlNode td in (tr as Html.HtmlElement).Nodes)
                {
                    retVal += td.HTML;
                }
                return retVal;
            }
            return retVal;
        }
        return retVal;
    }

    /// <summary>
    /// Searches depth-first for an element whose id equals the layout's enum description with
    /// underscores removed; non-element nodes are skipped.
    /// </summary>
    private Html.HtmlNode findTable(CevapYerlesimSekilleri cevapYerlesimSekli, Html.HtmlNodeCollection nodes)
    {
        Html.HtmlNode retVal = null;
        foreach (Html.HtmlNode node in nodes)
        {
            if (node is Html.HtmlElement)
            {
                // An element that has an id is only compared and never searched further, so a
                // matching table inside it will not be found.
                if ((node as Html.HtmlElement).Attributes["id"] != null)
                {
                    if ((node as Html.HtmlElement).Attributes["id"].Value == BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", ""))
                        return node;
                }
                else
                {
                    // Elements without an id are searched recursively, and the first match found
                    // is returned at once.
                    retVal = findTable(cevapYerlesimSekli, (node as Html.HtmlElement).Nodes);
                    if (retVal != null)
                        return retVal;
                }
            }
        }
        return retVal;
    }

    /// <summary>
    /// Looks only at the first node: it is returned if it is a tr, otherwise the search goes into
    /// that node's children; an empty collection gives null.
    /// </summary>
    private Html.HtmlNode findRowNode(Html.HtmlNodeCollection nodes)
    {
        Html.HtmlNode retVal = null;
        foreach (Html.HtmlNode node in nodes)
        {
            if ((node as Html.HtmlElement).Name == "tr")
                return node;
            else
            {
                retVal = findRowNode((node as Html.HtmlElement).Nodes);
                return retVal;
            }
        }
        return retVal;
    }
    #endregion

    #region Permitions
    /// <summary>
    /// Changes are allowed only while the exam is not evaluated, and then only if this teacher may
    /// change it or is the exam's owner.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        return (AktifSinav.IsDegerlendirildi == false && (SinavOgretmen.IsDegistirebilir == true || AktifSinav.UserID == currentUser.Kullanici.UserID));
    }

    /// <summary>
    /// True when the current user is the owner of the active exam.
    /// </summary>
    private bool SinaviAcan()
    {
        return (AktifSinav.UserID == currentUser.Kullanici.UserID);
    }
    #endregion
}
