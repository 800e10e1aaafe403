/*
 * Builds ranked success-list reports for the user's active exam and sends them to a report server
 * through ReportManager. Page_Load loads the active exam into the shared sinav field on every
 * request, and the click handlers read its type to pick report variants. On first load,
 * loadFirstValues fills the score-type and ordering lists. Each button handler collects the class
 * and category selections as XML, builds a header with createReportHeader, and composes a report
 * path from a base name plus suffixes chosen by checkboxes and exam type. The two CheckedChanged
 * handlers only toggle which options are visible or enabled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BelteRio.WellaRix.DesktopModules.Ogrenci;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.OD.Enumeration;
using BelteRio.OD.Business.Entities;
using BelteRio.KA.Business.Entities;
using BelteRio.OD.Business;
using Microsoft.Reporting.WebForms;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_Reports_OD_SinavBasariSiralamasi : PortalModuleControl
{
    /// <summary>
    /// Shared by Page_Load, loadFirstValues and the click handlers; it is filled anew on each
    /// request because the handlers read SinavTurID during postbacks.
    /// </summary>
    SinavlarBLL sinav = new SinavlarBLL();
    protected void Page_Load(object sender, EventArgs e)
    {
        sinav.Get(currentUser.AktifSinavID);

        // Binding only on the first load keeps the user's dropdown and checkbox choices across
        // postbacks; rebinding would reset them before the click handlers read them.
        if (!Page.IsPostBack)
            loadFirstValues();
    }

    private void loadFirstValues()
    {
        // For exam type ids 300 and 301 the test score list row is hidden; the Ders handler adds
        // "_Yazili" to its path for the same ids.
        if ((int)sinav.SinavTurID == 301 || (int)sinav.SinavTurID == 300)
        {
            trTestPuanListesi.Visible = false;
        }

        this.SinifSelector.load(this.currentUser.AktifSinavID, this.currentUser.OkulID, this.currentUser.Kullanici.UserID);
        bDropDownList_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
        bDropDownList_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
        // Each score-type list gets its own Find call, so the database is queried three times with
        // the same exam id.
        bDropDownList_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
        bDropDownList_PuanTuru.DataBind();

        bDropDownList_GenelListePuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
        bDropDownList_GenelListePuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
        bDropDownList_GenelListePuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
        bDropDownList_GenelListePuanTuru.DataBind();

        // These order lists are filled from the enum, so their selected integer values cast
        // straight back to DersBasariListesi_OgrenciSirasi in the handlers.
        bDropDownList_OgrenciSirasi.DataSourceEnum = typeof(DersBasariListesi_OgrenciSirasi);
        bDropDownList_GenelListeOgrenciSirasi.DataSourceEnum = typeof(DersBasariListesi_OgrenciSirasi);

        bDropDownList_PuanTuru2.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
        bDropDownList_PuanTuru2.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
        bDropDownList_PuanTuru2.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
        bDropDownList_PuanTuru2.DataBind();
        bDropDownList_OgrenciSirasi2.DataSourceEnum = typeof(DersBasariListesi_OgrenciSirasi);

        // For both LGS test types the two A4 boxes start checked; the Ders and Test2 handlers also
        // skip their "_A4" suffix for these types whatever the boxes hold.
        if (currentUser.AktifSinavTuru == BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test || currentUser.AktifSinavTuru == BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test_Ek)
        {
            chkDersBazindaA4.Checked = chkTestBazindaA4.Checked = true;
        }

    }

    protected void ListeSecimi_CheckedChanged(object sender, EventArgs e)
    {
        // Choosing general lists hides the class selector and the class radio button; the Test
        // handler reads the same radio to set its "genel" flag.
        divSinifSelector.Visible = !this.bRadioButton_GenelListeler.Checked;
        this.bRadioButton_siniflar.Visible = !this.bRadioButton_GenelListeler.Checked;
    }

    /// <summary>
    /// Sends seven parameters, the score type's id and code taken from the general-list dropdown.
    /// The chosen order sets "genel" to 1, 0 or 2, and the general order also swaps in the Genel
    /// report path.
    /// </summary>
    protected void bButton_GenelBasariListesi_Click(object sender, EventArgs e)
    {

        String xml = SinifSelector.SelectedXML;
        String kxml = KategoriSelector.SelectedXML;

        ReportParameters rParams = new ReportParameters();
        ReportParameter[] parameters = new ReportParameter[7];
        parameters[0] = new ReportParameter("ReportHeader", createReportHeader(sender));
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        parameters[2] = new ReportParameter(SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID, this.bDropDownList_GenelListePuanTuru.SelectedValue);
        parameters[3] = new ReportParameter("xml", xml);
        parameters[4] = new ReportParameter("kxml", kxml);
        parameters[5] = new ReportParameter(SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU, this.bDropDownList_GenelListePuanTuru.SelectedItem.Text);
        rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_Puan_KategoriOgrenciRpt";

        switch ((DersBasariListesi_OgrenciSirasi)this.bDropDownList_GenelListeOgrenciSirasi.SelectedValueInt32)
        {
            case DersBasariListesi_OgrenciSirasi.OgrenciPuanlari:
                parameters[6] = new ReportParameter("genel", "1");
                break;
            case DersBasariListesi_OgrenciSirasi.KurumSirasi:
                parameters[6] = new ReportParameter("genel", "0");
                break;
            case DersBasariListesi_OgrenciSirasi.GenelSirasi:
                rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_Puan_KategoriOgrenciGenelRpt";
                parameters[6] = new ReportParameter("genel", "2");
                break;

        }

        // The "_A4" suffix is added when the box is unchecked, e.g. general order with the box
        // clear gives ".../BasariAnalizleri_Puan_KategoriOgrenciGenelRpt_A4".
        if (!this.chkToplamBasariA4.Checked)
        {
            rParams.ReportPath = rParams.ReportPath + "_A4";
        }
        rParams.RptParameters = parameters;
        ReportManager rapor = new ReportManager(Page, rParams);
        rapor.Execute();
    }

    /// <summary>
    /// Uses the first score-type dropdown; the path starts from the school-level report when order
    /// value 1 is chosen and from the class-level one otherwise, and both send "genel" as 0.
    /// </summary>
    protected void bButton_DersBazindaBasariListesi_Click(object sender, EventArgs e)
    {
        String xml = SinifSelector.SelectedXML;
        String kxml = KategoriSelector.SelectedXML;
        ReportParameters rParams = new ReportParameters();
        ReportParameter[] parameters = new ReportParameter[7];
        parameters[0] = new ReportParameter("ReportHeader", createReportHeader(sender));
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        parameters[2] = new ReportParameter(SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID, this.bDropDownList_PuanTuru.SelectedValue);
        parameters[3] = new ReportParameter("xml", xml);
        parameters[4] = new ReportParameter("kxml", kxml);
        parameters[5] = new ReportParameter(SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU, this.bDropDownList_PuanTuru.SelectedItem.Text);
        if (this.bDropDownList_OgrenciSirasi.SelectedValueInt32 == 1)
        {
            rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_OkulBazinda_DersOgrenciRpt";
            parameters[6] = new ReportParameter("genel", "0");
        }
        else
        {
            rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_SinifBazinda_DersOgrenciRpt";
            parameters[6] = new ReportParameter("genel", "0");
        }
        if ((int)sinav.SinavTurID == 301 || (int)sinav.SinavTurID == 300)
        {
            rParams.ReportPath += "_Yazili";
        }

        // Suffixes go on in a fixed order, giving base, then "_Yazili", then "_SBS", then "_A4".
        // For either LGS test type, or with the A4 box checked, neither "_SBS" nor "_A4" is added.
        if (currentUser.AktifSinavTuru != BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test
            && currentUser.AktifSinavTuru != BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test_Ek
            && !chkDersBazindaA4.Checked)
        {
            if (bDropDownList_OgrenciSirasi.SelectedValueInt32 == (int)DersBasariListesi_OgrenciSirasi.KurumSirasi
                || bDropDownList_OgrenciSirasi.SelectedValueInt32 == (int)DersBasariListesi_OgrenciSirasi.GenelSirasi)
            {
                // "_SBS" is added only for the three SB exam types, and only when ordered by
                // institution or general rank.
                if (sinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SB_OnSinav ||
                    sinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SB_NormalSinav ||
                    sinav.SinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SB_EkSinav)
                {
                    rParams.ReportPath += "_SBS";
                }
            }
            rParams.ReportPath += "_A4";
        }

        rParams.RptParameters = parameters;
        ReportManager rapor = new ReportManager(Page, rParams);
        rapor.Execute();

    }

    /// <summary>
    /// Sends only five parameters with no score type. The fixed path never changes, and "genel"
    /// follows the general-lists radio.
    /// </summary>
    protected void bButton_TestBazindaBasariListesi_Click(object sender, EventArgs e)
    {
        String xml = SinifSelector.SelectedXML;
        String kxml = KategoriSelector.SelectedXML;
        ReportParameters rParams = new ReportParameters();
        rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_KategoriOgrenciRpt";
        ReportParameter[] parameters = new ReportParameter[5];
        parameters[0] = new ReportParameter("ReportHeader", createReportHeader(sender));
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);

        parameters[2] = new ReportParameter("xml", xml);
        parameters[3] = new ReportParameter("kxml", kxml);
        if (this.bRadioButton_GenelListeler.Checked)
        {
            parameters[4] = new ReportParameter("genel", "1");
        }
        else
        {
            parameters[4] = new ReportParameter("genel", "0");
        }

        rParams.RptParameters = parameters;
        ReportManager rapor = new ReportManager(Page, rParams);
        rapor.Execute();
    }

    /// <summary>
    /// Always starts from a "_Yazili" report, and order value 1 picks the school-level one with
    /// "genel" 1.
    /// </summary>
    protected void bButton_Test2BazindaBasariListesi_Click(object sender, EventArgs e)
    {
        String xml = SinifSelector.SelectedXML;
        String kxml = KategoriSelector.SelectedXML;
        ReportParameters rParams = new ReportParameters();
        ReportParameter[] parameters = new ReportParameter[7];
        parameters[0] = new ReportParameter("ReportHeader", createReportHeader(sender));
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        parameters[2] = new ReportParameter(SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID, this.bDropDownList_PuanTuru2.SelectedValue);
        parameters[3] = new ReportParameter("xml", xml);
        parameters[4] = new ReportParameter("kxml", kxml);
        parameters[5] = new ReportParameter(SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU, this.bDropDownList_PuanTuru2.SelectedItem.Text.ToUpper());

        if (this.bDropDownList_OgrenciSirasi2.SelectedValueInt32 == 1)
        {
            rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_OkulBazinda_DersOgrenciRpt_Yazili";
            parameters[6] = new ReportParameter("genel", "1");
        }
        else
        {
            rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_SinifBazinda_DersOgrenciRpt_Yazili";
            parameters[6] = new ReportParameter("genel", "0");
        }

        // With rank display off, "_SadecePuan" is appended.
        if (!this.chkTestBazindaSinifOkulSiraGoster.Checked)
        {
            rParams.ReportPath += "_SadecePuan";
        }
        // The first "_A4" check excludes both LGS types, so for LGS_Test_Ek no suffix or rename
        // follows.
        if (currentUser.AktifSinavTuru != BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test_Ek
            && currentUser.AktifSinavTuru != BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test 
            && !chkTestBazindaA4.Checked)
        {
            rParams.ReportPath += "_A4";
        }
        // For LGS_Test with ranks hidden, "_Yazili" is renamed to "_YGS" and "_A4" may be added
        // here. Example: order 1 with both boxes clear gives
        // ".../BasariAnalizleri_OkulBazinda_DersOgrenciRpt_Yazili_SadecePuan", which becomes
        // "..._YGS_SadecePuan_A4". With ranks shown, LGS_Test gets no suffix at all.
        if (currentUser.AktifSinavTuru == BelteRio.SNV.Enumeration.SinavTurleri.LGS_Test && !chkTestBazindaSinifOkulSiraGoster.Checked)
        {
            rParams.ReportPath = rParams.ReportPath.Replace("BasariAnalizleri_OkulBazinda_DersOgrenciRpt_Yazili", "BasariAnalizleri_OkulBazinda_DersOgrenciRpt_YGS");
            rParams.ReportPath = rParams.ReportPath.Replace("BasariAnalizleri_SinifBazinda_DersOgrenciRpt_Yazili", "BasariAnalizleri_SinifBazinda_DersOgrenciRpt_YGS");
            if (!chkTestBazindaA4.Checked)
            {
                rParams.ReportPath += "_A4";
            }
        }
        rParams.RptParameters = parameters;
        ReportManager rapor = new ReportManager(Page, rParams);
        rapor.Execute();
    }

    /// <summary>
    /// Sends three parameters; the category selection is read into kxml but is not sent to the
    /// report.
    /// </summary>
    protected void bButton_OkulBasariListesi_Click(object sender, EventArgs e)
    {
        String xml = SinifSelector.SelectedXML;
        String kxml = KategoriSelector.SelectedXML;
        ReportParameters rParams = new ReportParameters();
        rParams.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_OkulBazindaOrtalama_Puan";
        ReportParameter[] parameters = new ReportParameter[3];
        parameters[0] = new ReportParameter("ReportHeader", createReportHeader(sender));
        parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);

        parameters[2] = new ReportParameter("xml", xml);

        // Both option boxes replace the header with the same past-exams text, formatted with the
        // active exam type's description.
        if (this.BCheckBox_GecmisSinavlar.Checked)
        {
            String mReportHeader = String.Format(ResourceManager.GetString("BasariListeleri_OkulGecmisSinavlar")
                , ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavTurleri), this.currentUser.AktifSinavTuru));
            parameters[0] = new ReportParameter("ReportHeader", mReportHeader);
            rParams.ReportPath += "_GecmisSinavlar";
        }

        if (this.BCheckBox_OkullaraGoreBasariListesiOgrenci.Checked)
        {
            String mReportHeader = String.Format(ResourceManager.GetString("BasariListeleri_OkulGecmisSinavlar")
                , ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavTurleri), this.currentUser.AktifSinavTuru));
            parameters[0] = new ReportParameter("ReportHeader", mReportHeader);
            rParams.ReportPath += "_Ogrenci";
        }

        // The suffixes combine in a fixed order; e.g. both boxes checked and A4 clear give
        // ".../BasariAnalizleri_OkulBazindaOrtalama_Puan_GecmisSinavlar_Ogrenci_Rpt_A4".
        rParams.ReportPath += "_Rpt";

        if (!this.BCheckBox_OkullaraGoreBasariListesiA4.Checked)
        {
            rParams.ReportPath += "_A4";
        }

        rParams.RptParameters = parameters;
        ReportManager rapor = new ReportManager(Page, rParams);
        rapor.Execute();
    }

    /// <summary>
    /// Picks the header text by the clicked button's ID. The first three buttons format a resource
    /// string with an upper-cased score type from a specific dropdown. Any other ID returns an
    /// empty string.
    /// </summary>
    private String createReportHeader(object sender)
    {
        String reportHeader = "";
        // The sender must be a bButton, or the cast throws.
        switch (((bButton)sender).ID)
        {
            case "bButton1":
                reportHeader += String.Format(ResourceManager.GetString("BasariSiralariListesi_DersBasariListesi"), this.bDropDownList_PuanTuru.SelectedItem.Text.ToUpper());
                break;
            case "bButton2":
                reportHeader += String.Format(ResourceManager.GetString("BasariSiralariListesi_PuanListesi"), this.bDropDownList_GenelListePuanTuru.SelectedItem.Text.ToUpper());
                break;
            case "bButton3":
                reportHeader += String.Format(ResourceManager.GetString("BasariSiralariListesi_TestBazindaPuanListesi"), this.bDropDownList_PuanTuru2.SelectedItem.Text.ToUpper());
                break;
            case "bButton4":
                // This header starts with a space and takes no score type.
                reportHeader += " " + ResourceManager.GetString("BasariSiralariListesi_OkulPuanListesi");
                break;
        }
        return reportHeader;
    }

    /// <summary>
    /// The A4 option is enabled only while past exams is checked. The student option follows it
    /// only for the three SB exam types, and for other types its enabled state stays as it was.
    /// </summary>
    protected void BCheckBox_GecmisSinavlar_CheckedChanged(object sender, EventArgs e)
    {
        this.BCheckBox_OkullaraGoreBasariListesiA4.Enabled = this.BCheckBox_GecmisSinavlar.Checked;
        this.BLabel_OkullaraGoreBasariListesiA4.Enabled = this.BCheckBox_GecmisSinavlar.Checked;

        switch (currentUser.AktifSinavTuru)
        {
            case BelteRio.SNV.Enumeration.SinavTurleri.SB_OnSinav:
            case BelteRio.SNV.Enumeration.SinavTurleri.SB_NormalSinav:
            case BelteRio.SNV.Enumeration.SinavTurleri.SB_EkSinav:
                BLabel_OkullaraGoreBasariListesiOgrenci.Enabled = this.BCheckBox_GecmisSinavlar.Checked;
                BCheckBox_OkullaraGoreBasariListesiOgrenci.Enabled = this.BCheckBox_GecmisSinavlar.Checked;
                break;
            default:
                break;
        }
    }
}
