/*
 * An ASP.NET portal module that lets a teacher list questions from a date-range query, preview one
 * question with its answer choices over an AJAX request, and save every listed question as a
 * booklet that is then rendered to a Word file. On Save, KitapcikSorulariKaydet stores the booklet
 * and returns its ID, which is kept in view state through SoruKitapcikID. PrepairWordFile reads
 * that ID, fetches the booklet's HTML from SoruViewerWord.aspx over HTTP, and merges it into the
 * chosen .dotx template. It optionally zips the result and writes the bytes back onto the booklet.
 * The preview path in RAM_AjaxRequest picks one of four answer panels from the question's layout;
 * for column layouts it builds an HTML table with getTableRow, findTable and findRowNode.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using GARTEDOR = BelteRio.GNL.Business;
using KDSU = BelteRio.SB.Business;
using KDSUBLL = BelteRio.SB.Business.Entities;
using SOM = MIL.Html;
using System.IO;
using Ionic.Zip;
using System.Net;

namespace BelteRio.WellaRix.DesktopModules.SB
{
    /// <summary>
    /// Relies on the base module for currentUser, whose user ID, school group and education year
    /// feed the queries, the viewer request and the outcome lookup.
    /// </summary>
    public class OgretmenSorulariGunluk : GARTEDOR.PortalModuleControl
    {
        #region | Controls |

        protected bLabel lblFirstDate;
        protected bDateTimePicker dtpFirstDate;
        protected bLabel lblLastDate;
        protected bDateTimePicker dtpLastDate;
        protected bCheckBox chkTumunuGoster;
        protected bButton btnAra;
        protected bGrid grdSorular;
        protected bLinkButton lnkBtnSoru;
        protected Image imgSoruGoster;
        protected bLabel lblKitapcikAdi;
        protected bTextBox txtKitapcikAdi;
        protected bRequiredFieldValidator rfvKitapcikAdi;
        protected bLabel lblKitapcikAciklamasi;
        protected bTextBox txtKitapcikAciklamasi;
        protected bCheckBox chkZipFile;
        protected bLabel lblSoruBaslangicNo;
        protected bTextBox txtSoruBaslangicNo;
        protected bLabel lblSablon;
        protected bDropDownList ddlWordSablon;
        protected bCheckBox chkTasnifNo;
        protected bLabel lblTasnifNo;
        protected bDropDownList ddlTasnifNo;
        protected bCheckBox chkKazanim;
        protected bCheckBox chkCozum;
        protected bActionBar abOgretmenSorulariGunluk;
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
        protected RadAjaxManager RAM;

        #endregion

        #region | Fields |

        /// <summary>
        /// Decodes the UTF-8 byte arrays stored for question and answer content into HTML strings.
        /// </summary>
        private System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();

        /// <summary>
        /// CSS width for each side-by-side answer cell; it is set only for four or five choices and
        /// otherwise stays empty.
        /// </summary>
        string tdWidth = string.Empty;
        /// <summary>
        /// Holds 4 until a preview request overwrites it with the number of answer rows of the
        /// shown question.
        /// </summary>
        public int CevapSikSayisi = 4;

        #endregion

        #region | Properties |

        /// <summary>
        /// Backed by view state so the booklet ID set during Save survives into later requests.
        /// Reading it before any assignment would call ToString on null, so the action bar handler
        /// assigns it first.
        /// </summary>
        private string SoruKitapcikID
        {
            get { return this.ViewState[KDSUBLL.SoruKitapciklariBLL.DAL.FIELD_SORUKITAPCIKID].ToString(); }
            set { this.ViewState[KDSUBLL.SoruKitapciklariBLL.DAL.FIELD_SORUKITAPCIKID] = value; }
        }

        #endregion

        #region | PageEvents |

        /// <summary>
        /// Columns are applied before base initialization so they exist before the grid's view
        /// state is restored on postback.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            grdSorular.ApplyColumns();
            base.OnInit(e);
        }

        /// <summary>
        /// All defaults are set on the first load only, so user choices survive postbacks.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                abOgretmenSorulariGunluk.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Save);
                abOgretmenSorulariGunluk.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Download, "KitapcikSorulariKayit_Indir");
                abOgretmenSorulariGunluk.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();return false;");

                ddlTasnifNo.Items.Clear();
                // The three classification options carry the values "2", "5" and "8", which
                // PrepairWordFile sends to the viewer as the T parameter.
                ddlTasnifNo.Items.Add(new ListItem(GARTEDOR.ResourceManager.GetString("KitapcikSorulariKayit_Bolum1"), "2"));
                ddlTasnifNo.Items.Add(new ListItem(GARTEDOR.ResourceManager.GetString("KitapcikSorulariKayit_Bolum2"), "5"));
                ddlTasnifNo.Items.Add(new ListItem(GARTEDOR.ResourceManager.GetString("KitapcikSorulariKayit_Bolum3"), "8"));

                // Selects the last option added, the one with value "8".
                ddlTasnifNo.SelectedIndex = ddlTasnifNo.Items.Count - 1;

                // Each option's value is a template file name under ~/WordDocs/Templates; the last
                // one, Template1.dotx, is selected by default.
                ddlWordSablon.Items.Add(new ListItem(GARTEDOR.ResourceManager.GetString("KitapcikSorulariKayit_YaprakTest"), "YaprakTest.dotx"));
                ddlWordSablon.Items.Add(new ListItem(GARTEDOR.ResourceManager.GetString("KitapcikSorulariKayit_SoruBankasi"), "Template1.dotx"));
                ddlWordSablon.SelectedIndex = ddlWordSablon.Items.Count - 1;

                // Both pickers start at today, so the first search covers the current day once the
                // end bound is stretched in grdSorular_NeedDataSource.
                dtpFirstDate.SelectedDate = DateTime.Today;
                dtpLastDate.SelectedDate = DateTime.Today;
            }
        }

        #endregion

        #region | Events |

        /// <summary>
        /// Wires each data row to client-side scripts; header, footer and other row types are
        /// skipped.
        /// </summary>
        protected void grdSorular_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {
                Image imgSoruGoster = (Image)((GridDataItem)item)["SoruGoster"].FindControl("imgSoruGoster");
                // Clicking the image calls the client MouseOver function with the row's question
                // ID, which opens the preview served by RAM_AjaxRequest.
                imgSoruGoster.Attributes.Add("onclick", "MouseOver('" + ((GridDataItem)item)[KDSUBLL.SorularBLL.DAL.FIELD_SORUID].Text + "',event);");

                bLinkButton lnkSoru = (bLinkButton)((GridDataItem)item)["tcSoruLink"].FindControl("lnkBtnSoru");

                lnkSoru.Text = ((GridDataItem)item)["FullDugumName"].Text;

                // The link passes the question, node and school bank IDs to a client function and
                // returns false, so no server postback happens.
                string script = "radCloseWindowForSoruDegistirme('" + ((GridDataItem)item)[KDSUBLL.SorularBLL.DAL.FIELD_SORUID].Text.ToString() + "','"
                                                                            + ((GridDataItem)item)[KDSUBLL.SorularBLL.DAL.FIELD_DUGUMID].Text.ToString() + "','"
                                                                            + ((GridDataItem)item)[KDSUBLL.SorularBLL.DAL.FIELD_OKULSORUBANKAID].Text.ToString() + "');return false;";

                lnkSoru.OnClientClick = script;
            }
        }

        /// <summary>
        /// Stretches the end date to 23:59 of the chosen day, so a picker value of midnight still
        /// takes in that day's questions. A missing end date stays null.
        /// </summary>
        protected void grdSorular_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            grdSorular.DataSource = getResults(dtpFirstDate.SelectedDate, dtpLastDate.SelectedDate.HasValue ? dtpLastDate.SelectedDate.Value.AddHours(23).AddMinutes(59) : (DateTime?)null);
        }

        /// <summary>
        /// Rebinding raises grdSorular_NeedDataSource, which queries again with the current dates
        /// and checkbox.
        /// </summary>
        protected void btnAra_Click(object sender, System.EventArgs e)
        {
            grdSorular.Rebind();
        }

        #endregion

        #region | ActionBar Events |

        /// <summary>
        /// Clears the booklet ID on every click, so a failed or empty save leaves it empty and
        /// skips the Word step.
        /// </summary>
        protected void abOgretmenSorulariGunluk_ActionBarClick(BelteRio.Web.ToolboxControls.Component.ActionBarEventArgs e)
        {
            SoruKitapcikID = string.Empty;

            switch (e.Button.Type)
            {
                case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Save:

                    // Only the save is wrapped. If it throws, the message is shown and the ID
                    // stays empty.
                    try
                    {
                        SoruKitapcikID = KitapcikSorulariKaydet();
                    }
                    catch (Exception ex)
                    {
                        BelteRio.Web.ToolboxControls.Component.bMessageBox mb = new BelteRio.Web.ToolboxControls.Component.bMessageBox(this);
                        mb.showMessage(new GARTEDOR.ExceptionManager(ex).Message);
                    }

                    // An empty ID means the save failed or the grid had no rows.
                    if (SoruKitapcikID != string.Empty)
                    {
                        PrepairWordFile();
                    }
                    // ButtonList[1] is the Download button, the second one added in Page_Load. Its
                    // client click is pointed at the new booklet ID, or an empty one if nothing
                    // was saved.
                    abOgretmenSorulariGunluk.ButtonList[1].ClientOnClick = "Download('" + SoruKitapcikID + "');return false;";

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Takes the question ID of every item currently in the grid, turns the list into XML and
        /// saves a new booklet with it. Returns the saved booklet's ID, or an empty string when the
        /// grid has no items.
        /// </summary>
        private string KitapcikSorulariKaydet()
        {
            string SecilenSoruID = string.Empty;
            System.Collections.Generic.List<KDSU.Entities.KitapcikSorulariBLL> oSoruSecimCollection = new System.Collections.Generic.List<KDSU.Entities.KitapcikSorulariBLL>();

            for (int i = 0; i < grdSorular.Items.Count; i++)
            {
                KDSU.Entities.KitapcikSorulariBLL added = new KDSU.Entities.KitapcikSorulariBLL();

                added.SoruID = ((GridDataItem)grdSorular.Items[i])[KDSU.Entities.KitapcikSorulariBLL.DAL.FIELD_SORUID].Text.ToString();
                oSoruSecimCollection.Add(added);
            }

            // With no rows, no booklet is created at all.
            if (oSoruSecimCollection.Count != 0)
            {
                SecilenSoruID = KDSU.SB_XMLConverter.MakeXmlForKitapcikSorulariSecimi(oSoruSecimCollection);
            }
            else
            {
                return string.Empty;
            }

            KDSU.Entities.SoruKitapciklariBLL oSoruKitapclar = new KDSUBLL.SoruKitapciklariBLL();

            oSoruKitapclar.UserID = currentUser.Kullanici.UserID;
            oSoruKitapclar.KitapcikAdi = txtKitapcikAdi.Text;
            oSoruKitapclar.Aciklama = txtKitapcikAciklamasi.Text;
            // The booklet starts as not ready; PrepairWordFile sets isHazir to true once the
            // document bytes are stored.
            oSoruKitapclar.isHazir = false;
            oSoruKitapclar.isSilinme = false;

            // The value returned by Save becomes SoruKitapcikID and is used as the booklet ID from
            // here on.
            return oSoruKitapclar.Save(SecilenSoruID);
        }

        /// <summary>
        /// Renders the saved booklet into a Word (or zip) file and stores its bytes on the booklet
        /// record. It expects SoruKitapcikID to be set, and it does this by calling the viewer page
        /// over HTTP, filling a template and reading the output back from disk.
        /// </summary>
        private void PrepairWordFile()
        {
            // The site's own page at the address the request came in on (not the host the client names).
            string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
            // Keeps the URL up to the "bWindowLoader." segment and appends the viewer page. For
            // example, ".../app/bWindowLoader.aspx?x=1" becomes
            // ".../app/DesktopModules/SB/SoruViewerWord.aspx?ID=". If the segment is missing,
            // IndexOf returns -1 and Substring throws.
            string physicalPath = adres.Substring(0, adres.IndexOf("bWindowLoader.")) + "DesktopModules/SB/SoruViewerWord.aspx?ID=";
            // The school group enum is sent as its integer value in the OG parameter.
            string strOkulGrubu = ((int)currentUser.OkulGrubu).ToString();

            string queryStringDelimiter = string.Empty;

            // A new GUID-named folder under ~/WordDocs gives each generation its own working
            // directory, so simultaneous requests do not share files.
            System.Guid guid = Guid.NewGuid();
            string tempPath = guid.ToString();
            tempPath = System.IO.Path.Combine(Server.MapPath("~/WordDocs"), tempPath);
            System.IO.Directory.CreateDirectory(tempPath);

            // Each checked option adds one parameter: T is the classification value, K is the
            // education year, C=1 asks for solutions and R is the encoded work folder when
            // zipping. SN, the starting question number, is always added.
            if (chkTasnifNo.Checked)
            {
                queryStringDelimiter = queryStringDelimiter + "&T=" + ddlTasnifNo.SelectedValue;
            }

            if (chkKazanim.Checked)
            {
                queryStringDelimiter = queryStringDelimiter + "&K=" + ((int)currentUser.EgitimYili).ToString();
            }

            if (chkCozum.Checked)
            {
                queryStringDelimiter = queryStringDelimiter + "&C=" + "1";
            }

            if (chkZipFile.Checked)
            {
                // The work folder is passed URL-encoded because it is a physical path with
                // separators.
                queryStringDelimiter = queryStringDelimiter + "&R=" + Server.UrlEncode(tempPath);
            }

            queryStringDelimiter = queryStringDelimiter + "&SN=" + Server.UrlEncode(txtSoruBaslangicNo.Text);

            string htmlContent = string.Empty;

            // The finished URL has the form ID=<booklet>&OG=<group> followed by the optional
            // parts; with classification and solutions checked it ends in "&T=8&C=1&SN=1".
            System.Net.HttpWebRequest webRequest = System.Net.WebRequest.Create(physicalPath + SoruKitapcikID + "&OG=" + strOkulGrubu + queryStringDelimiter) as System.Net.HttpWebRequest;

            // The timeout is in milliseconds: 300000 gives the viewer five minutes. Default
            // credentials send the application's own identity to the viewer.
            webRequest.Timeout = 300000;
            webRequest.Credentials = CredentialCache.DefaultCredentials;

            using (HttpWebResponse response = webRequest.GetResponse() as HttpWebResponse)
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    htmlContent = sr.ReadToEnd();
                }
            }

            // No waiting-text replacements are used. The template's BASLIK placeholder gets the
            // booklet name, and HtmlContent receives the fetched HTML.
            System.Collections.Generic.Dictionary<string, string> WaitingTextInContent = new System.Collections.Generic.Dictionary<string, string>();
            System.Collections.Generic.Dictionary<string, string> ReplaceTemplate = new System.Collections.Generic.Dictionary<string, string>();
            System.Collections.Generic.Dictionary<string, string> ReplaceContent = new System.Collections.Generic.Dictionary<string, string>();

            // The booklet is reloaded by ID so the later Save updates the record just created.
            KDSU.Entities.SoruKitapciklariBLL kitapcik = new KDSU.Entities.SoruKitapciklariBLL();
            kitapcik.GetByID(SoruKitapcikID);

            ReplaceContent.Add(@"HtmlContent", htmlContent);
            ReplaceTemplate.Add("BASLIK", kitapcik.KitapcikAdi);

            // The template is chosen from the drop-down value; the returned path is the .docx
            // written into the work folder.
            string filePath = GARTEDOR.WordML.CreateWordDocument(Server.MapPath(@"~/WordDocs/Templates/" + ddlWordSablon.SelectedValue), tempPath, WaitingTextInContent, ReplaceTemplate, ReplaceContent);

            string fileUrl = filePath;

            // When zipping, the zip path is the document path with ".docx" replaced by ".zip". The
            // whole work folder, document included, is packed into it.
            if (chkZipFile.Checked)
            {
                fileUrl = filePath.Replace(".docx", ".zip");
                using (ZipFile oZip = new ZipFile())
                {
                    oZip.AddDirectory(tempPath);
                    oZip.Save(fileUrl);
                }
            }
            // The file that is read is the zip when zipping and the .docx otherwise, so the stored
            // bytes match the chosen format.
            System.IO.FileStream fs = System.IO.File.OpenRead(fileUrl);
            System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

            // The length is cast to int, so the whole file is read in one call.
            kitapcik.KitapcikIcerigi = br.ReadBytes((int)fs.Length);
            kitapcik.OlusturulmaTarihi = DateTime.Now;
            // Marks the booklet as ready only after its content is in place.
            kitapcik.isHazir = true;
            kitapcik.Save();
        }

        #endregion

        /// <summary>
        /// Returns the daily question data for the date range. It passes null instead of the
        /// current user's ID when "show all" is checked.
        /// </summary>
        private DataSet getResults(DateTime? firstDate, DateTime? lastDate)
        {
            DataSet results;

            KDSUBLL.SoruYasamDongusuBLL soruYasamDongusuBLL = new KDSUBLL.SoruYasamDongusuBLL();

            if (chkTumunuGoster.Checked)
            {
                results = soruYasamDongusuBLL.SoruYasamDongusuFindByUserIdForDailyQuestions(null, firstDate, lastDate);
            }
            else
            {
                results = soruYasamDongusuBLL.SoruYasamDongusuFindByUserIdForDailyQuestions(currentUser.Kullanici.UserID, firstDate, lastDate);
            }

            return results;
        }

        /// <summary>
        /// Serves the preview. The argument has the form "questionId||id||index", for example
        /// "123||img5||7", which gives questionId "123", id "img5" and index "7". An argument
        /// without "||" makes Substring throw.
        /// </summary>
        protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {

            string cmd = e.Argument;
            string errorNo = string.Empty;
            string questionId = cmd.Substring(0, cmd.IndexOf("||"));
            cmd = cmd.Substring(cmd.IndexOf("||") + 2);

            KDSUBLL.SoruIcerikleriBLL soruIceriklari = new KDSUBLL.SoruIcerikleriBLL();
            KDSUBLL.SorularBLL sorular = new KDSUBLL.SorularBLL();
            // Loads the question content and the question record; the record supplies the answer
            // layout and the outcome lookup.
            soruIceriklari.get(questionId);
            sorular.GetByID(questionId);

            // A question with no stored content gets a message box instead of a preview.
            if (soruIceriklari.SoruIcerik != null)
            {
                tdSoruMetni.InnerHtml = enc.GetString(soruIceriklari.SoruIcerik);
                string processedHtml = enc.GetString(soruIceriklari.SoruIcerik);
                // Replaces the stored image placeholder with an absolute DownloadImage.Aspx URL
                // built from the current request, so images load in the browser.
                processedHtml = processedHtml.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));

                // All four panels are hidden and the column placeholder is cleared first, so only
                // the layout chosen below is shown.
                PanelCevapSiklariAltAlta.Visible = false;
                PanelCevapSiklariIkili.Visible = false;
                PanelCevapSiklariYanYana.Visible = false;
                PanelCevapSiklariSutunlu.Visible = false;
                sutunluPH.Controls.Clear();
                KDSUBLL.SoruCevaplariBLL soruCevaplari = new KDSUBLL.SoruCevaplariBLL();
                DataSet ds = soruCevaplari.find(questionId);
                // The count of answer rows drives which fifth cells are hidden and which widths
                // are used.
                CevapSikSayisi = ds.Tables[0].Rows.Count;
                string strTdToAdd = "tdCevapAltAlta";
                // Each fixed layout fills the A)–E) labels, shows its panel and names the cell
                // prefix the answers are written into. The four column layouts only show the
                // column panel.
                switch (sorular.CevapYerlesimSekili)
                {
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.AltAlta:
                        #region
                        loadSecenekNoTexts(BelteRio.SB.Enumeration.CevapYerlesimSekilleri.AltAlta);

                        // With four choices the fifth label and cell are hidden and the panel is
                        // 900px wide; with five it is 750px. Other counts keep the panel's own
                        // width.
                        if (CevapSikSayisi == 4)
                        {
                            PanelCevapSiklariAltAlta.Style.Add(HtmlTextWriterStyle.Width, "900px");
                            secenekNoTdAltAlta5.Visible = false;
                            tdCevapAltAlta5.Visible = false;
                        }
                        else if (CevapSikSayisi == 5)
                        {
                            PanelCevapSiklariAltAlta.Style.Add(HtmlTextWriterStyle.Width, "750px");
                        }

                        PanelCevapSiklariAltAlta.Visible = true;
                        strTdToAdd = "tdCevapAltAlta";

                        #endregion
                        break;
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.Ikili:
                        #region

                        loadSecenekNoTexts(BelteRio.SB.Enumeration.CevapYerlesimSekilleri.Ikili);
                        PanelCevapSiklariIkili.Visible = true;
                        strTdToAdd = "tdCevapIkili";

                        // Only four or five choices are handled; with four, the fifth pair is
                        // hidden.
                        if (CevapSikSayisi == 4)
                        {
                            secenekNoTdIkili5.Visible = false;
                            tdCevapIkili5.Visible = false;
                        }

                        #endregion
                        break;
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.YanYana:
                        #region
                        loadSecenekNoTexts(BelteRio.SB.Enumeration.CevapYerlesimSekilleri.YanYana);

                        // Four choices give 88px cells and five give 66px. The width is then
                        // applied to all five answer cells, hidden or not.
                        if (CevapSikSayisi == 4)
                        {
                            tdWidth = "88px";
                            secenekNoTdYanYana5.Visible = false;
                            tdCevapYanYana5.Visible = false;
                        }
                        else if (CevapSikSayisi == 5)
                        {
                            tdWidth = "66px";
                        }

                        PanelCevapSiklariYanYana.Visible = true;
                        strTdToAdd = "tdCevapYanYana";
                        for (int i = 1; i <= 5; i++)
                        {
                            ((HtmlTableCell)this.FindControl(strTdToAdd + i)).Style.Add(HtmlTextWriterStyle.Width, tdWidth);
                        }


                        break;
                        #endregion
                    // All four column layouts share one panel; their content is built after the
                    // switch from the layout's table in the HTML.
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.Sutunlu:
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.SutunluIkili:
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.SutunluUc:
                    case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.SutunluYatay:
                        PanelCevapSiklariSutunlu.Visible = true;
                        break;
                }

                //Cevap Yerleşimi durumuna göre standart cevap şıkları eklenecek.

                if (!PanelCevapSiklariSutunlu.Visible)
                {
                    tdSoruMetni.InnerHtml = processedHtml;
                    // Answer row i goes into the cell named prefix plus i+1, so row 0 fills
                    // tdCevapAltAlta1. Only cells 1 to 5 exist, so at most five rows are expected.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string HtmlTdName = strTdToAdd + (i + 1);

                        // A null answer leaves its cell unchanged.
                        if (ds.Tables[0].Rows[i][KDSUBLL.SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != System.DBNull.Value)
                        {
                            processedHtml = enc.GetString((byte[])ds.Tables[0].Rows[i][KDSUBLL.SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                            processedHtml = processedHtml.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));

                            ((HtmlTableCell)this.FindControl(HtmlTdName)).InnerHtml = processedHtml;
                        }
                    }
                }
                else
                {
                    // Shown here but not read anywhere.
                    int sortNumber = 100;
                    // Cuts from the question text the layout's embedded answer table, the one with
                    // id CevapYerlesimSekilleri<n> in either quote style, up to the first closing
                    // tag. For a layout value of 7 it matches id='CevapYerlesimSekilleri7'.
                    tdSoruMetni.InnerHtml = System.Text.RegularExpressions.Regex.Replace(processedHtml, "<table(\\w|\\W)+?id=('CevapYerlesimSekilleri" + ((int)sorular.CevapYerlesimSekili) + "'|\"CevapYerlesimSekilleri" + ((int)sorular.CevapYerlesimSekili).ToString() + "\")(\\w|\\W)+?</table>", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                    // Builds a new table: one heading row from the question's layout table, then
                    // one row per answer.
                    string tdContent = @"<table border=""0"" cellpadding=""0"" cellspacing=""0"" class=""pbrk"">";

                    SOM.HtmlDocument doc = SOM.HtmlDocument.Create(processedHtml);

                    // The first row has an empty label cell followed by the cells of the first row
                    // of the question's layout table.
                    tdContent += @"<tr class=""pbrk"">" +
                                    @"   <td class=""mtd""><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'></p></td>" +
                                   getTableRow(sorular.CevapYerlesimSekili, doc.Nodes) +
                                    @"</tr>";
                    // The label is the letter with code i+65: row 0 gives "A" and row 2 gives "C".
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // A null answer leaves the HTML empty, so its row gets only the label
                        // cell.
                        processedHtml = string.Empty;

                        if (ds.Tables[0].Rows[i][KDSUBLL.SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != System.DBNull.Value)
                        {
                            processedHtml = enc.GetString((byte[])ds.Tables[0].Rows[i][KDSUBLL.SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                            processedHtml = processedHtml.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                        }

                        doc = SOM.HtmlDocument.Create(processedHtml);

                        tdContent = tdContent +
                                        @"<tr class=""pbrk"">" +
                                        @" <td class=""mtd""><p style='margin:0cm;margin-bottom:.0001pt;text-indent:0cm'>" + Convert.ToChar(i + 65) + @")</p></td>" +
                                        getTableRow(sorular.CevapYerlesimSekili, doc.Nodes) +
                                        @"</tr>";

                    }
                    tdContent = tdContent + "</table>";

                    sutunluPH.Controls.Add(new LiteralControl(tdContent));
                }


                //Sorunun kazanımlarını bul
                DataSet dsSoruKazanimlari = sorular.FindSoruKazanimlari(questionId, currentUser.EgitimYili);

                // The label is cleared when there is no table or no rows. When rows exist but none
                // is selected, it keeps only the heading text.
                if (dsSoruKazanimlari.Tables.Count > 0)
                {
                    if (dsSoruKazanimlari.Tables[0].Rows.Count > 0)
                    {
                        lblSoruKazanimlari.Text = GARTEDOR.ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKazanimlari") + ": ";
                        for (int i = 0; i < dsSoruKazanimlari.Tables[0].Rows.Count; i++)
                        {
                            // isSelected is parsed as an integer and then as a boolean, so "1" is
                            // true and "0" false; non-numeric text would throw.
                            if (Convert.ToBoolean(Convert.ToInt32(dsSoruKazanimlari.Tables[0].Rows[i]["isSelected"].ToString())))
                            {
                                if (lblSoruKazanimlari.Text != string.Empty)
                                {
                                    lblSoruKazanimlari.Text += ", " + dsSoruKazanimlari.Tables[0].Rows[i][BelteRio.KA.Business.KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA];
                                }
                                else
                                {
                                    lblSoruKazanimlari.Text += dsSoruKazanimlari.Tables[0].Rows[i][BelteRio.KA.Business.KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString();
                                }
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

                // The rest of the argument splits into the element id and index that the client
                // script needs to place the preview.
                string id = cmd.Substring(0, cmd.IndexOf("||"));
                string index = cmd.Substring(cmd.IndexOf("||") + 2);

                // Both values are JavaScript-encoded. The unary plus before each quoted string
                // turns it into a number on the client, so "7" becomes 7.
                RAM.ResponseScripts.Add("setPosition(+'" + HttpUtility.JavaScriptStringEncode(id) + "',+'" + HttpUtility.JavaScriptStringEncode(index) + "');");
            }
            else
            {
                BelteRio.Web.ToolboxControls.Component.bMessageBox mBox = new BelteRio.Web.ToolboxControls.Component.bMessageBox(this);
                mBox.showMessage("SinavKitapcikViewer_BosSoruMsg");
            }


        }

        /// <summary>
        /// Writes the labels A) to E) into the five label cells of a fixed layout; column layouts
        /// are left untouched.
        /// </summary>
        private void loadSecenekNoTexts(BelteRio.SB.Enumeration.CevapYerlesimSekilleri cys)
        {
            switch (cys)
            {
                case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.AltAlta:
                    secenekNoTdAltAlta1.InnerHtml = "A)";
                    secenekNoTdAltAlta2.InnerHtml = "B)";
                    secenekNoTdAltAlta3.InnerHtml = "C)";
                    secenekNoTdAltAlta4.InnerHtml = "D)";
                    secenekNoTdAltAlta5.InnerHtml = "E)";
                    break;
                case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.Ikili:
                    secenekNoTdIkili1.InnerHtml = "A)";
                    secenekNoTdIkili2.InnerHtml = "B)";
                    secenekNoTdIkili3.InnerHtml = "C)";
                    secenekNoTdIkili4.InnerHtml = "D)";
                    secenekNoTdIkili5.InnerHtml = "E)";
                    break;
                case BelteRio.SB.Enumeration.CevapYerlesimSekilleri.YanYana:
                    secenekNoTdYanYana1.InnerHtml = "A)";
                    secenekNoTdYanYana2.InnerHtml = "B)";
                    secenekNoTdYanYana3.InnerHtml = "C)";
                    secenekNoTdYanYana4.InnerHtml = "D)";
                    secenekNoTdYanYana5.InnerHtml = "E)";
                    break;

            }
        }

        /// <summary>
        /// Returns the concatenated HTML of the child nodes of the first row in the layout's table,
        /// or an empty string when the table or row is not found.
        /// </summary>
        private string getTableRow(BelteRio.SB.Enumeration.CevapYerlesimSekilleri cevapYerlesimSekli, SOM.HtmlNodeCollection nodes)
        {
            string toReturn = string.Empty;
            SOM.HtmlNode table = findTable(cevapYerlesimSekli, nodes);

            if (table != null)
            {
                SOM.HtmlNode rowNode = findRowNode(((SOM.HtmlElement)table).Nodes);

                if (rowNode != null)
                {
                    foreach (SOM.HtmlNode node in ((SOM.HtmlElement)rowNode).Nodes)
                    {
                        toReturn += node.HTML;
                    }
                    return toReturn;
                }
                else
                {
                    return toReturn;
                }
            }
            else
            {
                return toReturn;
            }
        }

        /// <summary>
        /// Depth-first search over elements for the layout's table. An element matches if its id
        /// equals the layout description without "_" or "CevapYerlesimSekilleri" plus the layout
        /// number. Only elements with no id are searched into, so a table nested inside an element
        /// with another id is not found.
        /// </summary>
        private SOM.HtmlNode findTable(BelteRio.SB.Enumeration.CevapYerlesimSekilleri cevapYerlesimSekli, SOM.HtmlNodeCollection nodes)
        {
            SOM.HtmlNode toReturn = null;
            foreach (SOM.HtmlNode node in nodes)
            {
                // Text and other non-element nodes are skipped.
                if (node is SOM.HtmlElement)
                {
                    if (((SOM.HtmlElement)node).Attributes["id"] != null)
                    {
                        // The question editor (SoruGoster) names the table after the layout's
                        // resource key without its "_", e.g. "CevapYerlesimSekilleriSutunlu2"; the
                        // enum's own name may be another alias of the value. Its number also matches.
                        if (((SOM.HtmlElement)node).Attributes["id"].Value == GARTEDOR.ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", "")
                            || ((SOM.HtmlElement)node).Attributes["id"].Value == "CevapYerlesimSekilleri" + ((int)cevapYerlesimSekli).ToString())
                        {
                            return node;
                        }
                    }
                    else
                    {
                        // The first match in document order wins; null means no match anywhere
                        // below.
                        toReturn = findTable(cevapYerlesimSekli, ((SOM.HtmlElement)node).Nodes);
                        if (toReturn != null)
                        {
                            return toReturn;
                        }
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Depth-first search for the first tr element in document order; once a tr is found, its
        /// own children are not searched.
        /// </summary>
        private SOM.HtmlNode findRowNode(SOM.HtmlNodeCollection nodes)
        {
            SOM.HtmlNode toReturn = null;
            foreach (SOM.HtmlNode node in nodes)
            {
                // Non-element nodes cannot be rows and have no children to search.
                if (!(node is SOM.HtmlElement))
                {
                    continue;
                }
                if (((SOM.HtmlElement)node).Name == "tr")
                {
                    return node;
                }
                else
                {
                    // Descends into every non-row element, such as tbody, and stops at the first
                    // row found.
                    toReturn = findRowNode(((SOM.HtmlElement)node).Nodes);
                    if (toReturn != null)
                    {
                        return toReturn;
                    }
                }
            }

            return toReturn;
        }
    }
}
