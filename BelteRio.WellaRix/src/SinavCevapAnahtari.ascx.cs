/*
 * Code-behind for a portal module where the user reviews and edits the answer key of the active
 * exam. A two-level grid lists the exam's courses and, per course, its questions; per-question
 * choices and scores are posted back as an XML batch. The key can also be loaded in two other
 * ways: from a CSV file that maps questions to topics and booklet positions, or from one line of
 * an optical-reader file. The exam, the teacher's permission record and the booklet list are kept
 * in ViewState on the first request, and every later postback handler reads them from there. Edits
 * are possible only while the exam is not evaluated and the user owns the exam or has change
 * rights (SinaviDegistirmeYetkisi). Booklet files can be uploaded and downloaded per booklet type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;
using ExceptionManager = BelteRio.GNL.Business.ExceptionManager;
using ReportParameters = BelteRio.GNL.Business.ReportParameters;
using ReportManager = BelteRio.GNL.Business.ReportManager;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Enumeration;
using System.Collections.Generic;
using BelteRio.SNV.Business.Entities;
using System.Text;
using System.Data.Common;
using BelteRio.OD.Business.Entities;


public partial class SinavCevapAnahtari : BelteRio.GNL.Business.PortalModuleControl
{
    /// <summary>
    /// Highest answer letter allowed for the current user's school group: "D" for ILKOGRETIM, "E"
    /// for any other group.
    /// </summary>
    public string MaxCevapSikki
    {
        get
        {
            if (currentUser.OkulGrubu == OkulGrup.ILKOGRETIM)
            {
                return "D";
            }
            return "E";
        }
    }

    /// <summary>
    /// Exam loaded by Page_Load on the first request and kept in ViewState so it survives
    /// postbacks. Every handler dereferences it, so Page_Load's first-request assignment must have
    /// run in an earlier request.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;

            return (SinavlarBLL)ViewState["AktifSinav"];
        }
        set { ViewState["AktifSinav"] = value; }
    }

    /// <summary>
    /// Booklets rebuilt by kitapcikKontrol and kept in ViewState. SaveSinavKitapcigi looks up the
    /// booklet to update in this list; it stays null until kitapcikKontrol finds at least one
    /// booklet row.
    /// </summary>
    private List<SinavKitapciklariBLL> listSinavKitapciklari
    {
        get
        {
            if (ViewState["listSinavKitapciklari"] == null)
                return null;

            return (List<SinavKitapciklariBLL>)ViewState["listSinavKitapciklari"];
        }
        set { ViewState["listSinavKitapciklari"] = value; }
    }

    /// <summary>
    /// The current teacher's permission record for the active exam, stored on first load;
    /// SinaviDegistirmeYetkisi reads its IsDegistirebilir flag.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;

            return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"];
        }
        set { ViewState["SinavOgretmen"] = value; }
    }

    /// <summary>
    /// Index of the last expanded course row, written by collapseAllWhithOutThis and read by
    /// RAM_AjaxRequest to re-expand the same row after a rebind. It reads as 0 when unset, so the
    /// first row is chosen by default.
    /// </summary>
    private int DersSira
    {
        get
        {
            if (ViewState["DersSira"] == null)
                return 0;

            return (Int32)ViewState["DersSira"];
        }
        set { ViewState["DersSira"] = value; }
    }

    /// <summary>
    /// Runs its setup only on the first request. Later postbacks rely on ViewState for the exam
    /// data and on the control state the first pass left behind.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;

        // Both lookups use the user's active exam ID. The teacher record is keyed additionally by
        // the teacher's OkulOgretmenID.
        AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
        SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);

        // Hidden fields carry window URLs for client-side script; the topic-selection URL gets the
        // education year appended as an integer query value.
        soruGirisURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.Menu_YeniSoruGirisi);
        soruKazanimURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_SoruKazanimSecimi) + "&EgitimYiliID=" + ((int)currentUser.EgitimYili).ToString();
        
        // Fills the optical-form dropdown for this exam; btnCevapAnahtariYukle later reads its
        // SelectedValue to locate fields in the uploaded file.
        ddlSinavOptikFormlari.DataSource = SinavOptikFormlariBLL.FindBySinavID(currentUser.AktifSinavID);
        ddlSinavOptikFormlari.DataTextField = SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU;
        ddlSinavOptikFormlari.DataValueField = SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID;
        ddlSinavOptikFormlari.DataBind();

        // When the exam already has recorded topics, CSV topic import is turned off and its
        // section hidden. Otherwise both the booklet and the CSV sections are shown.
        if (AktifSinav.IsKayitliKonu)
        {
            BButton_SinavCSVYukle.Enabled = false;
            divDosyadanSinavKonulariYukleme.Visible = false;
        }
        else
        {
            divDisaridanSinavKitapcigiYukleme.Visible = true;
            divDosyadanSinavKonulariYukleme.Visible = true;
        }


        // Without change rights both upload buttons are disabled. With rights, booklet state is
        // checked only when the CSV section is visible, because kitapcikKontrol re-enables the
        // buttons.
        if (!SinaviDegistirmeYetkisi())
        {
            btnCevapAnahtariYukle.Enabled = false;
            BButton_SinavCSVYukle.Enabled = false;
        }
        else
        {
            if (divDosyadanSinavKonulariYukleme.Visible)
                kitapcikKontrol();
        }
    }


    /// <summary>
    /// Reads the exam's booklets and sets the booklet UI to match. A visible row and download link
    /// appear for each booklet type present. Both upload buttons are enabled only when booklets
    /// exist and the user may change the exam; they are disabled when there are none. The list
    /// built here is what SaveSinavKitapcigi updates later.
    /// </summary>
    private void kitapcikKontrol()
    {
        DataSet dsSinavKitapcik = new SinavKitapciklariBLL().Find(AktifSinav.SinavID);
        // A result with no tables at all disables only the answer-key button, while an empty first
        // table disables both buttons.
        if (dsSinavKitapcik.Tables.Count > 0)
        {
            if (dsSinavKitapcik.Tables[0].Rows.Count > 0)
            {
                // The list is replaced, not appended to, so each call mirrors the current database
                // rows.
                listSinavKitapciklari = new List<SinavKitapciklariBLL>();
                divDisaridanSinavKitapcigiYukleme.Visible = true;
                trKitapciklariYukle.Visible = true;
                foreach (DataRow rowSinavKitapcik in dsSinavKitapcik.Tables[0].Rows)
                {
                    SinavKitapciklariBLL sinavKitapcik = new SinavKitapciklariBLL();
                    sinavKitapcik.SinavKitapcikID = rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                    sinavKitapcik.SinavID = rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_SINAVID].ToString();
                    // The stored booklet type ID is read as text and converted to int, then to the
                    // KitapcikTurleri enum.
                    sinavKitapcik.KitapcikTurID = (KitapcikTurleri)Convert.ToInt32(rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID].ToString());
                    sinavKitapcik.KitapcikAdi = rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_KITAPCIKADI].ToString();
                    sinavKitapcik.KitapcikAciklamasi = rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_KITAPCIKACIKLAMASI].ToString();
                    sinavKitapcik.OlusturulmaTarihi = (DateTime)rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_OLUSTURULMATARIHI];
                    // Content is copied only when the column is non-null. A booklet without a
                    // stored file keeps a null KitapcikIcerigi, and its link stays disabled below.
                    if (rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_KITAPCIKICERIGI] != DBNull.Value)
                        sinavKitapcik.KitapcikIcerigi = (byte[])rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_KITAPCIKICERIGI];
                    listSinavKitapciklari.Add(sinavKitapcik);

                    // Relative download URL that carries the booklet ID as a query parameter under
                    // the booklet-ID field name.
                    string downloadURL = "DesktopModules/Sinav/DownloadOptikDosya.aspx?" + SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID + "=" + sinavKitapcik.SinavKitapcikID;

                    // Each of the four types A–D has its own row and link. A type outside these
                    // four adds the booklet to the list but shows nothing. The link navigates with
                    // window.location and returns false, which stops the normal postback.
                    switch ((KitapcikTurleri)Convert.ToInt32(rowSinavKitapcik[SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID].ToString()))
                    {
                        case KitapcikTurleri.A:
                            trKitapcikA.Visible = true;
                            if (sinavKitapcik.KitapcikIcerigi != null)
                            {
                                lnkKitapcikA.OnClientClick = "window.location = '" + downloadURL + "';return false;";
                                lnkKitapcikA.Enabled = true;
                            }
                            else
                            {
                                lnkKitapcikA.Enabled = false;
                            }
                            break;
                        case KitapcikTurleri.B:
                            trKitapcikB.Visible = true;
                            if (sinavKitapcik.KitapcikIcerigi != null)
                            {
                                lnkKitapcikB.OnClientClick = "window.location = '" + downloadURL + "';return false;";
                                lnkKitapcikB.Enabled = true;
                            }
                            else
                            {
                                lnkKitapcikB.Enabled = false;
                            }
                            break;
                        case KitapcikTurleri.C:
                            trKitapcikC.Visible = true;
                            if (sinavKitapcik.KitapcikIcerigi != null)
                            {
                                lnkKitapcikC.OnClientClick = "window.location = '" + downloadURL + "';return false;";
                                lnkKitapcikC.Enabled = true;
                            }
                            else
                            {
                                lnkKitapcikC.Enabled = false;
                            }
                            break;
                        case KitapcikTurleri.D:
                            trKitapcikD.Visible = true;
                            if (sinavKitapcik.KitapcikIcerigi != null)
                            {
                                lnkKitapcikD.OnClientClick = "window.location = '" + downloadURL + "';return false;";
                                lnkKitapcikD.Enabled = true;
                            }
                            else
                            {
                                lnkKitapcikD.Enabled = false;
                            }
                            break;
                    }
                }

                // Permission is re-checked here because Page_Load's permission branch and the
                // booklet upload both end up calling this method.
                if (SinaviDegistirmeYetkisi())
                {
                    btnCevapAnahtariYukle.Enabled = true;
                    BButton_SinavCSVYukle.Enabled = true;
                }
            }
            else
            {
                btnCevapAnahtariYukle.Enabled = false;
                BButton_SinavCSVYukle.Enabled = false;
            }
        }
        else
        {
            btnCevapAnahtariYukle.Enabled = false;
        }
    }


    /// <summary>
    /// Runs the detailed answer-key report. The header has three lines: school name; local exam
    /// date, code and "/" plus description; and a resource title. The exam ID is passed as the
    /// second parameter.
    /// </summary>
    protected void bButton_Liste_Click(object sender, EventArgs e)
    {
        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.OD.Reports/CevapAnahtariRpt";
        string strRptHeader = currentUser.OkulAdi + "\n" +
            AktifSinav.SinavTarihi.ToLocalTime() + " " + AktifSinav.SinavKodu + "/" + AktifSinav.SinavAciklamasi + " \n" +
            ResourceManager.GetString("CevapAnahtari_Rpt_ReportHeader");
        ReportParameter pReportHeader = new ReportParameter("ReportHeader", strRptHeader);
        ReportParameter pSinavId = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, AktifSinav.SinavID);

        reportParameters.RptParameters = new ReportParameter[] { pReportHeader, pSinavId };

        ReportManager reportManager = new ReportManager(Page, reportParameters);
        reportManager.Execute();
    }

    /// <summary>
    /// Same as the detailed report, but points at the summary report path.
    /// </summary>
    protected void bButton_ListeOzet_Click(object sender, EventArgs e)
    {
        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.OD.Reports/CevapAnahtariOzet";

        string strRptHeader = currentUser.OkulAdi+"\n"+
            AktifSinav.SinavTarihi.ToLocalTime() + " " + AktifSinav.SinavKodu + "/" + AktifSinav.SinavAciklamasi + " \n" +
            ResourceManager.GetString("CevapAnahtari_Rpt_ReportHeader");
        ReportParameter pReportHeader = new ReportParameter("ReportHeader", strRptHeader);
        ReportParameter pSinavId = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, AktifSinav.SinavID);

        reportParameters.RptParameters = new ReportParameter[] { pReportHeader, pSinavId };

        ReportManager reportManager = new ReportManager(Page, reportParameters);
        reportManager.Execute();
    }

    /// <summary>
    /// Grid data source: the exam's courses that have questions, filtered with the current
    /// teacher's OkulOgretmenID.
    /// </summary>
    protected void C2_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        C2.DataSource = new SinavDersleriBLL().FindBySinavIdUseSinavSorulari(AktifSinav.SinavID, currentUser.Kullanici.OkulOgretmenID);
    }

    /// <summary>
    /// Collapses every course row and disables its save link. This is used after a file-based key
    /// import so no row shows stale edits.
    /// </summary>
    private void collapseAll()
    {
        for (int loopDers = 0; loopDers < C2.Items.Count; loopDers++)
        {
            C2.Items[loopDers].Expanded = false;
            ((bLinkButton)((GridEditableItem)C2.Items[loopDers])["TemplateColumnKaydet"].FindControl("bLinkButtonKaydet")).Enabled = false;
        }
    }

    /// <summary>
    /// Given the row just expanded, walks all rows of the same table view. It records the row's
    /// index in DersSira and enables its save link only with change rights. Every other row is
    /// collapsed and its save link disabled, so only one course is editable at a time.
    /// </summary>
    private void collapseAllWhithOutThis(GridDataItem dataItem)
    {
        // dataItem.Parent.Parent is cast to the owning GridTableView to reach the sibling rows.
        for (int loopDers = 0; loopDers < ((GridTableView)dataItem.Parent.Parent).Items.Count; loopDers++)
        {

            GridDataItem item = ((GridTableView)dataItem.Parent.Parent).Items[loopDers];

            if (dataItem == item)
            {
                DersSira = loopDers;
                if (SinaviDegistirmeYetkisi())
                {
                    ((bLinkButton)((GridEditableItem)item)["TemplateColumnKaydet"].FindControl("bLinkButtonKaydet")).Enabled = true;
                }
            }
            else
            {
                ((bLinkButton)((GridEditableItem)item)["TemplateColumnKaydet"].FindControl("bLinkButtonKaydet")).Enabled = false;
                ((GridTableView)dataItem.Parent.Parent).Items[loopDers].Expanded = false;
            }
        }
    }

    /// <summary>
    /// Fills the question table for an expanded course. It sets columns by exam type, binds the
    /// questions, and collapses other courses. It then publishes a topic-name to node-ID map that
    /// the page's JS dropdowns use.
    /// </summary>
    protected void C2_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
    {
        GridDataItem dataItem = e.DetailTableView.ParentItem;

        // For the two PARASUT exam types the order column becomes a score column and U1–U4 are
        // hidden. Only in the other branch is the save link enabled here; for these types it is
        // enabled by collapseAllWhithOutThis when rights allow.
        if (AktifSinav.SinavTurID == SinavTurleri.PARASUTDENEME ||
            AktifSinav.SinavTurID == SinavTurleri.PARASUTSENEME
        )
        {
            e.DetailTableView.Columns.FindByUniqueName("CevapSiklariSirasi").HeaderText = "Puan";
            e.DetailTableView.Columns.FindByUniqueName("U1").Display = false;
            e.DetailTableView.Columns.FindByUniqueName("U2").Display = false;
            e.DetailTableView.Columns.FindByUniqueName("U3").Display = false;
            e.DetailTableView.Columns.FindByUniqueName("U4").Display = false;
        }
        else if (SinaviDegistirmeYetkisi())
        {
            ((bLinkButton)((GridEditableItem)dataItem)["TemplateColumnKaydet"].FindControl("bLinkButtonKaydet")).Enabled = true;
        }

        // The course ID is read from the parent row's cell text, so that column must be part of
        // the course grid.
        string SinavDersID = ((GridEditableItem)dataItem)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text;


        DataSet dsSorular = new SinavSorulariBLL().FindBySinavIDSinavDersID(AktifSinav.SinavID, SinavDersID);

        e.DetailTableView.DataSource = dsSorular;

        // Must run after the parent row is known; it also stores DersSira for RAM_AjaxRequest.
        collapseAllWhithOutThis(dataItem);

        DataSet dsSinavDersleri = new SinavDersleriBLL().SinavDersleriBySinavIDSinavDersID(AktifSinav.SinavID, SinavDersID);
        // Map from topic name to node ID, built so each node ID appears once.
        Dictionary<string, string> dict = new Dictionary<string, string>();


        foreach (DataRow rowSinavDersleri in dsSinavDersleri.Tables[0].Rows)
        {
            // A node ID already present as a value is skipped. A repeated topic name with a new
            // node gets "." appended to the key, so "Kesirler" twice gives "Kesirler" and
            // "Kesirler.". A third such row tries "Kesirler." again; Add throws and the empty
            // catch drops that row.
            try
            {
                if (!dict.ContainsValue(rowSinavDersleri[BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMID].ToString()))
                {
                    if (dict.ContainsKey(rowSinavDersleri[SinavDersleriBLL.DAL.SP_FIELD_SORUKONUSU].ToString()))
                    {
                        dict.Add(rowSinavDersleri[SinavDersleriBLL.DAL.SP_FIELD_SORUKONUSU].ToString() + ".", rowSinavDersleri[BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMID].ToString());
                    }
                    else
                    {
                        dict.Add(rowSinavDersleri[SinavDersleriBLL.DAL.SP_FIELD_SORUKONUSU].ToString(), rowSinavDersleri[BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMID].ToString());
                    }
                }
            }
            catch
            {
            }
        }

        // Hands the map to the JS dropdown component through the page, after all rows are
        // processed.
        BelteRio.Web.ToolboxControls.Component.bJSDropDownList.SetDictionary(Page, dict);
    }

    /// <summary>
    /// Save handler on a course row. It serialises every question row of the nested table into
    /// ROOT/LINE XML with the question ID, the S1–S4 and C1–C4 dropdown values, the node ID and the
    /// score. It then disables the row's save link, collapses it and sends the XML to
    /// SaveSoruSiralariXML.
    /// </summary>
    protected void bLinkButtonkaydet_Click(object sender, EventArgs e)
    {
        StringBuilder strXML = new StringBuilder();
        XmlWriter writer = XmlWriter.Create(strXML);
        writer.WriteStartElement("ROOT");
        // The button sits in a cell, so Parent.Parent is the course row whose first nested table
        // holds the questions.
        GridDataItem currentDataItem = (GridDataItem)((LinkButton)sender).Parent.Parent;
        Int32 itemCount = currentDataItem.ChildItem.NestedTableViews[0].Items.Count;
        for (Int32 loopDers = 0; loopDers < itemCount; loopDers++)
        {
            GridDataItem item = ((GridDataItem)((LinkButton)sender).Parent.Parent).ChildItem.NestedTableViews[0].Items[loopDers];
            TextBox txtPuan = null;
            // A missing or unparsable score box leaves soruPuani at 0 through the empty catch.
            double soruPuani = 0;
            try
            {
                txtPuan = item.FindControl("txtPuan") as TextBox;
                soruPuani = double.Parse(txtPuan.Text);
            }
            catch
            {
            }
            writer.WriteStartElement("LINE");
            writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, ((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text);
            writer.WriteAttributeString("S1", getJDropDownValue(item, "S1", "SA"));
            writer.WriteAttributeString("C1", getJDropDownValue(item, "U1", "CA"));
            writer.WriteAttributeString("S2", getJDropDownValue(item, "S2", "SB"));
            writer.WriteAttributeString("C2", getJDropDownValue(item, "U2", "CB"));
            writer.WriteAttributeString("S3", getJDropDownValue(item, "S3", "SC"));
            writer.WriteAttributeString("C3", getJDropDownValue(item, "U3", "CC"));
            writer.WriteAttributeString("S4", getJDropDownValue(item, "S4", "SD"));
            writer.WriteAttributeString("C4", getJDropDownValue(item, "U4", "CD"));
            writer.WriteAttributeString("DugumID", getJDropDownValue(item, "D", "D"));
            // Written with the server culture's default number format, unlike C2_ItemCommand,
            // which swaps "," for ".".
            writer.WriteAttributeString("SoruPuani", soruPuani.ToString());
            writer.WriteEndElement();

        }
        writer.WriteEndElement();
        // Closing the writer flushes the buffered output into the StringBuilder before it is read
        // below.
        writer.Close();
        ((LinkButton)((GridEditableItem)currentDataItem)["TemplateColumnKaydet"].FindControl("bLinkButtonKaydet")).Enabled = false;
        currentDataItem.Expanded = false;
        new SinavKitapcikSorulariBLL().SaveSoruSiralariXML(strXML.ToString());
    }

    protected void bLinkButtonKazanim1_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Reads one dropdown value from a question row; key1 is the grid column's unique name and key2
    /// the control ID inside it. When the control's Enabled string is "1", the posted form value is
    /// read by the control's UniqueID. Otherwise the control's DefaultValue is returned.
    /// </summary>
    private string getJDropDownValue(GridDataItem dataItem, string key1, string key2)
    {
        string gridEditFormItemValue = null;

        if (((bJSDropDownList)((GridEditableItem)dataItem)[key1].FindControl(key2)).Enabled == "1")
        {
            gridEditFormItemValue = Request[((GridEditableItem)dataItem)[key1].FindControl(key2).UniqueID];
        }
        else
        {
            gridEditFormItemValue = ((bJSDropDownList)((GridEditableItem)dataItem)[key1].FindControl(key2)).DefaultValue;
        }

        return gridEditFormItemValue;
    }

    /// <summary>
    /// Reason codes for CSV rejection, set by checkFileStructure and turned into resource messages
    /// by btnSinavCsvYukle_Click.
    /// </summary>
    private enum CsvErrorTypeEnum
    {
        NoError,
        DersSayisiFarkli,
        DersKonuAdiTanimliDegil,
        CevapAnahtariHatasi,
        SoruSayisiHatali
    }


    /// <summary>
    /// These three are plain fields, not ViewState, so they live for one request.
    /// checkFileStructure sets them, and the caller reads them right after it returns.
    /// </summary>
    private CsvErrorTypeEnum CsvErrorType;

    private int errorLine;

    private string errorLineStr = "";

    /// <summary>
    /// Imports question topics and booklet positions from an uploaded CSV. It validates the
    /// structure against the exam's question list, then passes the generated XML to
    /// Sinavlar_UpdateDugumlerFromCSV and rebinds the grid.
    /// </summary>
    protected void btnSinavCsvYukle_Click(object sender, EventArgs e)
    {
        // Only the exam's owner may import; anyone else gets a silent return, as does a request
        // with no uploaded file.
        if (currentUser.Kullanici.UserID != AktifSinav.UserID)
        {
            return;
        }

        if (BUploadSinavDosyasi.UploadedFiles.Count <= 0)
        {
            return;
        }

        try
        {
            // The whole upload is read into one buffer of the stream's length, then split into
            // lines.
            long fileLength = BUploadSinavDosyasi.UploadedFiles[0].InputStream.Length;
            byte[] fileBuffer = new byte[fileLength];

            BUploadSinavDosyasi.UploadedFiles[0].InputStream.Read(fileBuffer, 0, (Int32)fileLength);

            string[] arr = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(fileBuffer);

            string spXml;

            // Reset before validation because some rejection paths in checkFileStructure return
            // false without setting a reason code.
            CsvErrorType = CsvErrorTypeEnum.NoError;
            if (!checkFileStructure(arr, out spXml))
            {
                string errorType = "";
                // If the reason is still NoError, as after a too-short line, no case matches and
                // errorType stays empty in the message.
                switch (CsvErrorType)
                {
                    case CsvErrorTypeEnum.CevapAnahtariHatasi:
                        errorType = ResourceManager.GetString("SinavCevapAnahtari_CsvErrorCevapAnahtariHatasi");
                        break;

                    case CsvErrorTypeEnum.DersKonuAdiTanimliDegil:
                        errorType = ResourceManager.GetString("SinavCevapAnahtari_DersKonuAdiTanimliDegil");
                        break;
                    case CsvErrorTypeEnum.DersSayisiFarkli:
                        errorType = ResourceManager.GetString("SinavCevapAnahtari_DersSayisiFarkli");
                        break;
                    case CsvErrorTypeEnum.SoruSayisiHatali:
                        errorType = ResourceManager.GetString("SinavCevapAnahtari_SoruSayisiHatali");
                        break;

                }
                // The message is formatted with the reason text, the 1-based line number and the
                // offending line content.
                new bMessageBox(this).showMessage(String.Format(ResourceManager.GetString("SinavCevapAnahtari_CSVFileStructureErrorLine"),
                    errorType, errorLine.ToString(),errorLineStr));
                return;
            }
            SinavlarBLL sinav = new SinavlarBLL();

            // Runs only after the whole file passed validation, so a partly valid file changes
            // nothing.
            sinav.Sinavlar_UpdateDugumlerFromCSV(currentUser.AktifSinavID, spXml);


            // The data source is cleared so Rebind fires NeedDataSource and loads fresh data.
            C2.DataSource = null;
            C2.Rebind();
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        }
    }


    /// <summary>
    /// Validates CSV lines against the exam's question rows and, in the same pass, builds the
    /// Nodes/Dugum XML for the update. It returns false with CsvErrorType, errorLine and
    /// errorLineStr describing the first failure. spXml is set only on success and otherwise stays
    /// "".
    /// </summary>
    private bool checkFileStructure(string[] arr, out string spXml)
    {
        spXml = "";
        SinavlarBLL sinav = new SinavlarBLL();
        DataSet qAtReader = sinav.Find_BySinavID_ForImportFromCSV(currentUser.AktifSinavID);
        // An exam with no question rows is rejected with the course-count reason.
        if (qAtReader.Tables[0].Rows.Count == 0)
        {
            //soru atanmadý.
            CsvErrorType = CsvErrorTypeEnum.DersSayisiFarkli;
            return false;
        }

        // Scans the question rows to count courses and read the booklet count.
        Int32 kitapcikSayisi = 0;
        Int32 dersSayisi = 0;
        Int32 totalCount = qAtReader.Tables[0].Rows.Count;
        errorLine = 0;
        errorLineStr = "";
        string lastDersAdi = "";
        for (int loopDers = 0; loopDers < qAtReader.Tables[0].Rows.Count; loopDers++)
        {
            DataRow row = qAtReader.Tables[0].Rows[loopDers];
            // The booklet count is read from every row, and the last row's value is the one used
            // below.
            kitapcikSayisi = (Int32)row[SinavlarBLL.DAL.SP_FIELD_KITAPCIKSAYISI];
            // Courses are counted as changes of course name between consecutive rows. For rows
            // Mat, Mat, Fen the count is 2, and a name that reappears later is counted again. The
            // CSV count below is built the same way, so both must list courses in the same order.
            if (lastDersAdi != row[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].ToString())
            {
                lastDersAdi = row[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].ToString();
                dersSayisi++;
            }
        }
        

        StringBuilder strXML = new StringBuilder();
        XmlWriter writer = XmlWriter.Create(strXML);
        writer.WriteStartElement("Nodes");


        // Fields may be separated by ";" or ",", even mixed on one line.
        string[] ayrac = {";", ","};
        
        Int32 soruAdeti = 0;

        Int32 dersSaysiCsv = 0;

        lastDersAdi = "";
        string lastKonuAdi ="";

        // Starts at index 1, so the first line (a header) is never validated.
        for (int loopArr = 1; loopArr < arr.Length; loopArr++)
        {
            string satir;
            satir = arr[loopArr].Trim();
            // Single and double quotes become backticks before any field is used.
            satir = satir.Replace('\'', '`');
            satir = satir.Replace('\"', '`');

            // Kept 1-based for the error message; a blank line is skipped after these are set, so
            // it does not count as a question.
            errorLine = loopArr + 1;
            errorLineStr = satir;

            if (satir == "")
                continue;

            

            String[] arrCSVYukle = satir.Split(ayrac,StringSplitOptions.None);

            // Minimum field count is 10 - (4 - booklets): 2 booklets need 8 fields, 4 need 10. No
            // reason code is set on this path.
            if (arrCSVYukle.Length < 10 - (4 - kitapcikSayisi))
            {
                return false;
            }
            // Fields 0 and 1 are course name and topic; both must be non-empty.
            if (arrCSVYukle[0] == "" || arrCSVYukle[1] == "")
            {
                CsvErrorType = CsvErrorTypeEnum.DersKonuAdiTanimliDegil;
                return false;
            }
            // Each booklet has a pair of fields starting at index 2: position, then answer letter.
            // Booklet 0 uses 2–3, booklet 1 uses 4–5, and so on.
            for (int loopKitapcik = 0; loopKitapcik < kitapcikSayisi; loopKitapcik++)
            {
                int scan = loopKitapcik * 2;
                if (arrCSVYukle[2 + scan] == "" || arrCSVYukle[3 + scan] == "")
                {
                    CsvErrorType = CsvErrorTypeEnum.CevapAnahtariHatasi;
                    return false;
                }

                Int32 cvp;
                // The position must be an integer from 1 to the total question count; a
                // non-numeric or out-of-range value fails without a reason code.
                if (Int32.TryParse(arrCSVYukle[2 + scan], out cvp))
                {
                }
                else
                {
                    return false;
                }
                if (cvp <= 0 || cvp > totalCount)
                {
                    return false;
                }

                string maxCevapSikki;
                // Upper bound for the letter: "E" for ORTAOGRETIM, "D" for any other group.
                maxCevapSikki = currentUser.OkulGrubu == OkulGrup.ORTAOGRETIM ? "E" : "D";

                arrCSVYukle[3 + scan] = arrCSVYukle[3 + scan].ToUpper();
                // The uppercased letter must compare between "A" and the bound, or be exactly "I"
                // or "X". The uppercased value is written back into the array, so the XML step
                // sees it.
                if ((String.Compare(arrCSVYukle[3 + scan], "A") < 0 || String.Compare(arrCSVYukle[3 + scan], maxCevapSikki) > 0) && String.Compare(arrCSVYukle[3 + scan], "I")!=0 && String.Compare(arrCSVYukle[3 + scan], "X")!=0)
                {
                    CsvErrorType = CsvErrorTypeEnum.CevapAnahtariHatasi;
                    return false;
                }
            }


            // Counts courses as changes of course name between consecutive lines, the same way the
            // exam rows were counted. The topic tracked below is stored but not used in any check.
            if (lastDersAdi != arrCSVYukle[0])
            {
                lastDersAdi = arrCSVYukle[0];
                dersSaysiCsv++;
            }
            soruAdeti++;

            if (lastKonuAdi != arrCSVYukle[1])
            {
                lastKonuAdi = arrCSVYukle[1];
            }

            // Checked before the indexed access below, so the nth data line never reads past the
            // exam's rows.
            if (soruAdeti > totalCount)
            {
                CsvErrorType = CsvErrorTypeEnum.SoruSayisiHatali;
                return false;
            }
            // Lines are matched to questions by order: the nth non-blank data line gets the nth
            // exam row's question ID.
            DataRow sinavSoru = qAtReader.Tables[0].Rows[soruAdeti - 1];

            writer.WriteStartElement("Dugum");
            writer.WriteAttributeString(BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID, sinavSoru[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].ToString());
            writer.WriteAttributeString(BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMACIKLAMA, arrCSVYukle[1]);

            // Booklet A is always written. Its letter's first character is mapped by
            // returnCevapSira, and its position is written after int conversion, so "07" becomes
            // "7".
            writer.WriteAttributeString("A_CVP", returnCevapSira(arrCSVYukle[3][0]));
            writer.WriteAttributeString("A_SIRA", Convert.ToInt32(arrCSVYukle[2]).ToString());
            
            // Further booklet pairs are written only up to the exam's booklet count.
            if (kitapcikSayisi >= 2)
            {
                writer.WriteAttributeString("B_SIRA", Convert.ToInt32(arrCSVYukle[4]).ToString());
                writer.WriteAttributeString("B_CVP", returnCevapSira(arrCSVYukle[5][0]));
            }
            if (kitapcikSayisi >= 3)
            { 
                writer.WriteAttributeString("C_SIRA", Convert.ToInt32(arrCSVYukle[6]).ToString());
                writer.WriteAttributeString("C_CVP", returnCevapSira(arrCSVYukle[7][0]));
            }
            if (kitapcikSayisi == 4)
            {writer.WriteAttributeString("D_SIRA", Convert.ToInt32(arrCSVYukle[8]).ToString());
                writer.WriteAttributeString("D_CVP", returnCevapSira(arrCSVYukle[9][0]));
            }
            string kazanim1 = "";
            string kazanim2 = "";
            // Optional fields 10 and 11 carry up to two outcome values; missing ones are written
            // as empty strings.
            if (arrCSVYukle.Length > 10)
                kazanim1 = arrCSVYukle[10];
            if (arrCSVYukle.Length > 11)
                kazanim2 = arrCSVYukle[11];
            writer.WriteAttributeString("KAZANIM1", kazanim1);
            writer.WriteAttributeString("KAZANIM2", kazanim2);
            writer.WriteEndElement();

        }


        // Both totals are compared only after all lines pass. A file with fewer lines than
        // questions fails here with the question-count reason.
        if (dersSaysiCsv != dersSayisi)
        {
            CsvErrorType = CsvErrorTypeEnum.DersSayisiFarkli;
            return false;
        }

        if (soruAdeti != totalCount)
        {
            CsvErrorType = CsvErrorTypeEnum.SoruSayisiHatali;
            return false;
        }

        // Closing flushes the writer so the StringBuilder holds the complete XML.
        writer.Close();
        spXml = strXML.ToString();

        return true;
    }

    /// <summary>
    /// Turns an answer letter into its 1-based position using its ASCII code minus 64: 'A' (65)
    /// gives "1" and 'E' (69) gives "5". 'I' and 'X', which validation also accepts, give "9" and
    /// "88".
    /// </summary>
    private string returnCevapSira(char cvp)
    {
        return ((byte)cvp - 64).ToString();
    }

/// <summary>
/// Loads the answer key from an optical-reader file, using the selected optical form's field
/// layout. It finds the key line, validates each course field's letters, maps letters A–E to 1–5
/// per question, and saves the list in one call. Only the exam owner may run it.
/// </summary>
protected void btnCevapAnahtariYukle_Click(object sender, EventArgs e)
{
    if (currentUser.Kullanici.UserID != AktifSinav.UserID)
    {
        return;
    }
    // Resource keys are shown as given when the form is missing or lacks a required field.
    if (ddlSinavOptikFormlari.SelectedValue == String.Empty)
    {
        new bMessageBox(this).showMessage("SinavCevapAnahtari_OptikFormEksikMsg");
        return;
    }

    // The form's field definitions; positions use 1-based Baslangic with length Uzunluk.
    List<SinavOptikFormDetaylariBLL> SinavOptikFormDetaylariCA =
        new SinavOptikFormDetaylariBLL().FindBySinavOptikFormIDUseList(ddlSinavOptikFormlari.SelectedValue);

    // Field definitions with DB mapping ID 1 and ID 8, each accepted only with non-zero start and
    // end. The ID 1 field is used to recognise the key line and the ID 8 field is the booklet
    // field.
    SinavOptikFormDetaylariBLL SinavOptikFormDetaylari =
        SinavOptikFormDetaylariCA.Find(sinavOptikFormDetaylariBll => (sinavOptikFormDetaylariBll.OptikFormAlanDBKarsilikID == 1) && (sinavOptikFormDetaylariBll.Baslangic != 0) && (sinavOptikFormDetaylariBll.Bitis != 0));

    SinavOptikFormDetaylariBLL SinavOptikFormDetaylariKitapcik =
        SinavOptikFormDetaylariCA.Find(sinavOptikFormDetaylariBll => (sinavOptikFormDetaylariBll.OptikFormAlanDBKarsilikID == 8) && (sinavOptikFormDetaylariBll.Baslangic != 0) && (sinavOptikFormDetaylariBll.Bitis != 0));
    if (SinavOptikFormDetaylari == null)
    {
        new bMessageBox(this).showMessage("SinavCevapAnahtari_TcKimlikNoEksikMsg");
        return;
    }
    if (SinavOptikFormDetaylariKitapcik == null)
    {
        new bMessageBox(this).showMessage("SinavCevapAnahtari_KitapcikEksikMsg");
        return;
    }

    List<BelteRio.SNV.Business.SNV_XMLConverter.DosyadanCevapAnahtari> lstCevapAnahtari = new List<BelteRio.SNV.Business.SNV_XMLConverter.DosyadanCevapAnahtari>();
    try
    {
        // Buffer sized from the stream length but filled with ContentLength bytes of the first
        // uploaded file.
        byte[] byteOptikFile = new byte[cevapAnahtariUploader.UploadedFiles[0].InputStream.Length];
        cevapAnahtariUploader.UploadedFiles[0].InputStream.Read(byteOptikFile, 0, cevapAnahtariUploader.UploadedFiles[0].ContentLength);

        string[] arrForEachLines = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(byteOptikFile);

        string cevapAnahtarSatir = string.Empty;
        string optikTurTekrar = string.Empty;
        string optikTur = string.Empty;
        // Finds the first non-blank line long enough for both fields where the ID 1 field parses
        // as a long equal to 0 and the booklet field is exactly "A". A field at Baslangic 5 with
        // Uzunluk 3 takes characters 5–7, so the line needs at least 7 characters.
        for (Int32 loopArr = 0; loopArr <= arrForEachLines.Length - 1; loopArr++)
        {
            if (arrForEachLines[loopArr].Trim() == string.Empty)
                continue;
            
            if (arrForEachLines[loopArr].Length < SinavOptikFormDetaylari.Baslangic - 1 + SinavOptikFormDetaylari.Uzunluk)
            {
                optikTurTekrar = string.Empty;
                continue;
            }
            
            optikTurTekrar = arrForEachLines[loopArr].Substring(SinavOptikFormDetaylari.Baslangic - 1, SinavOptikFormDetaylari.Uzunluk);

            if (arrForEachLines[loopArr].Length < SinavOptikFormDetaylariKitapcik.Baslangic - 1 + SinavOptikFormDetaylariKitapcik.Uzunluk)
            {
                optikTur = string.Empty;
                continue;
            }
            
            optikTur = arrForEachLines[loopArr].Substring(SinavOptikFormDetaylariKitapcik.Baslangic - 1, SinavOptikFormDetaylariKitapcik.Uzunluk);

            long OgrenciNo;
            if (long.TryParse(optikTurTekrar, out OgrenciNo) && optikTur == "A" && (OgrenciNo == 0))
            {
                cevapAnahtarSatir = arrForEachLines[loopArr];
                break;
            }
        }
        // No matching line means no booklet A key was found in the file.
        if (cevapAnahtarSatir.Trim() == string.Empty)
        {
            new bMessageBox(this).showMessage("SinavCevapAnahtari_DosyaIcerisindeKitapcikBulunamadiMsg");
            return;
        }


        // All field definitions tied to a course (non-zero course ID) with non-zero start and end.
        List<SinavOptikFormDetaylariBLL> SinavOptikFormDetaylariForDers = SinavOptikFormDetaylariCA.FindAll(snvOptFormDetaylari =>
                (snvOptFormDetaylari.SinavDersSabitID != 0) &&
                (snvOptFormDetaylari.Baslangic != 0) &&
                (snvOptFormDetaylari.Bitis != 0));

        if (SinavOptikFormDetaylariForDers == null)
        {
            new bMessageBox(this).showMessage("SinavCevapAnahtari_DersOptikFormDetaylariEksikMsg");
            return;
        }

        bool errorExist = false;
        foreach (SinavOptikFormDetaylariBLL snvOptikFormDetaylariForDers in SinavOptikFormDetaylariForDers)
        {
            String dersCevapAnahtari = string.Empty;
            // Each course field must lie within the key line and must not be blank.
            if (cevapAnahtarSatir.Length < snvOptikFormDetaylariForDers.Baslangic - 1 + snvOptikFormDetaylariForDers.Uzunluk)
            {
                new bMessageBox(this).showMessage(String.Format(ResourceManager.GetString("SinavCevapAnahtari_DosyaDersIcerikEksikMsg"),
                    snvOptikFormDetaylariForDers.AlanAdi));
                return;
            }


            dersCevapAnahtari = cevapAnahtarSatir.Substring(snvOptikFormDetaylariForDers.Baslangic - 1, snvOptikFormDetaylariForDers.Uzunluk);

            if (dersCevapAnahtari.Trim() == string.Empty)
            {
                new bMessageBox(this).showMessage(String.Format(ResourceManager.GetString("SinavCevapAnahtari_DersCevapAnahtariEksikMsg"),
                    snvOptikFormDetaylariForDers.AlanAdi));
                return;

            }

            // A space marks a missing answer and stops the scan for that course.
            foreach (char cevap in dersCevapAnahtari.ToCharArray())
            {

                if (cevap == ' ')
                {
                    errorExist = true;
                    break;
                }

                // The allowed letters depend on the active exam type: A–D for the first group, A–E
                // for the second, and any character for other types. The inner break leaves only
                // the switch, so scanning continues, but errorExist stays true.
                switch (currentUser.AktifSinavTuru)
                {
                    case SinavTurleri.YAZILISINAVI:
                    case SinavTurleri.DENEMESINAVI:
                    case SinavTurleri.SBSDENEME:
                    case SinavTurleri.PARASUTDENEME:
                    case SinavTurleri.SINIFISINAVI:
                    case SinavTurleri.ARASINAV_SINIFNOTU:
                        if (cevap != 'A' &&
                        cevap != 'B' &&
                        cevap != 'C' &&
                        cevap != 'D')
                        {
                            errorExist = true;
                            break;
                        }

                        break;
                    case SinavTurleri.PARASUTSENEME:
                    case SinavTurleri.OGRETMENSINAVI:
                    case SinavTurleri.ILYASINAVI:
                    case SinavTurleri.LYSDENEME:

                    case SinavTurleri.YONETICISINAVI:
                        if (cevap != 'A' &&
                            cevap != 'B' &&
                            cevap != 'C' &&
                            cevap != 'D' &&
                            cevap != 'E')
                        {
                            errorExist = true;
                            break;

                        }

                        break;
                    default:
                        break;
                }

            }


            // The first course with an invalid answer ends the import with that course's field
            // name in the message; nothing has been saved yet.
            if (errorExist)
            {
                new bMessageBox(this).showMessage(String.Format(ResourceManager.GetString("SinavCevapAnahtari_CevapGecersizMsg"),
                    snvOptikFormDetaylariForDers.AlanAdi));
                return;

            }


        }

        // Courses of the selected optical form, each matched to its field by course ID.
        List<SinavDersleriBLL> listSinavDersBilgileri = SinavDersleriBLL.FindBySinavOptikFormId(ddlSinavOptikFormlari.SelectedValue);

        foreach (SinavDersleriBLL sinavDersi in listSinavDersBilgileri)
        {
            SinavOptikFormDetaylariBLL snvOptikFormDersiAlanlari = SinavOptikFormDetaylariForDers.Find(
                snvOptikFormDetaylari => snvOptikFormDetaylari.SinavDersSabitID == sinavDersi.SinavDersSabitID);

            // A course with no matching field is skipped without any message.
            if (snvOptikFormDersiAlanlari != null)
            {
                string dersCevaplari = cevapAnahtarSatir.Substring(snvOptikFormDersiAlanlari.Baslangic - 1, snvOptikFormDersiAlanlari.Uzunluk);
                char[] arrDersCevaplari = dersCevaplari.ToCharArray();
                for (int loopDersCevaplari = 0; loopDersCevaplari <= arrDersCevaplari.Length - 1; loopDersCevaplari++)
                {
                    BelteRio.SNV.Business.SNV_XMLConverter.DosyadanCevapAnahtari dosyadanCevapAnahtari = new BelteRio.SNV.Business.SNV_XMLConverter.DosyadanCevapAnahtari();
                    dosyadanCevapAnahtari.SinavDersID = sinavDersi.SinavDersID;
                    // Question order is the character's 1-based position in the field.
                    dosyadanCevapAnahtari.SoruSirasi = loopDersCevaplari + 1;

                    // A maps to 1 through E to 5; any other character leaves Cevap unassigned.
                    switch (arrDersCevaplari[loopDersCevaplari])
                    {
                        case 'A':
                            dosyadanCevapAnahtari.Cevap = 1;
                            break;
                        case 'B':
                            dosyadanCevapAnahtari.Cevap = 2;
                            break;
                        case 'C':
                            dosyadanCevapAnahtari.Cevap = 3;
                            break;
                        case 'D':
                            dosyadanCevapAnahtari.Cevap = 4;
                            break;
                        case 'E':
                            dosyadanCevapAnahtari.Cevap = 5;
                            break;
                    }
                    lstCevapAnahtari.Add(dosyadanCevapAnahtari);
                }
            }
            
        }

    }
    catch (Exception ex)
    {
        new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        return;
    }

    // The save is done outside the parsing try, so a parse failure never reaches it.
    try
    {
        new SinavKitapcikSorulariBLL().UpdateDosyadanCevapAnahtari(currentUser.AktifSinavID,
            BelteRio.SNV.Business.SNV_XMLConverter.MakeXmlForDosyadanCevapAnahtari(lstCevapAnahtari));
    }
    catch (Exception ex)
    {
        new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
    }
    // Runs after both success and a reported save error.
    collapseAll();
}

    /// <summary>
    /// Deletes one question, refusing once any student answers exist for the exam. The question
    /// delete and the course's question-count decrement share one transaction, so the count stays
    /// in step with the questions.
    /// </summary>
    protected void b_Click(object sender, EventArgs e)
    {
        SinavOgrenciSoruCevaplariBLL qCevReader = new SinavOgrenciSoruCevaplariBLL();
        DataSet xCevReader = qCevReader.Find(currentUser.AktifSinavID);

        if (xCevReader.Tables[0].Rows.Count > 0)
        {
            new bMessageBox(this).showMessage("SinavCevapAnahtari_SoruSilinemezMSG");
            return;
        }

        // The button's NamingContainer is the grid row, whose SinavSoruID cell gives the question
        // ID.
        GridEditableItem editableItem = (GridEditableItem)((bLinkButton)sender).NamingContainer;
        string sinavSoruID = editableItem["SinavSoruID"].Text;

        DbTransaction tran = new BelteRio.GNL.Data.DAL().GetTransaction();
        try
        {
            SinavSorulariBLL sinavSoru = new SinavSorulariBLL();
            sinavSoru.Get(sinavSoruID);
            sinavSoru.Delete(sinavSoruID, tran);

            SinavDersleriBLL sinavDersleri = new SinavDersleriBLL();
            // The question is loaded before deletion so its course ID is known for the count
            // update.
            sinavDersleri.Get(sinavSoru.SinavDersID);
            sinavDersleri.DersSoruSayisi = sinavDersleri.DersSoruSayisi - 1;
            sinavDersleri.Save(tran);

            // Commit happens only after both writes succeed; an exception in either rolls both
            // back in the catch.
            tran.Commit();

            new bMessageBox(this).showMessage("SinavCevapAnahtari_SoruSilindi");
            C2.Rebind();
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
            tran.Rollback();
            return;
        }
    }

    /// <summary>
    /// Saves uploaded booklet files for each visible booklet row that has a file, in order A to D.
    /// The first failure shows its message and stops, and booklets saved before it stay saved.
    /// kitapcikKontrol then refreshes the download links.
    /// </summary>
    protected void btnKitapciklariYukle_OnClick(object sender, EventArgs e)
    {
        if (currentUser.Kullanici.UserID != AktifSinav.UserID)
        {
            return;
        }

        if (trKitapcikA.Visible == true)
        {
            if (buKitapcikA.UploadedFiles.Count > 0)
            {
                try
                {
                    SaveSinavKitapcigi(buKitapcikA, KitapcikTurleri.A);
                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                    return;
                }
            }
        }
        if (trKitapcikB.Visible == true)
        {
            if (buKitapcikB.UploadedFiles.Count > 0)
            {
                try
                {
                    SaveSinavKitapcigi(buKitapcikB, KitapcikTurleri.B);
                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                    return;
                }
            }
        }
        if (trKitapcikC.Visible == true)
        {
            if (buKitapcikC.UploadedFiles.Count > 0)
            {
                try
                {
                    SaveSinavKitapcigi(buKitapcikC, KitapcikTurleri.C);
                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                    return;
                }
            }
        }
        if (trKitapcikD.Visible == true)
        {
            if (buKitapcikD.UploadedFiles.Count > 0)
            {
                try
                {
                    SaveSinavKitapcigi(buKitapcikD, KitapcikTurleri.D);
                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                    return;
                }
            }
        }
        // Re-reads booklets so rows and links show the newly stored content.
        kitapcikKontrol();
    }

    /// <summary>
    /// Stores the uploaded file's bytes and file name on the matching booklet and saves it.
    /// kitapcikKontrol makes a row visible only for a booklet type in listSinavKitapciklari, and
    /// the caller checks that visibility first, so Find gets a list that holds this type.
    /// </summary>
    private void SaveSinavKitapcigi(bUpload uploader, KitapcikTurleri kitapcikTuru)
    {
        byte[] byteSoruAnalizDosyasi = new byte[uploader.UploadedFiles[0].InputStream.Length];
        uploader.UploadedFiles[0].InputStream.Read(byteSoruAnalizDosyasi, 0, uploader.UploadedFiles[0].ContentLength);

        SinavKitapciklariBLL sinavKitapcik =
            listSinavKitapciklari.Find(sinavKitapcigi => sinavKitapcigi.KitapcikTurID == kitapcikTuru);

        sinavKitapcik.KitapcikAdi = uploader.UploadedFiles[0].FileName;
        sinavKitapcik.KitapcikIcerigi = byteSoruAnalizDosyasi;
        sinavKitapcik.Save();
    }

    /// <summary>
    /// Sets up each question row of the nested "Detail" table as it binds. The score box gets the
    /// stored score, or 0 when it is not numeric. Classic-type questions show the score box instead
    /// of the choice literal and the CA–CD controls. Without change rights the delete button and
    /// two template columns are hidden.
    /// </summary>
    protected void C2_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if ((((e.Item is GridDataItem) && (e.Item.OwnerTableView.Name == "Detail")) && !(e.Item.DataItem == null)))
        {
            BelteRio.SB.Enumeration.SoruTurleri soruTur = (BelteRio.SB.Enumeration.SoruTurleri)((DataRowView)e.Item.DataItem)[SinavSorulariBLL.DAL.SP_FIELD_SORUTURID];

            double soruPuani = 0;
            if (!double.TryParse(((DataRowView)e.Item.DataItem)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].ToString(), out soruPuani))
            {
                soruPuani = 0;
            }
            bTextBox txtPuan = e.Item.FindControl("txtPuan") as bTextBox;
            txtPuan.Text = soruPuani.ToString();

            Literal ltrCevapSikki = e.Item.FindControl("ltrCevapSikki") as Literal;

            if (soruTur == BelteRio.SB.Enumeration.SoruTurleri.KLASIK)
            {
                ltrCevapSikki.Visible = false;
                txtPuan.Visible = true;
                e.Item.FindControl("CA").Visible = false;
                e.Item.FindControl("CB").Visible = false;
                e.Item.FindControl("CC").Visible = false;
                e.Item.FindControl("CD").Visible = false;
            }
            if (!SinaviDegistirmeYetkisi())
            {
                e.Item.FindControl("b").Visible = false;
                ((GridEditableItem)(GridDataItem)e.Item)["TemplateColumn1"].Visible = false;
                ((GridEditableItem)(GridDataItem)e.Item)["TemplateColumn2"].Visible = false;
            }
        }
    }

    /// <summary>
    /// Grid command handler for "Kaydet". It builds the same ROOT/LINE XML as
    /// bLinkButtonkaydet_Click, but also replaces "," with "." in the score. With a comma decimal
    /// culture 2.5 would render as "2,5" and is sent as "2.5".
    /// </summary>
    protected void C2_ItemCommand(object source, GridCommandEventArgs e)
    {
        if (e.CommandName == "Kaydet")
        {
            StringBuilder strXML = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(strXML);
            writer.WriteStartElement("ROOT");
            // The command source's Parent.Parent is the course row, whose first nested table holds
            // the question rows.
            GridDataItem currentDataItem = (GridDataItem)((LinkButton)e.CommandSource).Parent.Parent;
            Int32 itemCount = currentDataItem.ChildItem.NestedTableViews[0].Items.Count;
            for (int i = 0; i < itemCount; i++)
            {
                GridDataItem childDataItem = currentDataItem.ChildItem.NestedTableViews[0].Items[i];
                TextBox txtPuan = null;
                double soruPuani = 0;
                try
                {
                    txtPuan = childDataItem.FindControl("txtPuan") as TextBox;
                    soruPuani = double.Parse(txtPuan.Text);
                }
                catch
                {
                }
                writer.WriteStartElement("LINE");
                writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, ((GridEditableItem)childDataItem)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text);
                writer.WriteAttributeString("S1", getJDropDownValue(childDataItem, "S1", "SA"));
                writer.WriteAttributeString("C1", getJDropDownValue(childDataItem, "U1", "CA"));
                writer.WriteAttributeString("S2", getJDropDownValue(childDataItem, "S2", "SB"));
                writer.WriteAttributeString("C2", getJDropDownValue(childDataItem, "U2", "CB"));
                writer.WriteAttributeString("S3", getJDropDownValue(childDataItem, "S3", "SC"));
                writer.WriteAttributeString("C3", getJDropDownValue(childDataItem, "U3", "CC"));
                writer.WriteAttributeString("S4", getJDropDownValue(childDataItem, "S4", "SD"));
                writer.WriteAttributeString("C4", getJDropDownValue(childDataItem, "U4", "CD"));
                writer.WriteAttributeString("DugumID", getJDropDownValue(childDataItem, "D", "D"));
                writer.WriteAttributeString("SoruPuani", soruPuani.ToString().Replace(",", "."));
                writer.WriteEndElement();

            }
            writer.WriteEndElement();
            // Closing flushes the writer before the XML string is read.
            writer.Close();
            ((LinkButton)((GridEditableItem)e.Item).FindControl("bLinkButtonKaydet")).Enabled = false;
            // After saving, the row's save link is disabled and the row collapsed, as in the
            // link-button handler.
            e.Item.Expanded = false;
            new SinavKitapcikSorulariBLL().SaveSoruSiralariXML(strXML.ToString());
        }
    }

    /// <summary>
    /// AJAX callback that rebinds the grid and re-expands the row stored in DersSira, enabling its
    /// save link with change rights. DersSira only ever holds row indices or 0, so the &gt;= 0
    /// check passes for any value this code stores.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        C2.Rebind();
        if (DersSira >= 0)
            for (Int32 loopDers = 0; loopDers < C2.Items.Count; loopDers++)
            {
                if (loopDers == DersSira)
                {
                    C2.Items[loopDers].Expanded = true;
                    if (SinaviDegistirmeYetkisi())
                    {
                        ((bLinkButton)((GridEditableItem)C2.Items[loopDers])["TemplateColumnKaydet"].FindControl("bLinkButtonKaydet")).Enabled = true;
                    }
                }
            }
    }

    /// <summary>
    /// Change rights: the exam must not be evaluated, and either the teacher record allows changes
    /// or the current user owns the exam.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        if (((AktifSinav.IsDegerlendirildi == false) && (SinavOgretmen.IsDegistirebilir == true)) || ((AktifSinav.IsDegerlendirildi == false) && (AktifSinav.UserID == currentUser.Kullanici.UserID)))
            return true;
        else
            return false;
    }
    private bool SinaviAcan()
    {
        if (AktifSinav.UserID == currentUser.Kullanici.UserID)
            return true;
        else
            return false;
    }

}
