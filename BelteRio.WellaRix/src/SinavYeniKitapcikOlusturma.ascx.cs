using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using BelteRio;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business;
using BelteRio.KA.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Business;
using Telerik.WebControls;
using System.IO;
using System.Text;
using System.Globalization;
using SB = BelteRio.SB;
using SNV = BelteRio.SNV;

public partial class DesktopModules_Sinav_SinavYeniKitapcikOlusturma : PortalModuleControl
{
    #region Constants
    private const string SEL_VALUE = "Sel";
    private const string SEC_VALUE = "Sec";
    private const string SIRA_VALUE = "Sira";
    #endregion

    #region Variables

    protected SinavTabs sinavTab;

    protected DesktopModules_Sinav_SinavBilgisiViewer SinavBilgisiViewer;

    private int _CevapSikSayisi = 4;
    private string _tdWidth = "";

    private UTF8Encoding enc = new UTF8Encoding();
    #endregion

    #region Page Properties

    private String SinavID
    {
        get
        {
            if (ViewState["SinavID"] == null)
            {
                return string.Empty;
            }
            return ViewState["SinavID"].ToString();
        }
        set
        {
            ViewState["SinavID"] = value;
        }
    }

    private Boolean IsDegerlendirildi
    {
        get
        {
            return ViewState["IsDegerlendirildi"] != null && Convert.ToBoolean(ViewState["IsDegerlendirildi"].ToString());
        }
        set
        {
            ViewState["IsDegerlendirildi"] = value;
        }
    }

    private Int32 ActiveIndex
    {
        get
        {
            if (hdnActive.Value != "")
                return Convert.ToInt32(hdnActive.Value);
            else
                return 0;
        }
        set
        {
            hdnActive.Value = value.ToString();
        }
    }

    private String DersIDsXML
    {
        get
        {
            if (ViewState["DersIDsXML"] != null)
            {
                return ViewState["DersIDsXML"].ToString();
            }
            return string.Empty;
        }
        set
        {
            ViewState["DersIDsXML"] = value;
        }
    }

    private String DugumIDsXML
    {
        get
        {
            if (ViewState["DugumIDsXML"] == null)
            {
                return string.Empty;
            }
            return ViewState["DugumIDsXML"].ToString();
        }
        set
        {
            ViewState["DugumIDsXML"] = value;
        }
    }

    private SinavTurleri SinavTuru
    {
        get
        {
            return (SinavTurleri)Convert.ToInt32(ViewState["SinavTuru"].ToString());
        }
        set
        {
            ViewState["SinavTuru"] = Convert.ToInt32(value).ToString();
        }
    }

    private Boolean IsRasgele
    {
        get
        {
            return ViewState["IsRasgele"] != null && Convert.ToBoolean(ViewState["IsRasgele"].ToString());
        }
        set
        {
            ViewState["IsRasgele"] = value;
        }
    }

    public Int32 CevapSikSayisi { get { return _CevapSikSayisi; } set { _CevapSikSayisi = value; } }

    public String tdWidth { get { return _tdWidth; } set { _tdWidth = value; } }

    private SoruNumaralandirmaBicimleri SoruNumaralandirmaBicimi
    {
        get
        {
            if (ViewState["SoruNumaralandirmaBicimi"] == null)
            {
                return SoruNumaralandirmaBicimleri.DersBazinda;
            }
            return (SoruNumaralandirmaBicimleri)Convert.ToInt32(ViewState["SoruNumaralandirmaBicimi"].ToString());
        }
        set
        {
            ViewState["SoruNumaralandirmaBicimi"] = Convert.ToInt32(value).ToString();
        }
    }
    /// <summary>
    /// If the ViewState value cannot be read as the list, the entry is cleared and an empty list is
    /// returned.
    /// </summary>
    protected IList<KitapcikSorulari> KitapcikSorulariList
    {
        get
        {
            try
            {
                object e = this.ViewState["KitapcikSorulari"];
                if (e != null)
                    return (IList<KitapcikSorulari>)e;
                else
                    return new List<KitapcikSorulari>();
            }
            catch
            {
                this.ViewState["KitapcikSorulari"] = null;
            }
            return new List<KitapcikSorulari>();
        }
        set
        {
            this.ViewState["KitapcikSorulari"] = value;
        }
    }
    protected bool UpDown
    {
        get
        {
            return ViewState["UpDown"] != null && Convert.ToBoolean(ViewState["UpDown"]);
        }
        set
        {
            ViewState["UpDown"] = value;
        }
    }
    protected int AktifRowIndex
    {
        get
        {
            if (this.ViewState["KitapcikSoruIndex"] != null)
            {
                return Convert.ToInt32(this.ViewState["KitapcikSoruIndex"].ToString());
            }
            else
                return -1;
        }
        set { this.ViewState["KitapcikSoruIndex"] = value; }
    }
    private DateTime? TarihBaslangic
    {
        get
        {
            if (ViewState["TarihBaslangic"] == null)
            {
                return null;
            }
            return Convert.ToDateTime(ViewState["TarihBaslangic"]);
        }
        set { ViewState["TarihBaslangic"] = value; }
    }

    private DateTime? TarihSon
    {
        get
        {
            if (ViewState["TarihSon"] == null)
            {
                return null;
            }
            return Convert.ToDateTime(ViewState["TarihSon"]);
        }
        set { ViewState["TarihSon"] = value; }
    }

    private string TasnifNo
    {
        get
        {
            if (ViewState["TasnifNo"] == null)
            {
                return string.Empty;
            }
            return ViewState["TasnifNo"].ToString();
        }
        set
        {
            ViewState["TasnifNo"] = value;
        }
    } 
    #endregion

    #region Event Handlers

    /// <summary>
    /// Renders into a buffer and strips repeated tabs and whitespace between tags, plus spaces
    /// around "=" and before "/&gt;". This shrinks the HTML. Note that the replaces also change "=
    /// " inside text and script.
    /// </summary>
    protected override void Render(System.Web.UI.HtmlTextWriter writer)
    {
        using (HtmlTextWriter htmlwriter = new HtmlTextWriter(new System.IO.StringWriter()))
        {
            base.Render(htmlwriter);
            String html = htmlwriter.InnerWriter.ToString();
            html = System.Text.RegularExpressions.Regex.Replace(html, @"(?<=[^])\t{2,}|(?<=[>])\s{2,}(?=[<])|(?<=[>])\s{2,11}(?=[<])|(?=[\n])\s{2,}", string.Empty);
            html = html.Replace(";\n", ";");
            html = html.Replace("= ", "=");
            html = html.Replace(" =", "=");
            html = html.Replace(" />", "/>");
            writer.Write(html.Trim());
        }

    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        this.EnableServerSideViewState = true;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;

        // Elementary-school groups use five answer choices and all others use four. This drives
        // the side-by-side option widths in RAM_AjaxRequest.
        CevapSikSayisi = currentUser.OkulGrubu == OkulGrup.ilkokul ? 5 : 4;
        ActiveIndex = 0;
        this.grdDersler.GroupPanel.Text = ResourceManager.GetString(this.grdDersler.GroupPanel.Text);
        SinavID = currentUser.AktifSinavID;
        SinavBilgisiViewer.sinavID = this.SinavID;
        SinavBilgisiViewer.load();
        this.loadSinavBilgisi();
        this.loadDefault();
        this.btnGeri.Style.Add("display", "none");
        // Client-side check on the first step (hdnActive is 0). It blocks Next when no lesson is
        // selected, before any postback.
        btnIleri.OnClientClick += "if(document.getElementById('" + hdnActive.ClientID + "').value == '0')\n" +
                                  "{" +
                                  "if(getSelectedDersCount() == 0)\n" +
                                  "{" +
                                  new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SınavDersSecimMsg") +
                                  "return false;" +
                                  "}" +
                                  "}";
        this.btnIleri.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_Ileri");


    }

    /// <summary>
    /// Back restores the previous step's state. When going back from the topic step, the chosen
    /// dates are kept so returning to that step does not reset them.
    /// </summary>
    protected void btnGeri_Click(object sender, EventArgs e)
    {
        if (mView.GetActiveView() == vwKonular)
        {
            if (dtpBaslangic.SelectedDate != null)
                TarihBaslangic = dtpBaslangic.SelectedDate;
            if (dtpBitis.SelectedDate != null)
                TarihSon = dtpBitis.SelectedDate;

            mView.SetActiveView(vwDersler);
            this.btnGeri.Style.Add("display", "none");
            ActiveIndex = 0;
            this.grdDersler.Rebind();
        }
        else if (mView.GetActiveView() == vwSorular)
        {
            // With no saved start date, the range defaults to the start of the school's education
            // term up to today.
            if (TarihBaslangic == null)
            {
                EgitimDonemleriBLL egitimDonemBll = new EgitimDonemleriBLL();
                DataSet egitimDonemDs = egitimDonemBll.Find_ByOkulIDEgitimYili(currentUser.RealOkulID, currentUser.EgitimYili);
                if (egitimDonemDs.Tables.Count > 0 && egitimDonemDs.Tables[0].Rows.Count > 0)
                {
                    egitimDonemBll.ConvertToEntity(egitimDonemDs.Tables[0].Rows[0]);
                    this.dtpBaslangic.SelectedDate = egitimDonemBll.BaslangicTarihi;
                    this.dtpBitis.SelectedDate = DateTime.Today; ;
                }
            }
            else
            {
                this.dtpBaslangic.SelectedDate = TarihBaslangic;
                if (TarihSon != null)
                {
                    this.dtpBitis.SelectedDate = TarihSon;
                }
                else
                {
                    this.dtpBitis.SelectedDate = DateTime.Today;
                }
            }
            loadTasnifNo();
            mView.SetActiveView(vwKonular);
            ActiveIndex = 1;
            loadSeviyeler();
            loadOgretimProgrami();
            this.grdDersler.Rebind();

            this.chkSorulariRasgeleSec.Checked = IsRasgele; // rasgele secim kontrolu

            this.tvKn.Enabled = !IsDegerlendirildi;

            if (this.chkListSoruDurumlari.Items.Count == 0)
            {
                var listItem1 =
                    new ListItem(
                            ResourceManager.GetEnumDescription(typeof(SB.Enumeration.SoruDurumlari),
                                                               SB.Enumeration.SoruDurumlari.Onaylanmis),
                            Convert.ToInt32(SB.Enumeration.SoruDurumlari.Onaylanmis).ToString());
                this.chkListSoruDurumlari.Items.Add(listItem1);
                var listItem2 =
                    new ListItem(
                            ResourceManager.GetEnumDescription(typeof(SB.Enumeration.SoruDurumlari),
                                                               SB.Enumeration.SoruDurumlari.OnaylanmisSinavdaKullanilmis),
                            Convert.ToInt32(SB.Enumeration.SoruDurumlari.OnaylanmisSinavdaKullanilmis).ToString());
                this.chkListSoruDurumlari.Items.Add(listItem2);
                var listItem3 =
                    new ListItem(
                            ResourceManager.GetEnumDescription(typeof(SB.Enumeration.SoruDurumlari),
                                                               SB.Enumeration.SoruDurumlari.Yayinlanmis),
                            Convert.ToInt32(SB.Enumeration.SoruDurumlari.Yayinlanmis).ToString());
                this.chkListSoruDurumlari.Items.Add(listItem3);
                this.chkListSoruDurumlari.Items[0].Selected = true;
                this.chkListSoruDurumlari.Items[1].Selected = true;
                this.chkListSoruDurumlari.Items[2].Selected = true;
            }
        }
        else if (mView.GetActiveView() == vwSinavKitapciklari)
        {
            SinavlarBLL sinavBll = new SinavlarBLL();
            sinavBll.Get(SinavID);
            // The last question column is hidden for the Telafi, TYT and AYT exam types. The score
            // panel below is hidden for the same types.
            if (sinavBll.SinavTurID != SinavTurleri.Telafi && sinavBll.SinavTurID != SinavTurleri.TYT && sinavBll.SinavTurID != SinavTurleri.AYT)
            {
                grdSorular.Columns[grdSorular.Columns.Count - 1].Display = true;
            }
            else grdSorular.Columns[grdSorular.Columns.Count - 1].Display = false;
            this.btnIleri.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_Ileri");
            mView.SetActiveView(vwSorular);
            this.rbSoruNumaralandirma.DataSourceEnum = typeof(SoruNumaralandirmaBicimleri);
            this.rbSoruNumaralandirma.SelectedValue = Convert.ToInt32(SoruNumaralandirmaBicimleri.Sira).ToString();
            updateSelectedDugums();
            ActiveIndex = 2;
            loadSinavDersleri();
            this.grdSorular.Rebind();
            loadSoruDurumlari();
            setDipNot();
            if (SinavTuru == SinavTurleri.TYT || SinavTuru == SinavTurleri.AYT || SinavTuru == SinavTurleri.Telafi)
                divPuan.Style.Add("display", "none");
            else
                divPuan.Style.Add("display", "block");
        }
    }

    protected void btnIleri_Click(object sender, EventArgs e)
    {
        if (mView.GetActiveView() == vwDersler)
        {
            // saveDersler returns true on failure, so the topic step is entered only after the
            // lessons are saved.
            if (!saveDersler())
            {
                loadTasnifNo();

                if (TarihBaslangic == null)
                {
                    EgitimDonemleriBLL egitimDonemBll = new EgitimDonemleriBLL();
                    DataSet egitimDonemDs = egitimDonemBll.Find_ByOkulIDEgitimYili(currentUser.RealOkulID, currentUser.EgitimYili);
                    if (egitimDonemDs.Tables.Count > 0 && egitimDonemDs.Tables[0].Rows.Count > 0)
                    {
                        egitimDonemBll.ConvertToEntity(egitimDonemDs.Tables[0].Rows[0]);
                        this.dtpBaslangic.SelectedDate = egitimDonemBll.BaslangicTarihi;
                        this.dtpBitis.SelectedDate = DateTime.Today;
                    }
                }
                else
                {
                    this.dtpBaslangic.SelectedDate = TarihBaslangic;
                    if (TarihSon != null)
                    {
                        this.dtpBitis.SelectedDate = TarihSon;
                    }
                    else
                    {
                        this.dtpBitis.SelectedDate = DateTime.Today;
                    }
                }

                this.grdDersler.ClientSettings.Selecting.AllowRowSelect = true;
                mView.SetActiveView(vwKonular);
                this.btnGeri.Style.Add("display", "block");
                ActiveIndex = 1;
                loadSeviyeler();
                loadOgretimProgrami();

                this.chkSorulariRasgeleSec.Checked = IsRasgele; // rasgele seçim kontrolü

                this.tvKn.Enabled = !IsDegerlendirildi;

                if (this.chkListSoruDurumlari.Items.Count == 0)
                {
                    var listItem1 = new ListItem(ResourceManager.GetEnumDescription(typeof(SB.Enumeration.SoruDurumlari), SB.Enumeration.SoruDurumlari.Onaylanmis), Convert.ToInt32(SB.Enumeration.SoruDurumlari.Onaylanmis).ToString());
                    this.chkListSoruDurumlari.Items.Add(listItem1);
                    var listItem2 = new ListItem(ResourceManager.GetEnumDescription(typeof(SB.Enumeration.SoruDurumlari), SB.Enumeration.SoruDurumlari.OnaylanmisSinavdaKullanilmis), Convert.ToInt32(SB.Enumeration.SoruDurumlari.OnaylanmisSinavdaKullanilmis).ToString());
                    this.chkListSoruDurumlari.Items.Add(listItem2);
                    var listItem3 = new ListItem(ResourceManager.GetEnumDescription(typeof(SB.Enumeration.SoruDurumlari), SB.Enumeration.SoruDurumlari.Yayinlanmis), Convert.ToInt32(SB.Enumeration.SoruDurumlari.Yayinlanmis).ToString());
                    this.chkListSoruDurumlari.Items.Add(listItem3);
                    this.chkListSoruDurumlari.Items[0].Selected = true;
                    this.chkListSoruDurumlari.Items[1].Selected = true;
                    this.chkListSoruDurumlari.Items[2].Selected = true;
                }
            }
            else if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg"))
            {
                Page.ClientScript.RegisterStartupScript(GetType(),
                                                                "SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg",
                                                       new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg"), true);
            }

        }
        else if (mView.GetActiveView() == vwKonular)
        {
            if (dtpBaslangic.SelectedDate != null)
                TarihBaslangic = dtpBaslangic.SelectedDate;
            if (dtpBitis.SelectedDate != null)
                TarihSon = dtpBitis.SelectedDate;
            TasnifNo = createTasnifNo();
            // Going on to question selection needs at least one of these: a checked topic, a saved
            // topic selection, questions already saved for the exam, or a classification number.
            if ((tvKn.CheckedNodes.Count > 0
                 || DugumIDsXML.IndexOf("DUGUM") > -1
                 || new SinavSorulariBLL().ExistsSoru(SinavID)
                 || TasnifNo != string.Empty))
            {

                // For random selection, DugumIDsXML must be refreshed from the tree before the
                // server picks the questions. updateSelectedDugums runs again below for the
                // non-random path.
                if (this.chkSorulariRasgeleSec.Checked)
                {
                    updateSelectedDugums();
                    new SinavSorulariBLL().createSinavSorulariRandom(DugumIDsXML, currentUser.AktifSinavID,
                                                              string.Empty,
                                                              null, null, null, null, string.Empty);
                }

                SinavlarBLL sinavBll = new SinavlarBLL();
                sinavBll.Get(SinavID);
                if (sinavBll.SinavTurID != SinavTurleri.Telafi && sinavBll.SinavTurID != SinavTurleri.TYT && sinavBll.SinavTurID != SinavTurleri.AYT)
                {
                    grdSorular.Columns[grdSorular.Columns.Count - 1].Display = true;
                }
                else grdSorular.Columns[grdSorular.Columns.Count - 1].Display = false;
                mView.SetActiveView(vwSorular);
                RAM.AjaxSettings.AddAjaxSetting(RAM, this.divSoru);
                this.rbSoruNumaralandirma.DataSourceEnum = typeof(SoruNumaralandirmaBicimleri);
                this.rbSoruNumaralandirma.SelectedValue = Convert.ToInt32(SoruNumaralandirmaBicimleri.Sira).ToString();
                updateSelectedDugums();
                IsRasgele = this.chkSorulariRasgeleSec.Checked; // rasgele secim kontrol
                ActiveIndex = 2;
                loadSinavDersleri();
                this.grdSorular.Rebind();
                loadSoruDurumlari();
                setDipNot();
                if (SinavTuru == SinavTurleri.TYT || SinavTuru == SinavTurleri.AYT || SinavTuru == SinavTurleri.Telafi)
                    divPuan.Style.Add("display", "none");
                else
                    divPuan.Style.Add("display", "block");
            }
            else if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KonuSecimiYapilmadiMsg"))
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_KonuSecimiYapilmadiMsg", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KonuSecimiYapilmadiMsg"), true);
            }
        }
        else if (mView.GetActiveView() == vwSorular)
        {
            btnAsagi.Enabled = !IsDegerlendirildi;
            btnYukari.Enabled = !IsDegerlendirildi;
            // Booklets are built only once the exam's question set is complete. The checks on
            // booklet creation and question transfer run in order, and each one shows its own
            // message on failure.
            if (new SinavSorulariBLL().IsSinavSorulariTamam(this.SinavID))
            {
                SoruNumaralandirmaBicimi = (SoruNumaralandirmaBicimleri)Convert.ToInt32(this.rbSoruNumaralandirma.SelectedValue);
                // The save helpers return true on failure, so a "!" here means success.
                if (!saveSinavKitapciklari())
                {
                    if (!saveKitapcikSorulari())
                    {
                        this.btnIleri.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_Kaydet");
                        mView.SetActiveView(vwSinavKitapciklari);
                        AktifRowIndex = -1;
                        UpDown = false;
                        ActiveIndex = 3;
                        loadSinavKitapciklari();
                        this.grdKitapcikSorulari.Rebind();
                    }
                    else if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg2"))
                    {
                        Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg2",
                                               new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg"), true);
                    }
                }
                else if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg"))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(),
                                                                    "SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg",
                                                           new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg"), true);
                }
            }
            else
            {
                if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg"))
                    Page.ClientScript.RegisterStartupScript(GetType(),
                                                                    "SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg",
                                                           new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg"), true);
                this.grdSorular.Rebind();
            }
        }
        else if (mView.GetActiveView() == vwSinavKitapciklari)
        {
            // An evaluated exam cannot change its booklet questions, so it only downloads the Word
            // file. When the exam is not evaluated, the order is saved first and the file is built
            // only if the save worked.
            if (!IsDegerlendirildi)
            {
                if (!saveKitapcikSorulariXML())
                {
                    PrepairWordFile(ddlSinavKitapciklari.SelectedValue);
                }
                else if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg"))
                {
                    Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg",
                                           new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg"), true);
                }
            }
            else
            {
                PrepairWordFile(ddlSinavKitapciklari.SelectedValue);
            }
        }

    }

    protected void grdDersler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Lessons load only on step 0. On other steps the grid binds null.
        grdDersler.DataSource = ActiveIndex == 0 ? new SinavDersleriBLL().Find_BySinavID(SinavID) : null;
    }

    protected void grdDersler_ItemDataBound(object sender, GridItemEventArgs e)
    {
        var item = e.Item;

        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)[SNV.Business.Entities.BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].Text =
                ResourceManager.GetString(
                ((GridHeaderItem)item)[SNV.Business.Entities.BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].Text);
            ((GridHeaderItem)item)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].Text =
                ResourceManager.GetString(
                ((GridHeaderItem)item)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].Text);
            ((GridHeaderItem)item)[SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].Text =
                ResourceManager.GetString(
                ((GridHeaderItem)item)[SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].Text);
            ((GridHeaderItem)item)["checked"].Enabled = !IsDegerlendirildi;

        }

        if (item.ItemType == GridItemType.GroupHeader)
        {
            if (((GridGroupHeaderItem)item).Cells[1].Text.IndexOf(":") >= 0)
                ((GridGroupHeaderItem)item).Cells[1].Text = ResourceManager.GetString(((GridGroupHeaderItem)item).Cells[1].Text.Substring(0, ((GridGroupHeaderItem)item).Cells[1].Text.IndexOf(":"))) + ((GridGroupHeaderItem)item).Cells[1].Text.Substring(((GridGroupHeaderItem)item).Cells[1].Text.IndexOf(":"));
        }
        if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
        {
            // Empty grid cells render as "&nbsp;". Clearing them here lets makeXMLForDersler send
            // empty IDs for rows that are not yet saved.
            if (((GridDataItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text.IndexOf("nbsp") >= 0)
                ((GridDataItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text = string.Empty;
            if (((GridDataItem)item)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text.IndexOf("nbsp") >= 0)
                ((GridDataItem)item)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text = string.Empty;
            // The isSinavDersi column holds 0 or 1 and pre-selects lessons already saved for the
            // exam.
            item.Selected = Convert.ToBoolean(Convert.ToInt32(((GridDataItem)item)["isSinavDersi"].Text));
            ((GridDataItem)item)["checked"].Enabled = !IsDegerlendirildi;
        }
    }

    protected void ddlSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadOgretimProgrami();
    }

    protected void tvKn_NodeExpand(object sender, RadTreeNodeEventArgs e)
    {
        if (dtpBaslangic.SelectedDate != null)
            TarihBaslangic = dtpBaslangic.SelectedDate;
        if (dtpBitis.SelectedDate != null)
            TarihSon = dtpBitis.SelectedDate;

        var dsDugum = DugumBLL.Find_ParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi(e.NodeClicked.Value,
                                                                                           currentUser.AktifSoruBankaID, TarihBaslangic,
                                                                                           TarihSon);
        if (dsDugum.Tables.Count > 0)
        {
            for (int i = 0; i < dsDugum.Tables[0].Rows.Count; i++)
            {
                RadTreeNode node = new RadTreeNode();
                node.Value = dsDugum.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                node.Text = dsDugum.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString() + " (" + dsDugum.Tables[0].Rows[i]["SoruSayisi"].ToString() + ")";
                if (Convert.ToBoolean(dsDugum.Tables[0].Rows[i][DugumBLL.DAL.FIELD_ISKAZANIM].ToString()))
                {
                    node.Expanded = true;
                }
                node.Checkable = Convert.ToBoolean(dsDugum.Tables[0].Rows[i][DugumBLL.DAL.SP_FIELD_HASDIRECTSORU].ToString());
                node.ExpandMode = ExpandMode.ServerSideCallBack;
                e.NodeClicked.Nodes.Add(node);
                // A child is checked when its ID already appears in DugumIDsXML or when its parent
                // is checked. This is a substring match, so an ID that is contained in another ID
                // also matches.
                if (DugumIDsXML.IndexOf(node.Value) >= 0 || (node.Parent.Checked))
                    node.Checked = true;
                else
                    node.Checked = false;
            }
            // After the first server load the node switches to client-side expand, so its children
            // are not fetched again.
            e.NodeClicked.Expanded = true;
            e.NodeClicked.ExpandMode = ExpandMode.ClientSide;
        }
    }
    protected void btnGetir_Click(object sender, EventArgs e)
    {
        loadOgretimProgrami();
    }

    protected void grdSorular_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
    }

    protected void grdSorular_ItemDataBound(object sender, GridItemEventArgs e)
    {
        var item = e.Item;
        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)[SB.Business.Entities.SorularBLL.DAL.FIELD_SORUKODU].Text =
                 ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKodu");
            ((GridHeaderItem)item)[SB.Business.Entities.SorularBLL.DAL.FIELD_ZORLUKDERECESI].Text =
                ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma");
            ((GridHeaderItem)item)[SB.Business.Entities.SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text =
                ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma");
            ((GridHeaderItem)item)["SoruKokeni"].Text =
                ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKökeni");
            ((GridHeaderItem)item)["SoruGoster"].Text =
                ResourceManager.GetString("SinavKitapcikOlusturma_Goster");
            ((GridHeaderItem)item)["PuanDegeri"].Text =
                ResourceManager.GetString("SinavKitapcikOlusturma_PuanDegeri");
            ((GridHeaderItem)item)["checked"].Enabled = !IsDegerlendirildi;
        }

        switch (item.ItemType)
        {
            case GridItemType.Item:
            case GridItemType.AlternatingItem:
                item.Selected = Convert.ToBoolean(Convert.ToInt32(((GridDataItem)item)[SEC_VALUE].Text));
                ((GridDataItem)item)[SIRA_VALUE].Text = ((grdSorular.PageSize * grdSorular.CurrentPageIndex) +
                                                          grdSorular.Items.Count + 1).ToString();
                ((bLabel)((GridDataItem)item)["SoruKokeni"].FindControl("lblSoruKokeni")).Text = ((GridDataItem)item)["DugumKoken"].Text;

                ((GridDataItem)item)["ZorlukDerecesi"].Text =
                    ResourceManager.GetEnumDescription(typeof(SB.Enumeration.ZorlukDereceleri),
                                                       SB.Enumeration.ZorlukDerecesiConverter.GetZorlukDerecesi(
                                                           Convert.ToInt32(
                                                               Convert.ToDecimal(
                                                                   ((GridDataItem)item)["ZorlukDerecesi"].Text))));

                ((Image)((GridDataItem)item)["SoruGoster"].FindControl("imgSoruGoster")).Attributes.
                    Add("onmouseover", "MouseOver('" + ((GridDataItem)item)[SorularBLL.DAL.FIELD_SORUID].Text + "||',event,false);");
                ((Image)((GridDataItem)item)["SoruGoster"].FindControl("imgSoruGoster")).Attributes.
                    Add("onmouseout", "MouseOut();");
                // An empty score cell arrives as "&nbsp;", and a zero score leaves the textbox
                // blank. This way only real scores are shown for editing.
                if (((GridDataItem)item)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text != "&nbsp;")
                {
                    if (decimal.Parse(((GridDataItem)item)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text) != 0)
                    {
                        ((bTextBox)((GridDataItem)item)["PuanDegeri"].FindControl("txtPuanDegeri")).Text =
                            ((GridDataItem)item)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text;
                    }
                }
                ((GridDataItem)item)["checked"].Enabled = !IsDegerlendirildi;
                break;
        }
    }

    protected void ddlDers_SelectedIndexChanged(object sender, EventArgs e)
    {
        hdnIndex.Value = string.Empty;
        this.grdSorular.Rebind();
    }

    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        string arg = e.Argument;
        string pId = string.Empty;
        string pKitapcikSoruID = string.Empty;

        // The argument format is "soruID||kitapcikSoruID||x||y". A missing "||" makes IndexOf
        // return -1, and Substring then throws.
        pId = arg.Substring(0, arg.IndexOf("||"));
        arg = arg.Substring(arg.IndexOf("||") + 2);
        pKitapcikSoruID = arg.Substring(0, arg.IndexOf("||"));
        SoruIcerikleriBLL soruIcerikBll = new SoruIcerikleriBLL();
        SorularBLL soruBll = new SorularBLL();
        soruIcerikBll.get(pId);
        soruBll.GetByID(pId);

        if (soruIcerikBll.SoruIcerik != null)
        {
            tdSoruMetni.InnerHtml = enc.GetString(soruIcerikBll.SoruIcerik); // soru

            String tdSoruMetniForHtmlInner = enc.GetString(soruIcerikBll.SoruIcerik);
            tdSoruMetniForHtmlInner = tdSoruMetniForHtmlInner.Replace("[ServerDownloadPath]/DownloadImage.Aspx",
                                                                      Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));

            tdSoruMetni.InnerHtml = tdSoruMetniForHtmlInner;

            PanelCevapSiklariAltAlta.Visible = false;
            PanelCevapSiklariIkili.Visible = false;
            PanelCevapSiklariYanYana.Visible = false;
            String cevapSikki = "tdCevapAltAlta";
            switch (soruBll.CevapYerlesimSekili)
            {
                case SB.Enumeration.CevapYerlesimSekilleri.AltAlta:
                    PanelCevapSiklariAltAlta.Visible = true;
                    cevapSikki = "tdCevapAltAlta";
                    break;
                case SB.Enumeration.CevapYerlesimSekilleri.Ikili:
                    PanelCevapSiklariIkili.Visible = true;
                    cevapSikki = "tdCevapIkili";
                    break;
                case SB.Enumeration.CevapYerlesimSekilleri.YanyanaveYatay:
                    PanelCevapSiklariYanYana.Visible = true;
                    // Five options get narrower cells (64px) than four (85px) so the row keeps the
                    // same width.
                    tdWidth = (CevapSikSayisi == 5 ? "64px" : "85px");
                    cevapSikki = "tdCevapYanYana";
                    for (Int32 j = 1; j <= CevapSikSayisi; j++)
                    {
                        HtmlTableCell td = (HtmlTableCell)FindControl(cevapSikki + j.ToString());
                        td.Style.Add(HtmlTextWriterStyle.Width, String.Format("{0}", tdWidth));
                    }
                    break;
            }

            //cevaplar
            SoruCevaplariBLL sCevapBll = new SoruCevaplariBLL();
            DataSet cevapsDs = new DataSet();
            // On the question step the options come from the question itself. On the booklet step
            // they come from the booklet question, whose option order can differ.
            if (mView.GetActiveView() == vwSorular)
                cevapsDs = sCevapBll.find(pId);
            else if (mView.GetActiveView() == vwSinavKitapciklari)
                cevapsDs = sCevapBll.FindBySinavKitapcikSoruID(pKitapcikSoruID);
            for (int i = 0; i < cevapsDs.Tables[0].Rows.Count; i++)
            {
                String cevapContentName = cevapSikki + (i + 1).ToString();

                if (cevapsDs.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != System.DBNull.Value)
                {
                    String cevapIcerik = enc.GetString((byte[])cevapsDs.Tables[0].Rows[i][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                    cevapIcerik = cevapIcerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx",
                                                                      Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));

                    ((HtmlTableCell)FindControl(cevapContentName)).InnerHtml = cevapIcerik;
                }
            }

            DataSet kazanimDs = new DataSet();
            kazanimDs = soruBll.FindSoruKazanimlari(pId, currentUser.EgitimYili);
            if (kazanimDs.Tables.Count > 0)
            {
                if (kazanimDs.Tables[0].Rows.Count > 0)
                {
                    lblSoruKazanimlari.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKazanimlari") + ": ";
                    for (int i = 0; i < kazanimDs.Tables[0].Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(Convert.ToInt32(kazanimDs.Tables[0].Rows[i]["isSelected"].ToString())))
                        {
                            // The label already starts with the heading text, so it is never empty
                            // here and every outcome is added with a leading comma.
                            if (lblSoruKazanimlari.Text != string.Empty)
                                lblSoruKazanimlari.Text += ", " + kazanimDs.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString();
                            else
                                lblSoruKazanimlari.Text += kazanimDs.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString();
                        }
                    }
                }
                else
                    lblSoruKazanimlari.Text = string.Empty;
            }
            else
                lblSoruKazanimlari.Text = string.Empty;

            String pX = arg.Substring(arg.IndexOf("||") + 2);
            String x = pX.Substring(0, pX.IndexOf("||"));
            pX = pX.Substring(pX.IndexOf("||") + 2);
            String y = pX;

            Boolean isKitapcik = false;
            // kitapcik kullanılıyorsa ekranda, gönderdiğimiz 
            // değerler kaydırılıyor.
            // bunu engellemek için boolean bir değer
            // gönderip javascript fonksiyonunda
            // kitapcik ise x i gönderiyoruz.
            if (mView.GetActiveView() == vwSinavKitapciklari)
                isKitapcik = true;

            double xDegeri, yDegeri;
            // The coordinates are parsed with the invariant culture and written back with "R".
            // This means only numbers reach the response script and the decimal separator is
            // always ".".
            if (double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out xDegeri)
                && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out yDegeri))
            {
                RAM.ResponseScripts.Add("setPosition(+" + xDegeri.ToString("R", CultureInfo.InvariantCulture) + "," + yDegeri.ToString("R", CultureInfo.InvariantCulture) + ", " + isKitapcik.ToString().ToLower() + ");");
            }
        }
        else
        {
            RAM.ResponseScripts.Add("MouseOut();");
        }
    }

    protected void btnKayedt_Click(object sender, EventArgs e)
    {
        try
        {
            SinavSorulariBLL sinavSorularBll = new SinavSorulariBLL();
            sinavSorularBll.saveXML(createSinavSorulariXML());
            this.grdSorular.Rebind();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    protected void chkSec_OnCheckedChanged(object sender, EventArgs e)
    {
        Boolean hata = false;
        var checkBox = (bCheckBox)sender;
        String soruID = checkBox.Attributes["value"].ToString();

        if (checkBox.Checked)
        {
            // A question can be added only while this lesson still needs questions. The count
            // comes from loadSoruDurumlari.
            if (Convert.ToInt32(txtSinavDersKaydedilmesiGerekenSoruSayisi.Text) > 0)
            {
                try
                {
                    decimal? puanDegeri = null;
                    // The score textbox is in the same grid row as the checkbox: checkbox, then
                    // cell, then row.
                    bTextBox txtPuanDegeri = (bTextBox)((GridDataItem)checkBox.Parent.Parent)["PuanDegeri"].FindControl("txtPuanDegeri");
                    if (txtPuanDegeri.Text != string.Empty)
                        puanDegeri = decimal.Parse(txtPuanDegeri.Text);
                    SinavSorulariBLL sinavSoruBll = new SinavSorulariBLL(string.Empty, SinavID, soruID, SinavSoruDurumlari.Sinavda, ddlDers.SelectedValue, puanDegeri);
                    String result = sinavSoruBll.Save();
                    if (result == string.Empty)
                    {
                        RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SoruKaydedilemediMsg"));
                    }
                }
                catch
                {
                    hata = true;
                }
                if (hata)
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavSorusuEklemeHataMsg"));
                }
            }
            else
            {

                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SoruSayisiniAsamazsinizMsg"));
            }
        }
        else
        {
            try
            {
                String sinavSoruID = string.Empty;
                sinavSoruID = ((GridDataItem)((GridTableCell)checkBox.Parent).Parent)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text;
                // An unsaved row has no SinavSoruID, so unchecking it deletes nothing.
                if (sinavSoruID != string.Empty)
                    new SinavSorulariBLL().Delete(sinavSoruID);
            }
            catch
            {
                hata = true;
            }
            if (hata)
            {
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavSorusuSilmeHataMsg"));
            }
        }

        this.grdSorular.Rebind();
    }

    protected void btnPuanlariDagit_Click(object sender, EventArgs e)
    {
        try
        {
            int count = this.grdSorular.Items.Count;
            int selectedCount = this.grdSorular.SelectedIDs.Count;
            decimal yeniPuan = 0;

            if (selectedCount > 0 && txtToplamPuan.Text != string.Empty)
            {
                // The total is split evenly over the selected questions and rounded to 4 decimals.
                // For example, 100 points over 3 questions gives 33.3333 each, so the sum can
                // differ slightly from the total.
                yeniPuan = decimal.Round(Convert.ToDecimal(txtToplamPuan.Text) / Convert.ToDecimal(selectedCount), 4);

                for (int i = 0; i < count; i++)
                {
                    var gItem = this.grdSorular.Items[i];
                    ((bTextBox)gItem.FindControl("txtPuanDegeri")).Text = gItem.Selected ? yeniPuan.ToString() : string.Empty;
                }
            }
            // The headers pass through the resource lookup again before the rebind.
            for (int i = 0; i < this.grdSorular.Columns.Count; i++)
            {
                this.grdSorular.Columns[i].HeaderText = ResourceManager.GetString(this.grdSorular.Columns[i].HeaderText);
            }
            SinavSorulariBLL sinavSoruBll = new SinavSorulariBLL();
            sinavSoruBll.saveXML(createSinavSorulariXML());
            this.grdSorular.Rebind();

        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    protected void grdKitapcikSorulari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // While reordering (UpDown with a valid AktifRowIndex), the grid binds the unsaved
        // ViewState list. Otherwise it reloads the chosen booklet from the database, and only on
        // step 3.
        if (!UpDown || AktifRowIndex < 0)
            grdKitapcikSorulari.DataSource = ActiveIndex == 3 ? new SinavKitapcikSorulariBLL().Find(ddlSinavKitapciklari.SelectedValue) : null;
        else
            grdKitapcikSorulari.DataSource = KitapcikSorulariList;
    }
    protected void grdKitapcikSorulari_ItemDataBound(object sender, GridItemEventArgs e)
    {

        var item = e.Item;
        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_SORUKODU].Text =
                 ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKodu");
            ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_ZORLUKDERECESI].Text =
                ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma");
            ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text =
                ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma");
            ((GridHeaderItem)item)["SoruKokeni"].Text =
                ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKökeni");
            ((GridHeaderItem)item)["SoruGoster"].Text =
                ResourceManager.GetString("SinavKitapcikOlusturma_Goster");
        }

        if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
        {
            ((bLabel)((GridDataItem)item)["SoruKokeni"].FindControl("lblKitapcikSoruKokeni")).Text = ((GridDataItem)item)["DugumKoken"].Text;
            ((GridDataItem)item)["ZorlukDerecesi"].Text =
                   ResourceManager.GetEnumDescription(typeof(SB.Enumeration.ZorlukDereceleri),
                                                      SB.Enumeration.ZorlukDerecesiConverter.GetZorlukDerecesi(
                                                          Convert.ToInt32(
                                                              Convert.ToDecimal(
                                                                  ((GridDataItem)item)["ZorlukDerecesi"].Text))));
            ((Image)((GridDataItem)item)["SoruGoster"].FindControl("imgKitapcikSoruGoster")).Attributes.
 Add("onmouseover", "MouseOver('" + ((GridDataItem)item)[SorularBLL.DAL.FIELD_SORUID].Text + "||" + ((GridDataItem)item)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text + "',event,true);");
            ((Image)((GridDataItem)item)["SoruGoster"].FindControl("imgKitapcikSoruGoster")).Attributes.
                Add("onmouseout", "MouseOut();");
        }
        // A negative AktifRowIndex means no row is being moved, so no row is forced into the
        // selected state.
        if (AktifRowIndex < 0)
            return;
        if (item.ItemIndex == AktifRowIndex)
            item.Selected = true;

    }

    protected void ddlSinavKitapciklari_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpDown = false;
        this.grdKitapcikSorulari.Rebind();
    }

    protected void btnYukari_Click(object sender, EventArgs e)
    {

        UpDown = true;
        IList<KitapcikSorulari> list = new List<KitapcikSorulari>();
        KitapcikSorulari ks;
        GridDataItem itemUp;

        // Moving up works on the Sira values, not the grid positions. The selected row's Sira is
        // captured first so the loop below can tell the selected row from the row just above it.
        int selected = Convert.ToInt32(((GridDataItem)grdKitapcikSorulari.SelectedItems[0])[SIRA_VALUE].Text);// seçili olan item sırası
        int no = -1;
        // The first row cannot move up, so the list is left as it is and the grid only rebinds.
        if (((GridDataItem)grdKitapcikSorulari.SelectedItems[0]).ItemIndex > 0)
        {
            // The selection is expected to follow the moved row one position up. If the rows
            // differ in SinavDersSabitID, the selection is reset inside the loop.
            AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) - 1;
            for (int i = 0; i < grdKitapcikSorulari.Items.Count; i++)
            {
                itemUp = grdKitapcikSorulari.Items[i];
                no = Convert.ToInt32(((GridDataItem)itemUp)[SIRA_VALUE].Text);
                // A swap only happens when the selected row and the row above it share a
                // SinavDersSabitID. This keeps each lesson's questions together. Otherwise every
                // Sira is kept and the selection stays where it was.
                if (((GridDataItem)grdKitapcikSorulari.Items[grdKitapcikSorulari.SelectedIndexes[0]])[SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text ==
                    ((GridDataItem)grdKitapcikSorulari.Items[Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) - 1])[SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text)
                {
                    // The row above (Sira selected-1) gets selected and the selected row gets
                    // selected-1. For example, with selected = 5 the rows with Sira 4 and 5 become
                    // 5 and 4.
                    if (no + 1 == selected)
                        no++;
                    else if (no == selected)
                        no--;
                }
                else
                    AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]);

                // The grid rows are copied into KitapcikSorulari objects so the reordered list can
                // be kept in ViewState. NeedDataSource then binds from that list instead of the
                // database while UpDown is set.
                ks = new KitapcikSorulari(((GridDataItem)itemUp)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text,
                                                     ((GridDataItem)itemUp)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID].Text,
                                                     ((GridDataItem)itemUp)[SorularBLL.DAL.FIELD_SORUID].Text,
                                                     no,
                                                     ((GridDataItem)itemUp)[SorularBLL.DAL.FIELD_SORUKODU].Text,
                                                     Convert.ToDecimal(((GridDataItem)itemUp)["ZorlukDerecesiInt"].Text),
                                                     Convert.ToDecimal(((GridDataItem)itemUp)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text),
                                                     ((bLabel)((Label)((GridDataItem)itemUp)["DugumKoken"].FindControl("lblKitapcikSoruKokeni"))).Text,
                                                     Convert.ToInt32(((GridDataItem)itemUp)[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text));
                list.Add(ks);
            }
            // The rows are sorted by the new Sira values so the swapped rows really change places
            // in the rebound grid.
            KitapcikSorulariList = orderKitapcikSorulariList(list);
        }
        this.grdKitapcikSorulari.Rebind();
    }

    protected void btnAsagi_Click(object sender, EventArgs e)
    {
        UpDown = true;
        IList<KitapcikSorulari> list = new List<KitapcikSorulari>();
        KitapcikSorulari ks;
        GridDataItem itemUp;

        int selected = Convert.ToInt32(((GridDataItem)grdKitapcikSorulari.SelectedItems[0])[SIRA_VALUE].Text);// seçili olan item sırası
        int no = -1;
        // The last row cannot move down. This mirrors the check in btnYukari_Click.
        if (((GridDataItem)grdKitapcikSorulari.SelectedItems[0]).ItemIndex <
            grdKitapcikSorulari.Items.Count - 1)
        {
            AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) + 1;
            for (int i = 0; i < grdKitapcikSorulari.Items.Count; i++)
            {
                itemUp = grdKitapcikSorulari.Items[i];
                no = Convert.ToInt32(((GridDataItem)itemUp)[SIRA_VALUE].Text);
                // This is the same lesson-boundary rule as moving up, but compared with the row
                // below the selected one.
                if (((GridDataItem)grdKitapcikSorulari.Items[grdKitapcikSorulari.SelectedIndexes[0]])[SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text ==
                    ((GridDataItem)grdKitapcikSorulari.Items[Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]) + 1])[SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text)
                {
                    // The row below (Sira selected+1) gets selected and the selected row gets
                    // selected+1.
                    if (no - 1 == selected)
                        no--;
                    else if (no == selected)
                        no++;
                }
                else
                    AktifRowIndex = Convert.ToInt32(grdKitapcikSorulari.SelectedIndexes[0]);

                ks = new KitapcikSorulari(((GridDataItem)itemUp)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text,
                                                     ((GridDataItem)itemUp)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID].Text,
                                                     ((GridDataItem)itemUp)[SorularBLL.DAL.FIELD_SORUID].Text,
                                                     no,
                                                     ((GridDataItem)itemUp)[SorularBLL.DAL.FIELD_SORUKODU].Text,
                                                     Convert.ToDecimal(((GridDataItem)itemUp)["ZorlukDerecesiInt"].Text),
                                                     Convert.ToDecimal(((GridDataItem)itemUp)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text),
                                                     ((bLabel)((Label)((GridDataItem)itemUp)["DugumKoken"].FindControl("lblKitapcikSoruKokeni"))).Text,
                                                     Convert.ToInt32(((GridDataItem)itemUp)[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text));
                list.Add(ks);
            }
            KitapcikSorulariList = orderKitapcikSorulariList(list);
        }
        this.grdKitapcikSorulari.Rebind();
    }



    #endregion

    #region Helper Methods

    private void loadDefault()
    {
        mView.SetActiveView(vwDersler);
        this.grdDersler.Rebind();
    }

    private void loadSinavBilgisi()
    {
        SinavlarBLL sinavBll = new SinavlarBLL();

        if (SinavID != string.Empty)
            sinavBll.Get(SinavID);
        else
            sinavBll.Get(currentUser.AktifSinavID);
        SinavTuru = sinavBll.SinavTurID;
        IsDegerlendirildi = sinavBll.IsDegerlendirildi;

    }

    private String makeXMLForDersler()
    {
        StringBuilder stringBuilder = new StringBuilder();
        StringBuilder dersStrinBuilder = new StringBuilder();
        XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);
        XmlWriter xmlWriter2 = System.Xml.XmlWriter.Create(dersStrinBuilder);
        xmlWriter.WriteStartElement("DERSLER");
        xmlWriter2.WriteStartElement("DERSLER");

        // Only the selected lesson rows are written. Each row goes to two documents: the full
        // lesson rows for saving, and the lesson IDs that are kept for filtering topics.
        Int32 selectedCount = this.grdDersler.SelectedIDs.Count;
        for (Int32 i = 0; i < selectedCount; i++)
        {
            GridDataItem item = this.grdDersler.Items[this.grdDersler.SelectedIndexes[i]];

            xmlWriter.WriteStartElement("DERS");
            xmlWriter.WriteAttributeString(SinavDersleriBLL.DAL.FIELD_SINAVDERSID, ((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text);
            xmlWriter.WriteAttributeString(SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
            xmlWriter.WriteAttributeString(SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID, ((GridEditableItem)item)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text);
            xmlWriter.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID, ((GridEditableItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text);
            xmlWriter.WriteAttributeString(SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID, ((GridEditableItem)item)[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text);
            xmlWriter.WriteAttributeString(SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI, ((bTextBox)((GridEditableItem)item)[SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].FindControl("txtSoruSayisi")).Text);
            xmlWriter.WriteEndElement();

            xmlWriter2.WriteStartElement("DERS");
            xmlWriter2.WriteAttributeString(BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERS_ID, ((GridEditableItem)item)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERS_ID].Text);
            xmlWriter2.WriteEndElement();
        }

        xmlWriter.WriteEndElement();
        xmlWriter.Close();

        xmlWriter2.WriteEndElement();
        xmlWriter2.Close();

        DersIDsXML = dersStrinBuilder.ToString();

        return stringBuilder.ToString();
    }

    private Boolean saveDersler()
    {
        Boolean result = false;
        try
        {
            if (!IsDegerlendirildi)
            {
                SinavDersleriBLL sinavDersBll = new SinavDersleriBLL();
                sinavDersBll.SaveXML_WithSinavKategorileri(makeXMLForDersler());
            }
            else
            {
                // When the exam is evaluated, nothing is saved. DersIDsXML is set to the full
                // lesson XML, which replaces the ID-only XML written inside makeXMLForDersler.
                DersIDsXML = makeXMLForDersler();
            }
        }
        catch
        {
            result = true;
        }

        return result;
    }

    private void loadSeviyeler()
    {
        var seviyeler = new ArrayList();

        switch (SinavTuru)
        {
            case SinavTurleri.EvrenselDegerlendirme:
            case SinavTurleri.SinavSonucDegerlendirme:
            case SinavTurleri.LGSSonucDegerlendirme:
                seviyeler.Add(Seviyeler.onBirinci);
                seviyeler.Add(Seviyeler.onIkinci);
                seviyeler.Add(Seviyeler.onUcuncu);
                seviyeler.Add(Seviyeler.onDorduncu);
                break;
            case SinavTurleri.EvrenselSinav:
            case SinavTurleri.Sinav:
            case SinavTurleri.LGS:
                seviyeler.Add(Seviyeler.besinci);
                seviyeler.Add(Seviyeler.altinci);
                seviyeler.Add(Seviyeler.yedinci);
                seviyeler.Add(Seviyeler.sekizinci);
                seviyeler.Add(Seviyeler.dokuzuncu);
                break;
            case SinavTurleri.AYT:
                seviyeler.Add(Seviyeler.dokuzuncu);
                break;
            case SinavTurleri.TYT:
                seviyeler.Add(Seviyeler.sekizinci);
                break;
            case SinavTurleri.Telafi:
                seviyeler.Add(Seviyeler.yedinci);
                break;
        }
        setSeviyeler(seviyeler);
    }
    private void setSeviyeler(ArrayList seviyeler)
    {
        this.ddlSeviyeler.Items.Clear();
        for (int i = 0; i < seviyeler.Count; i++)
        {
            var listItem = new ListItem(ResourceManager.GetEnumDescription(typeof(Seviyeler), (Seviyeler)seviyeler[i]), Convert.ToInt32(((Seviyeler)seviyeler[i])).ToString());
            this.ddlSeviyeler.Items.Add(listItem);
        }
    }
    private void loadOgretimProgrami()
    {
        DataSet dsDugum = new DugumBLL().Find_BySeviyeIDDersYiliIDDerslerXML(
            (Seviyeler)Convert.ToInt32(this.ddlSeviyeler.SelectedValue)
            , currentUser.DersYiliID, DersIDsXML, currentUser.AktifSoruBankaID);
        this.tvKn.Nodes.Clear();
        if (dsDugum.Tables.Count > 0)
        {
            for (int i = 0; i < dsDugum.Tables[0].Rows.Count; i++)
            {
                RadTreeNode node = new RadTreeNode();
                node.Value = dsDugum.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                node.Text = dsDugum.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA] + " (" + dsDugum.Tables[0].Rows[i]["SoruSayisi"] + ")";
                node.ExpandMode = ExpandMode.ServerSideCallBack;
                node.Checkable = Convert.ToBoolean(dsDugum.Tables[0].Rows[i][DugumBLL.DAL.SP_FIELD_HASDIRECTSORU].ToString());
                if (DugumIDsXML.IndexOf(node.Value) >= 0)
                    node.Checked = true;
                this.tvKn.Nodes.Add(node);
            }
        }

    }

    /// <summary>
    /// Rebuilds DugumIDsXML from two sources. It keeps previously saved nodes from other levels, or
    /// nodes that are not loaded in the tree. It then adds the nodes checked in the tree
    /// for the current level. This lets topic choices from several levels survive a change of
    /// level.
    /// </summary>
    private void updateSelectedDugums()
    {

        StringBuilder stringBuilder = new StringBuilder();
        XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);

        bool isDugumIDsXML = false;

        if (DugumIDsXML != string.Empty)
            isDugumIDsXML = true;

        if (isDugumIDsXML)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.InnerXml = DugumIDsXML;
            xmlWriter.WriteStartElement("DUGUMLER");
            // ChildNodes[1] assumes the XmlWriter output starts with an XML declaration, so the
            // DUGUMLER element is the second child.
            for (int i = 0; i < xmlDoc.ChildNodes[1].ChildNodes.Count; i++)
            {
                string ID = xmlDoc.ChildNodes[1].ChildNodes[i].Attributes["ID"].Value;
                string SEVIYEID = xmlDoc.ChildNodes[1].ChildNodes[i].Attributes["SEVIYEID"].Value;
                // Entries for the current level are dropped here because the checked nodes below
                // re-add them. This stops unchecked topics from being kept and duplicates from
                // being written.
                if (ddlSeviyeler.SelectedValue != SEVIYEID || !InTreeView(ID))
                {
                    xmlWriter.WriteStartElement("DUGUM");
                    xmlWriter.WriteAttributeString("ID", ID);
                    xmlWriter.WriteAttributeString("SEVIYEID", SEVIYEID);
                    xmlWriter.WriteEndElement();
                }
            }
        }
        else
        {
            xmlWriter.WriteStartElement("DUGUMLER");
        }

        for (int i = 0; i < tvKn.CheckedNodes.Count; i++)
        {
            xmlWriter.WriteStartElement("DUGUM");
            xmlWriter.WriteAttributeString("ID", tvKn.CheckedNodes[i].Value);
            xmlWriter.WriteAttributeString("SEVIYEID", ddlSeviyeler.SelectedValue);
            xmlWriter.WriteEndElement();
        }

        // This closes DUGUMLER in both branches. The else branch only opened the element and wrote
        // nothing to it.
        xmlWriter.WriteEndElement();
        xmlWriter.Close();

        DugumIDsXML = stringBuilder.ToString();
    }

    private Boolean InTreeView(String dugumID)
    {
        bool result = false;
        for (int i = 0; i < tvKn.Nodes.Count; i++)
        {
            if (InNode(tvKn.Nodes[i], dugumID))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    private static Boolean InNode(RadTreeNode node, String dugumID)
    {
        if (node.Value == dugumID)
            return true;
        for (int i = 0; i < node.Nodes.Count; i++)
        {
            if (InNode(node.Nodes[i], dugumID))
                return true;
        }
        return false;
    }

    private String createSoruDurumlariXML()
    {
        StringBuilder stringBuilder = new StringBuilder();
        XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);

        xmlWriter.WriteStartElement("SORUDURUMLARI");

        ListItem li = null;

        for (int i = 0; i < this.chkListSoruDurumlari.Items.Count; i++)
        {
            li = chkListSoruDurumlari.Items[i];
            if (li.Selected)
            {
                xmlWriter.WriteStartElement("SORUDURUMU");
                xmlWriter.WriteAttributeString("ID", li.Value);
                xmlWriter.WriteEndElement();
            }
        }

        xmlWriter.WriteEndElement();
        xmlWriter.Close();

        return stringBuilder.ToString();
    }

    private void loadTasnifNo()
    {
        this.kullanimYeriDdl.SelectedValue = "0";
        this.uniteDdl.SelectedValue = "0";
        this.testDdl.SelectedValue = "0";
        this.soruNoDdl.SelectedValue = "0";

        kullanimYeriDdl.Clear();
        kullanimYeriDdl.DataSourceEnum = typeof(SB.Enumeration.SoruTasnifTuru);

        uniteDdl.Clear();
        this.testDdl.Clear();
        this.soruNoDdl.Clear();
        this.uniteDdl.Items.Add(new ListItem("", "0"));
        this.testDdl.Items.Add(new ListItem("", "0"));
        this.soruNoDdl.Items.Add(new ListItem("", "0"));

        // Unit, test and question number offer 1 to 50, after a blank "0" entry that means none.
        for (int i = 1; i < 51; i++)
        {
            this.uniteDdl.Items.Add(i.ToString());
            this.testDdl.Items.Add(i.ToString());
            this.soruNoDdl.Items.Add(i.ToString());
        }


    }

    private String createTasnifNo()
    {

        String result = string.Empty;


        if (kullanimYeriDdl.SelectedValue != "0")
        {
            result = kullanimYeriDdl.SelectedValue + "." +
                     uniteDdl.SelectedValue + "." +
                     testDdl.SelectedValue + "." +
                     soruNoDdl.SelectedValue;
        }

        return result;

    }

    private void loadSinavDersleri()
    {
        var ds = new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(SinavID);
        this.ddlDers.Items.Clear();
        if (ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    var listItem = new ListItem(ds.Tables[0].Rows[i][SNV.Business.Entities.BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI] + " - "
                        + ds.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI], ds.Tables[0].Rows[i][SinavDersleriBLL.DAL.FIELD_SINAVDERSID].ToString());
                    this.ddlDers.Items.Add(listItem);
                }
            }
        }

    }

    private void setDipNot()
    {

        this.lblDipNot.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma") + " = " + ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesi");
        this.lblDipNot.Text += ", " + ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma") + " = " + ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGuclugu");
    }

    private void loadSoruDurumlari()
    {
        int soruSayisi = getSoruSayisi();
        SinavDersleriBLL sinavDersBll = new SinavDersleriBLL();
        sinavDersBll.Get(this.ddlDers.SelectedValue);
        this.txtSinavDersAdi.Text = this.ddlDers.SelectedItem.Text;
        this.txtSinavDersSoruSayiisi.Text = sinavDersBll.DersSoruSayisi.ToString();
        this.txtSinavDersKayitliSoruSayisi.Text = soruSayisi.ToString();
        // Remaining count = the lesson's target minus the questions already selected. It can go
        // negative when more questions are selected than needed.
        this.txtSinavDersKaydedilmesiGerekenSoruSayisi.Text = (sinavDersBll.DersSoruSayisi - soruSayisi).ToString();
    }

    private int getSoruSayisi()
    {
        int result = 0;
        // This count reads the grid's current DataSource, so it is 0 unless the grid was just
        // bound from a DataSet.
        DataSet ds = this.grdSorular.DataSource as DataSet;
        if (ds != null && ds.Tables.Count > 0)
        {
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToBoolean(Convert.ToInt32(ds.Tables[0].Rows[i][SEC_VALUE].ToString())))
                {
                    result++;
                }
            }
        }
        return result;
    }

    private String createSinavSorulariXML()
    {
        StringBuilder stringBuilder = new StringBuilder();
        XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);
        xmlWriter.WriteStartElement("SinavSorulari");
        int count = grdSorular.Items.Count;
        GridDataItem gItem = null;
        for (int i = 0; i < count; i++)
        {
            gItem = grdSorular.Items[i];
            xmlWriter.WriteStartElement("SinavSoru");

            if (((GridEditableItem)gItem)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text != "&nbsp;")
                xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, ((GridEditableItem)gItem)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text);
            else xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, string.Empty);

            xmlWriter.WriteAttributeString(SinavlarBLL.DAL.FIELD_SINAVID, SinavID);
            xmlWriter.WriteAttributeString(BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID, ((GridEditableItem)gItem)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].Text);
            xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUDURUMID, Convert.ToInt32(SinavSoruDurumlari.Sinavda).ToString());
            xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVDERSID, ddlDers.SelectedValue);
            if (((bTextBox)((GridEditableItem)gItem)["PuanDegeri"].FindControl("txtPuanDegeri")).Text != "&nbsp;")
            {
                if (((bTextBox)((GridEditableItem)gItem)["PuanDegeri"].FindControl("txtPuanDegeri")).Text != string.Empty)
                {
                    if (decimal.Parse(((bTextBox)((GridEditableItem)gItem)["PuanDegeri"].FindControl("txtPuanDegeri")).Text) != 0)
                    {
                        // The score is written with "." as the decimal separator whatever the
                        // server culture is. Zero, empty and "&nbsp;" all become an empty score.
                        xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, Convert.ToDecimal(((bTextBox)((GridEditableItem)gItem)["PuanDegeri"].FindControl("txtPuanDegeri")).Text).ToString().Replace(",", "."));
                    }
                    else
                    {
                        xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, string.Empty);
                    }
                }
                else
                {
                    xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, string.Empty);
                }
            }
            else
            {
                xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, string.Empty);
            }
            // KayitEdilsin is 1 for selected rows. Unselected rows are still sent with 0.
            xmlWriter.WriteAttributeString(SinavSorulariBLL.DAL.SP_KAYITEDILSIN, Convert.ToInt32(gItem.Selected).ToString());
            xmlWriter.WriteEndElement();
        }
        xmlWriter.WriteEndElement();
        xmlWriter.Close();

        return stringBuilder.ToString();
    }

    private void loadSinavKitapciklari()
    {
        this.ddlSinavKitapciklari.DataTextField = SinavKitapciklariBLL.DAL.FIELD_KITAPCIKADI;
        this.ddlSinavKitapciklari.DataValueField = SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID;
        this.ddlSinavKitapciklari.DataSource = new SinavKitapciklariBLL().Find(SinavID);
        this.ddlSinavKitapciklari.DataBind();
    }

    private Boolean saveSinavKitapciklari()
    {

        Boolean result = false;
        try
        {

            if (!IsDegerlendirildi)
            {
                SinavKitapciklariBLL sinavKitapcikBll = new SinavKitapciklariBLL();
                sinavKitapcikBll.CreateSinavKitapciklari(SinavID);
            }
        }
        catch
        {
            result = true;
        }
        return result;
    }

    private Boolean saveKitapcikSorulari()
    {
        Boolean result = false;

        try
        {
            if (!IsDegerlendirildi)
            {
                SinavKitapcikSorulariBLL sinavKitapcikSoruBll = new SinavKitapcikSorulariBLL();
                sinavKitapcikSoruBll.Aktar(SinavID, SoruNumaralandirmaBicimi);
            }
        }
        catch
        {
            result = true;
        }

        return result;
    }

    private Boolean saveKitapcikSorulariXML()
    {
        Boolean result = false;

        try
        {
            if (!IsDegerlendirildi)
            {
                Boolean secenekleriKaristir = false;
                // Option shuffling applies only to booklets whose ID is not "1".
                if (ddlSinavKitapciklari.SelectedValue != "1")
                {
                    secenekleriKaristir = chkSeceneklerKaristirilsinMi.Checked;
                }
                SinavKitapcikSorulariBLL sinavKitapcikSoruBll = new SinavKitapcikSorulariBLL();
                sinavKitapcikSoruBll.SaveXML(createSinavKitapcikSorulariXML(), secenekleriKaristir);
                this.grdKitapcikSorulari.Rebind();
            }
        }
        catch
        {

            result = true;

        }

        return result;
    }

    private String createSinavKitapcikSorulariXML()
    {
        StringBuilder stringBuilder = new StringBuilder();
        XmlWriter xmlWriter = System.Xml.XmlWriter.Create(stringBuilder);
        xmlWriter.WriteStartElement("SinavKitapcikSorulari");

        int count = grdKitapcikSorulari.Items.Count;

        for (int i = 0; i < count; i++)
        {
            var item = grdKitapcikSorulari.Items[i];
            xmlWriter.WriteStartElement("Soru");

            xmlWriter.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID,
                                           ((GridEditableItem)item)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text);
            xmlWriter.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKID, ddlSinavKitapciklari.SelectedValue);
            xmlWriter.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID, ((GridEditableItem)item)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVSORUID].Text);
            xmlWriter.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SIRA, ((GridEditableItem)item)[SinavKitapcikSorulariBLL.DAL.FIELD_SIRA].Text);

            xmlWriter.WriteEndElement();
        }

        xmlWriter.WriteEndElement();
        xmlWriter.Close();

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Serializable, because lists of this type are kept in ViewState during reordering.
    /// </summary>
    [Serializable]
    protected class KitapcikSorulari
    {
        private String _SinavKitapcikSoruID;
        private String _SinavSoruID;
        private String _SoruID;
        private Int32 _Sira;
        private String _SoruKodu;
        private Decimal _ZorlukDerecesi;
        private Decimal _AyirtEtmeGuclugu;
        private String _DugumKoken;
        private Int32 _SinavDersSabitID;
        public KitapcikSorulari(String sinavKitapcikSoruID,
                                String sinavSoruID,
                                String soruID,
                                Int32 sira,
                                String soruKodu,
                                Decimal zorlukDerecesi,
                                decimal ayirtEtmeGuclugu,
                                String dugumKoken,
                                Int32 sinavDersSabitID)
        {
            this.SinavKitapcikSoruID = sinavKitapcikSoruID;
            this.SinavSoruID = sinavSoruID;
            this.SoruID = soruID;
            this.Sira = sira;
            this.SoruKodu = soruKodu;
            this.ZorlukDerecesi = zorlukDerecesi;
            this.AyirtEtmeGuclugu = ayirtEtmeGuclugu;
            this.DugumKoken = dugumKoken;
            this.SinavDersSabitID = sinavDersSabitID;
        }
        public String SinavKitapcikSoruID
        {
            get { return _SinavKitapcikSoruID; }
            set { _SinavKitapcikSoruID = value; }
        }
        public String SinavSoruID
        {
            get { return _SinavSoruID; }
            set { _SinavSoruID = value; }
        }
        public String SoruID
        {
            get { return _SoruID; }
            set { _SoruID = value; }
        }
        public Int32 Sira
        {
            get { return _Sira; }
            set { _Sira = value; }
        }
        public String SoruKodu
        {
            get { return _SoruKodu; }
            set { _SoruKodu = value; }
        }
        public Decimal ZorlukDerecesi
        {
            get { return _ZorlukDerecesi; }
            set { _ZorlukDerecesi = value; }
        }
        public Decimal AyirtEtmeGuclugu
        {
            get { return _AyirtEtmeGuclugu; }
            set { _AyirtEtmeGuclugu = value; }
        }
        public String DugumKoken
        {
            get { return _DugumKoken; }
            set { _DugumKoken = value; }
        }
        public Int32 SinavDersSabitID
        {
            get { return _SinavDersSabitID; }
            set { _SinavDersSabitID = value; }
        }
    }

    /// <summary>
    /// Bubble-style pass: for each slot i, any later row with a lower or equal SinavDersSabitID and
    /// a lower Sira is swapped into slot i. The swapped-out row is written back into the list, so
    /// no row is lost. The last row is appended unchanged after the loop. With an empty list,
    /// list[list.Count - 1] throws, so callers must pass at least one row.
    /// </summary>
    private IList<KitapcikSorulari> orderKitapcikSorulariList(IList<KitapcikSorulari> list)
    {
        IList<KitapcikSorulari> newList = new List<KitapcikSorulari>();
        KitapcikSorulari ks1, ks2;
        for (int i = 0; i < list.Count - 1; i++)
        {
            ks1 = list[i];
            for (int j = i + 1; j < list.Count; j++)
            {
                ks2 = list[j];
                // Both conditions must hold for a swap, so a row from a higher SinavDersSabitID
                // never moves ahead of a lower one, even when its Sira is smaller.
                if (ks2.SinavDersSabitID <= ks1.SinavDersSabitID &&
                    ks2.Sira < ks1.Sira)
                {
                    KitapcikSorulari temp = ks1;
                    ks1 = ks2;
                    list[j] = temp;
                }
            }
            newList.Add(ks1);
        }
        newList.Add(list[list.Count - 1]);

        return newList;
    }

    private void PrepairWordFile(String sinavKitapcikID)
    {
        CreateMsWord createWord = new CreateMsWord();
        createWord.PrepairWordFile(HttpContext.Current);
        // The booklet HTML is fetched from the viewer page on the same site. Its URL is built from
        // the current URL, at the address the request came in on (not the host the client names),
        // up to "DesktopDefault.", so the request must come through that page.
        string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
        String DownloadPath = adres.Substring(0, adres.IndexOf("DesktopDefault.")) + "DesktopModules/Sinav/SinavKitapcikSoruViewerWord.aspx?ID=";
        String _ogrenimGrubu;
        int _soruNumaralandirmaBicimi = 0;
        _ogrenimGrubu = ((int)currentUser.OkulGrubu).ToString();
        if (SoruNumaralandirmaBicimi != 0)
            _soruNumaralandirmaBicimi = Convert.ToInt32(SoruNumaralandirmaBicimi);

        System.Net.WebRequest req = System.Net.WebRequest.Create(DownloadPath + sinavKitapcikID + "&OG=" + _ogrenimGrubu + "&SNB=" + _soruNumaralandirmaBicimi);
        req.Credentials = System.Net.CredentialCache.DefaultCredentials;

        System.Net.WebResponse myWebResponse = req.GetResponse();

        createWord.stream = myWebResponse.GetResponseStream();
        createWord.InsertBookmark("SINAVKITAPCIK");
        createWord.AddXHtmlPart(createWord.stream, "SINAVKITAPCIK");

        createWord.SetTableProperties();
        createWord.stream.Flush();
        createWord.stream.Close();
        createWord.stream.Dispose();

        #region Kitapçık kaydetme ve sonra gösterme



        SinavKitapciklariBLL sinavKitapciklariBll = new SinavKitapciklariBLL();

        sinavKitapciklariBll.Get(sinavKitapcikID);

        // The generated file is saved into the booklet record before it is sent, so the stored
        // content matches the download.
        FileStream fs = File.OpenRead(createWord.fileName);
        BinaryReader br = new BinaryReader(fs);
        sinavKitapciklariBll.KitapcikIcerigi = br.ReadBytes((int)(new FileInfo(createWord.fileName).Length));
        sinavKitapciklariBll.OlusturulmaTarihi = DateTime.Now;
        sinavKitapciklariBll.Save();
        fs.Flush();
        fs.Close();

        Response.AppendHeader("Content-Type", "application/msword");
        Response.AppendHeader("Content-disposition", "attachment; filename=myword.docx");
        Response.WriteFile(createWord.fileName);
        // Response.End stops the page here, so nothing after the file reaches the client.
        Response.End();
        #endregion

    }

    #endregion
}
