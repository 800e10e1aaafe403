/*
 * Lets a user search the active question bank for questions by a numeric computer number, by a
 * four-part classification number built from dropdowns, or by words in the question content, and
 * lists the hits in a grid. Each search calls a business-layer finder scoped to the current user's
 * bank and person IDs and passes the DataSet to the private DataBind. Grid rows get a preview
 * image whose click calls a client function, and a link carrying the question and node IDs. An
 * Ajax request carrying a question ID and mouse coordinates renders that question, its answer
 * choices in one of several layouts, and its selected outcomes, then positions the popup.
 * Recursive HTML helpers find a layout table and its first row so that column-style answers can be
 * rebuilt.
 */
#region Using Directives

using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

using BelteRio.KA.Business;

using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Business.App_Entities;
using BelteRio.SB.Enumeration;

#endregion Using Directives

namespace BelteRio.WellaRix.DesktopModules.SB
{
    public partial class SoruTasnifNoArama : PortalModuleControl
    {
        #region Private Objects

        /// <summary>
        /// Decodes the stored byte arrays of question and answer content into HTML strings.
        /// </summary>
        private UTF8Encoding enc = new UTF8Encoding();
        /// <summary>
        /// Cell width for the side-by-side answer layout; set only in the YanYana branch of
        /// RAM_AjaxRequest.
        /// </summary>
        private string tdWidth = String.Empty;
        /// <summary>
        /// Answer choice count, defaulting to 4. In this class it is read only to pick the
        /// side-by-side cell width: 5 gives 64px, any other value gives 85px.
        /// </summary>
        public int CevapSikSayisi = 4;

        #endregion Private Objects

        #region Events

        protected void Page_Load(Object sender, EventArgs e)
        {
            // The key check keeps the focus call from being registered twice for the same page.
            if (!this.Page.ClientScript.IsStartupScriptRegistered("focusBilgisayarNoText"))
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "focusBilgisayarNoText", "focusBilgisayarNo();", true);
            }

            if (!this.Page.IsPostBack)
            {
                // Enter in the computer number box runs the client search function and returns
                // false, which cancels the browser's default form submit.
                this.txtBilgisayarNo.Attributes.Add("onkeypress", "if(event.keyCode==13){btnBilgisayarNoAraOnKeyPress(); return false; }");
                this.grdSorular.ApplyColumns();

                this.abTasnifNoBilgisayarNoArama.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();return false;");

                // The lists are cleared and rebuilt only on the first request, not on postbacks.
                this.ddlKullanimYeri.Clear();
                this.ddlUnite.Clear();
                this.ddlTest.Clear();
                this.ddlSoruNo.Clear();
                this.ddlKullanimYeri.DataSourceEnum = typeof(SoruTasnifTuru);
                this.ddlUnite.Items.Add(new ListItem("", "0"));
                this.ddlTest.Items.Add(new ListItem("", "0"));
                this.ddlSoruNo.Items.Add(new ListItem("", "0"));

                // The bounds are exclusive, so unit and test offer 1 to 99 and question number
                // (below) offers 1 to 199.
                for (int i = 1; i < 100; i++)
                {
                    this.ddlUnite.Items.Add(i.ToString());
                    this.ddlTest.Items.Add(i.ToString());
                }

                for (int i = 1; i < 200; i++)
                {
                    this.ddlSoruNo.Items.Add(i.ToString());
                }

                // Binding an empty list renders the grid with no rows before any search has run.
                this.grdSorular.DataSource = new System.Collections.ArrayList();
                this.grdSorular.DataBind();

            }
        }

        /// <summary>
        /// TryParse rejects empty, non-numeric or out-of-range text, and the method then returns
        /// without rebinding, so the grid keeps its previous results.
        /// </summary>
        protected void btnBilgisayarNoAra_Click(object sender, EventArgs e)
        {
            long bilgisayarKod;
            if (!long.TryParse(this.txtBilgisayarNo.Text.Trim(), out bilgisayarKod))
            {
                return;
            }

            SorularBLL bll = new SorularBLL();
            DataSet ds = bll.FindByOkulSoruBankaIdBilgisayarNoKisiId(this.currentUser.AktifSoruBankaID, bilgisayarKod, this.currentUser.Kullanici.KisiID);

            this.DataBind(ds);
        }

        protected void btnTasnifNoAra_Click(object sender, EventArgs e)
        {
            string tasnifNo = this.ddlKullanimYeri.SelectedValue + "."
                            + this.ddlUnite.SelectedValue + "."
                            + this.ddlTest.SelectedValue + "."
                            + this.ddlSoruNo.SelectedValue;

            if (tasnifNo == "0.0.0.0")
            {
                return;
            }
            SorularBLL bll = new SorularBLL();
            DataSet ds = bll.FindByOkulSoruBankaIdTasnifNoKisiId(this.currentUser.AktifSoruBankaID, tasnifNo, this.currentUser.Kullanici.KisiID);

            this.DataBind(ds);
        }

        /// <summary>
        /// SoruKelimeleri turns the typed text into a SQL fragment and fills soruIdList by ref;
        /// both go to the finder, with the list converted to XML first.
        /// </summary>
        protected void btnSoruIcerikAra_Click(object sender, EventArgs e)
        {
            List<string> soruIdList = new List<string>();
            SoruKelimeleri soruKelimeleri = new SoruKelimeleri();
            string sql = soruKelimeleri.FindSoruForSoruIcerikleri(this.txtSoruIcerik.Text, ref soruIdList);

            SoruIcerikleriBLL bll = new SoruIcerikleriBLL();
            DataSet ds = bll.FindBySoruKelimeleriSoruIcerik(this.currentUser.Kullanici.KisiID, this.currentUser.AktifSoruBankaID, sql, SB_XMLConverter.MakeXmlForSoruKelimeleriSoruIcerik(soruIdList));

            this.DataBind(ds);
        }

        /// <summary>
        /// All three searches end here. The DataSet must hold at least one table, and an empty
        /// first table binds an empty list instead of the DataSet.
        /// </summary>
        private void DataBind(DataSet ds)
        {
            if (ds.Tables[0].Rows.Count == 0)
            {
                this.grdSorular.DataSource = new System.Collections.ArrayList();
            }
            else
            {
                this.grdSorular.DataSource = ds;
            }
            this.grdSorular.DataBind();
        }

        protected void lnkBtnSoru_Click(Object sender, EventArgs e)
        {
            // The clicked button's parent's BindingContainer is the grid row, which gives access
            // to that row's cells.
            GridDataItem dataItem = (GridDataItem)((LinkButton)sender).Parent.BindingContainer;

            // Cell Text is HTML-encoded, so the IDs are decoded before they go into the URL.
            string soruId = this.Server.HtmlDecode(dataItem[SorularBLL.DAL.FIELD_SORUID].Text);
            string dugumId = this.Server.HtmlDecode(dataItem[DugumBLL.DAL.FIELD_DUGUMID].Text);

            // The IDs are appended with "&", so the URL produced by redirect.URL is expected to
            // carry a query string already.
            this.Response.Redirect(this.Page.ResolveClientUrl(redirect.URL(Redirect.SoruBankasi.SorularBanka))
                                + "&" + SorularBLL.DAL.FIELD_SORUID + '=' + soruId
                                + "&" + SorularBLL.DAL.FIELD_DUGUMID + '=' + dugumId);
        }

        protected void grdSorular_ItemDataBound(Object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            // Only data rows are handled; header, footer and other item types are left alone.
            if ((item.ItemType == GridItemType.Item) || (item.ItemType == GridItemType.AlternatingItem))
            {
                Telerik.WebControls.GridDataItem DataItem = (Telerik.WebControls.GridDataItem)item;
                System.Web.UI.WebControls.Image imgSoruGoster = (System.Web.UI.WebControls.Image)DataItem["SoruGoster"].FindControl("imgSoruGoster");
                // The preview image passes the row's question ID and the browser event to the
                // client-side MouseOver function.
                imgSoruGoster.Attributes.Add("onclick", "MouseOver('" + DataItem[SorularBLL.DAL.FIELD_SORUID].Text + "',event);");

                bLinkButton lnkBtnSoru = (bLinkButton)DataItem["tcSoruLink"].FindControl("lnkBtnSoru");
                lnkBtnSoru.Text = DataItem["FullDugumName"].Text;

                // The link's client click calls a script with the row's question and node IDs.
                string jsScript = "radCloseWindowForSoruDegistirme('" + DataItem[SorularBLL.DAL.FIELD_SORUID].Text.ToString() + "','" + DataItem[SorularBLL.DAL.FIELD_DUGUMID].Text.ToString() + "');";

                lnkBtnSoru.OnClientClick = jsScript;
            }
        }

        /// <summary>
        /// Expects e.Argument in the form "id||x||y". For example, "123||40.5||200" yields soruId
        /// "123", leaving arg as "40.5||200". With no "||", IndexOf returns -1 and Substring
        /// throws.
        /// </summary>
        protected void RAM_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
        {
            string arg = e.Argument;
            string soruId = String.Empty;

            soruId = arg.Substring(0, arg.IndexOf("||"));
            arg = arg.Substring(arg.IndexOf("||") +"||".Length);

            SoruIcerikleriBLL bllSoruIcerikleri = new SoruIcerikleriBLL();
            SorularBLL bllSoruSoru = new SorularBLL();
            // The content record decides whether anything is shown, and the question record
            // supplies the answer layout.
            bllSoruIcerikleri.@get(soruId);
            bllSoruSoru.GetByID(soruId);

            if (bllSoruIcerikleri.SoruIcerik != null)
            {
                this.tdSoruMetni.InnerHtml = this.enc.GetString(bllSoruIcerikleri.SoruIcerik);
                string soruHtml = this.enc.GetString(bllSoruIcerikleri.SoruIcerik);
                // The placeholder path in the stored HTML is replaced with an absolute URL built
                // from the request's scheme and authority and the app-resolved path, so that
                // embedded images load.
                soruHtml = soruHtml.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Request.Url.Scheme + "://" + Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                // All four answer panels are hidden and the column placeholder is cleared, so only
                // the layout chosen below is shown.
                this.PanelCevapSiklariAltAlta.Visible = false;
                this.PanelCevapSiklariIkili.Visible = false;
                this.PanelCevapSiklariYanYana.Visible = false;
                this.PanelCevapSiklariSutunlu.Visible = false;
                this.sutunluPH.Controls.Clear();

                string tdCevap = "tdCevapAltAlta";
                CevapYerlesimSekilleri cys = bllSoruSoru.CevapYerlesimSekili;

                switch (cys)
                {
                    case CevapYerlesimSekilleri.AltAlta:
                        this.loadSecenekNoTexts(CevapYerlesimSekilleri.AltAlta);
                        this.PanelCevapSiklariAltAlta.Visible = true;
                        tdCevap = "tdCevapAltAlta";
                        break;
                    case CevapYerlesimSekilleri.Ikiler:
                        this.loadSecenekNoTexts(CevapYerlesimSekilleri.Ikiler);
                        this.PanelCevapSiklariIkili.Visible = true;
                        tdCevap = "tdCevapIkili";
                        break;
                    case CevapYerlesimSekilleri.YanYana:
                        this.loadSecenekNoTexts(CevapYerlesimSekilleri.YanYana);
                        this.PanelCevapSiklariYanYana.Visible = true;
                        // The chosen width is applied to all five side-by-side cells, whatever the
                        // answer count.
                        tdWidth = ((CevapSikSayisi == 5)) ? "64px" : "85px";
                        tdCevap = "tdCevapYanYana";
                        for (int i = 1; i <= 5; i++)
                        {
                            ((HtmlControl)this.FindControl(tdCevap + i)).Style.Add(HtmlTextWriterStyle.Width, tdWidth);
                        }
                        break;
                    // Column layouts only show their panel; labels and cells are built further
                    // down from the stored HTML.
                    case CevapYerlesimSekilleri.Alt4Alt:
                    case CevapYerlesimSekilleri.Alt5Alt:
                    case CevapYerlesimSekilleri.Iki4Uust:
                    case CevapYerlesimSekilleri.Iki5Uust:
                        this.PanelCevapSiklariSutunlu.Visible = true;
                        break;
                    // For any other value no panel becomes visible, so the branch below fills the
                    // AltAlta cell IDs inside a hidden panel.
                    default:
                        break;
                }

                SoruCevaplariBLL bllSoruCevap = new SoruCevaplariBLL();
                DataSet ds = bllSoruCevap.find(soruId);
                string tdId;

                if (!PanelCevapSiklariSutunlu.Visible)
                {
                    this.tdSoruMetni.InnerHtml = soruHtml;
                    // Answer row i fills cell tdCevap + (i + 1); for example, row 0 in the Ikiler
                    // layout fills "tdCevapIkili1". The markup has cells 1 to 5, and a row with
                    // null content leaves its cell unchanged.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        tdId = tdCevap + (i + 1);
                        if (ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                        {
                            soruHtml = this.enc.GetString((byte[])ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                            soruHtml = soruHtml.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Request.Url.Scheme + "://" + Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                            ((HtmlTableCell)this.FindControl(tdId)).InnerHtml = soruHtml;
                        }
                    }
                }
                else
                {
                    // Removes from the question text the table whose id is
                    // "CevapYerlesimSekilleri" plus the layout name in single or double quotes.
                    // The match is lazy and case-insensitive, and the answers are rebuilt below as
                    // separate rows.
                    this.tdSoruMetni.InnerHtml = Regex.Replace(soruHtml, "<table(\\w|\\W)+?id=('CevapYerlesimSekilleri" + bllSoruSoru.CevapYerlesimSekili + "'|\"CevapYerlesimSekilleri" + bllSoruSoru.CevapYerlesimSekili.ToString() + "\")(\\w|\\W)+?</table>", "", RegexOptions.IgnoreCase);
                    string htmlRows = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"pbrk\">";

                    // The first row has an empty label cell followed by the cells of the layout
                    // table's first row taken from the question HTML.
                    MIL.Html.HtmlDocument cevapKarisikDoc = MIL.Html.HtmlDocument.Create(soruHtml);
                    htmlRows += ("<tr class=\"pbrk\">" +
                                "   <td class=\"mtd\"><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'></p></td>" +
                                getTableRow(bllSoruSoru.CevapYerlesimSekili, cevapKarisikDoc.Nodes) + "</tr>");

                    // Each answer is parsed on its own and labelled by (char)(i + 65), so row 0
                    // gets "A)" and row 1 gets "B)". Null content parses as an empty string, and
                    // that row then gets only its label cell.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        soruHtml = string.Empty;
                        if (ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
                        {
                            soruHtml = this.enc.GetString((byte[])ds.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                            soruHtml = soruHtml.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Request.Url.Scheme + "://" + Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                        }
                        cevapKarisikDoc = MIL.Html.HtmlDocument.Create(soruHtml);
                        htmlRows += ("<tr class=\"pbrk\">" +
                                    "   <td class=\"mtd\"><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'>" + Convert.ToString((char)(i + 65)) + ")</p></td>" +
                                    getTableRow(bllSoruSoru.CevapYerlesimSekili, cevapKarisikDoc.Nodes) + "</tr>");
                    }
                    htmlRows += ("</table>");

                    // The whole table is added to the placeholder as one literal.
                    this.sutunluPH.Controls.Add(new LiteralControl(htmlRows));
                }

                // Outcomes are looked up for this question and the user's education year.
                DataSet garteDor = bllSoruSoru.FindSoruKazanimlari(soruId, this.currentUser.EgitimYili);
                // With no table or no rows, the label is cleared.
                if (garteDor.Tables.Count > 0)
                {
                    if (garteDor.Tables[0].Rows.Count > 0)
                    {
                        // The label already holds the heading at this point, so the non-empty
                        // check below is true and each selected outcome is appended with a leading
                        // ", ".
                        this.lblSoruKazanimlari.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKazanimlari") + ": ";
                        for (int i = 0; i < garteDor.Tables[0].Rows.Count; i++)
                        {
                            // isSelected is read as a string, then an int, then a bool, so any
                            // nonzero value counts as selected and non-numeric text throws.
                            if (Convert.ToBoolean(Convert.ToInt32(garteDor.Tables[0].Rows[i]["isSelected"].ToString())))
                            {
                                if (this.lblSoruKazanimlari.Text != string.Empty)
                                {
                                    this.lblSoruKazanimlari.Text += ", " + garteDor.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA];
                                }
                                else
                                {
                                    this.lblSoruKazanimlari.Text += garteDor.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        this.lblSoruKazanimlari.Text = string.Empty;
                    }
                }
                else
                {
                    this.lblSoruKazanimlari.Text = string.Empty;
                }

                // By this point arg is "x||y", for example "40.5" and "200".
                string mouseX = arg.Substring(0, arg.IndexOf("||"));
                string mouseY = arg.Substring(arg.IndexOf("||")+2);

                double posX;
                double posY;
                // Invariant culture makes "40.5" parse the same way whatever the server culture
                // is; if either value fails to parse, no position script is sent.
                if (double.TryParse(mouseX, NumberStyles.Float, CultureInfo.InvariantCulture, out posX)
                    && double.TryParse(mouseY, NumberStyles.Float, CultureInfo.InvariantCulture, out posY))
                {
                    // For x 40.5 and y 200 the script becomes "setPosition(+40.5,200);".
                    RAM.ResponseScripts.Add("setPosition(+" + posX.ToString(CultureInfo.InvariantCulture) + "," + posY.ToString(CultureInfo.InvariantCulture) + ");");
                }
            }
            else
            {
                // With no question content, a resource-keyed message is shown instead.
                new bMessageBox(this).showMessage("SinavKitapcikViewer_BosSoruMsg");
            }

        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Writes the labels A) to E) into the five label cells of the given layout; any other
        /// layout is left untouched.
        /// </summary>
        private void loadSecenekNoTexts(CevapYerlesimSekilleri cys)
        {
            switch (cys)
            {
                case CevapYerlesimSekilleri.AltAlta:
                    this.secenekNoTdAltAlta1.InnerHtml = "A)";
                    this.secenekNoTdAltAlta2.InnerHtml = "B)";
                    this.secenekNoTdAltAlta3.InnerHtml = "C)";
                    this.secenekNoTdAltAlta4.InnerHtml = "D)";
                    this.secenekNoTdAltAlta5.InnerHtml = "E)";
                    break;
                case CevapYerlesimSekilleri.Ikiler:
                    this.secenekNoTdIkili1.InnerHtml = "A)";
                    this.secenekNoTdIkili2.InnerHtml = "B)";
                    this.secenekNoTdIkili3.InnerHtml = "C)";
                    this.secenekNoTdIkili4.InnerHtml = "D)";
                    this.secenekNoTdIkili5.InnerHtml = "E)";
                    break;
                case CevapYerlesimSekilleri.YanYana:
                    this.secenekNoTdYanYana1.InnerHtml = "A)";
                    this.secenekNoTdYanYana2.InnerHtml = "B)";
                    this.secenekNoTdYanYana3.InnerHtml = "C)";
                    this.secenekNoTdYanYana4.InnerHtml = "D)";
                    this.secenekNoTdYanYana5.InnerHtml = "E)";
                    break;
            }
        }

        /// <summary>
        /// Finds the layout table, then its first tr, and concatenates the HTML of that row's child
        /// nodes without the tr tag itself. It returns an empty string if either one is missing.
        /// </summary>
        private string getTableRow(CevapYerlesimSekilleri cevapYerlesimSekli, MIL.Html.HtmlNodeCollection nodes)
        {
            string rowNode = string.Empty;
            MIL.Html.HtmlNode tableHtmlNodeFound = this.findTable(cevapYerlesimSekli, nodes);
            if (tableHtmlNodeFound != null)
            {
                MIL.Html.HtmlNode htmlNodeRow = this.findRowNode(((MIL.Html.HtmlElement)tableHtmlNodeFound).Nodes);
                if (htmlNodeRow != null)
                {
                    foreach (MIL.Html.HtmlNode subNode in ((MIL.Html.HtmlElement)htmlNodeRow).Nodes)
                    {
                        rowNode += subNode.HTML;
                    }
                    return rowNode;
                }
            }
            return rowNode;
        }

        /// <summary>
        /// Depth-first search. An element with an id is compared but never descended into, so a
        /// table nested under an element with a different id is not found. Elements without an id
        /// are searched recursively, and the result is the first match or null.
        /// </summary>
        private MIL.Html.HtmlNode findTable(CevapYerlesimSekilleri cevapYerlesimSekli, MIL.Html.HtmlNodeCollection nodes)
        {
            MIL.Html.HtmlNode resultNode = null;
            foreach (MIL.Html.HtmlNode node in nodes)
            {
                if (node is MIL.Html.HtmlElement)
                {
                    if (((MIL.Html.HtmlElement)node).Attributes["id"] != null)
                    {
                        // The id must equal the enum's description with underscores removed,
                        // compared exactly.
                        if (((MIL.Html.HtmlElement)node).Attributes["id"].Value == BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", ""))
                        {
                            return node;
                        }
                    }
                    else
                    {
                        resultNode = this.findTable(cevapYerlesimSekli, ((MIL.Html.HtmlElement)node).Nodes);
                        if (resultNode != null)
                        {
                            return resultNode;
                        }
                    }
                }
            }
            return resultNode;
        }

        /// <summary>
        /// Depth-first search for the first tr element in document order, skipping non-element
        /// nodes; it returns null if none exists.
        /// </summary>
        private MIL.Html.HtmlNode findRowNode(MIL.Html.HtmlNodeCollection nodes)
        {
            MIL.Html.HtmlNode resultNode = null;
            foreach (MIL.Html.HtmlNode node in nodes)
            {
                if (!(node is MIL.Html.HtmlElement))
                {
                    continue;
                }
                if (((MIL.Html.HtmlElement)node).Name == "tr")
                {
                    return node;
                }
                else
                {
                    resultNode = this.findRowNode(((MIL.Html.HtmlElement)node).Nodes);
                    if (resultNode != null)
                    {
                        return resultNode;
                    }
                }
            }
            return resultNode;
        }

        #endregion Methods
    }
}
