/*
 * Click handlers that each assemble a report request from the current user's active exam and the
 * wizard's dropdowns and selectors, then run it. Each handler fills a ReportParameters with a
 * report path and a ReportParameter array, passes it with the page to a new ReportManager, and
 * calls Execute. Many handlers first return early when checkSinifSelected reports false. Many also
 * call sinavlarBLL.Get with AktifSinavID and switch on SinavTurID to choose the path and parameter
 * set; exam types outside the listed cases return without running a report. The sinavlarBLL field
 * is shared by the handlers and is reloaded on each click that needs it.
 */
using System;
using System.Web.UI;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using Microsoft.Reporting.WebForms;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public partial class ReportWizard : PortalModuleControl
    {
        #region EVENTS
        /// <summary>
        /// Runs the district report for the active exam with two parameters: a fixed header from
        /// resources and the exam id.
        /// </summary>
        protected void bLinkButton_DersBazindaIlceAnalizi_Dersler_Click(object sender, EventArgs e)
        {
            // Get runs before SinavTurID is read, so the switch below sees the exam loaded for
            // this click.
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;

            switch (sinavlarBLL.SinavTurID)
            {
                // The listed case falls through to default, so every exam type, listed or not,
                // takes this one branch.
                case SinavTurleri.DenemeSinavi:
                default:
                    rp.ReportPath = "/BelteRio.OD.Reports/iLListeleri_DersAnalizleri_IlceRpt";
                    rptparams = new ReportParameter[2];
                    rptparams[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_DersBazindaIlceAnalizi_Matrix"));
                    // The parameter name comes from SinavlarBLL.DAL.FIELD_SINAVID rather than a
                    // literal, unlike most handlers here, which pass "SinavID".
                    rptparams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, base.currentUser.AktifSinavID);
                    break;
            }

            rp.RptParameters = rptparams;

            // Execute runs only after RptParameters is set on the line above; the manager gets
            // both the page and the finished parameter set.
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Same shape as the district handler above, but for the past-exams score report: a fixed
        /// header and the exam id, with every exam type taking the single default branch.
        /// </summary>
        protected void bLinkButton_IlcelerPuanAnalizi_GecmisSinavlar_Click(object sender, EventArgs e)
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;

            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                default:
                    rp.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_IlceBazindaOrtalama_Puan_GecmisSinavlar_Rpt_A4";
                    rptparams = new ReportParameter[2];
                    rptparams[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaOrtalamaPuan_GecmisSinavlar"));
                    rptparams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, base.currentUser.AktifSinavID);
                    break;
            }

            rp.RptParameters = rptparams;

            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();

        }

        /// <summary>
        /// Runs the district past-exams report for a single lesson. It does not call
        /// sinavlarBLL.Get; the exam type comes from currentUser.AktifSinavTuru instead.
        /// </summary>
        protected void bLinkButton_IlceGecmisSinavlarDers_Click(object sender, EventArgs e)
        {
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = new ReportParameter[3];
            rp.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_IlceBazindaOrtalama_Puan_GecmisSinavlarDers_Rpt_A4";
            // The format string gets one argument: the enum description of AktifSinavTuru, then
            // the selected lesson's text in parentheses. For a description "X" and lesson text "Y"
            // the argument is "X (Y)".
            string header = string.Format(ResourceManager.GetString("BasariListeleri_IlceGecmisSinavlar"), ResourceManager.GetEnumDescription(typeof(SinavTurleri), base.currentUser.AktifSinavTuru) + " (" + bDropDownList_IlceDersGecmisSinavBasarilari.SelectedItem.Text + ")");
            rptparams[0] = new ReportParameter("ReportHeader", header);
            rptparams[1] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            // The lesson is passed by its dropdown value, while the header shows its display text.
            rptparams[2] = new ReportParameter("SinavDersID", bDropDownList_IlceDersGecmisSinavBasarilari.SelectedValue);
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Runs the school ranking by score report, choosing the report and parameter count from
        /// the exam type.
        /// </summary>
        protected void bLinkButton_PuanBazinda_Okul_Click(object sender, EventArgs e)
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            // The header is built before the exam-type check, from the score-type dropdown's
            // display text, so both branches share it.
            string header = string.Format(ResourceManager.GetString("ReportWizard_OkulListeleri_PuanBazindaReportHeader"), bDropDownList_PuanTuru_Okul.SelectedItem.Text);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;
            // Four exam types share one report with four parameters; YGS uses a separate report
            // with five, adding SinavPuanTipID. Any other type, LYS included, reaches default and
            // runs no report.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                    rptparams = new ReportParameter[4];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulListeleri_OkulBazindaBasariSiralari_PuanBazinda_SBS_Rpt";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("ReportHeader", header);
                    rptparams[2] = new ReportParameter("Order", bDropDownList_SiralamaPuanBazinda_Okul.SelectedValue);
                    // The class selection goes in as SinifSelector.SelectedXML under the name
                    // "sinifxml"; other handlers pass the same value as "SinifXML" or "xml". Keep
                    // each name as written, since renaming it changes which report parameter
                    // receives the value.
                    rptparams[3] = new ReportParameter("sinifxml", SinifSelector.SelectedXML);
                    break;
                // Only this branch passes the selected score type's id; the other branch uses the
                // score-type text in the header alone.
                case SinavTurleri.YGS:
                    rptparams = new ReportParameter[5];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulListeleri_OkulBazindaBasariSiralari_PuanBazinda_YGS_Rpt";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_PuanTuru_Okul.SelectedValue);
                    rptparams[2] = new ReportParameter("ReportHeader", header);
                    rptparams[3] = new ReportParameter("Order", bDropDownList_SiralamaPuanBazinda_Okul.SelectedValue);
                    rptparams[4] = new ReportParameter("sinifxml", SinifSelector.SelectedXML);
                    break;
                default:
                    return;
            }
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Runs the school ranking by lesson report for any exam type, with no exam-type check and
        /// no class-selection check. It passes the lesson, sort order and district from their
        /// dropdowns.
        /// </summary>
        protected void bLinkButton_DersBazinda_Okul_Click(object sender, EventArgs e)
        {
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = new ReportParameter[5];
            rp.ReportPath = "/BelteRio.OD.Reports/OkulListeleri_OkulBazindaBasariSiralari_DersBazinda_SBS_Rpt";
            rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            rptparams[1] = new ReportParameter("SinavDersID", bDropDownList_SinavDersleri_Okul.SelectedValue);
            // The selected lesson's display text is upper-cased before it is put into the header
            // format string.
            rptparams[2] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("OkulBazindaBasariSiralari_DersBazinda_Liste_Header"), bDropDownList_SinavDersleri_Okul.SelectedItem.Text.ToUpper()));
            rptparams[3] = new ReportParameter("Order", bDropDownList_SiralamaDersBazinda_Okul.SelectedValue);
            rptparams[4] = new ReportParameter("IlceID", bDropDownList_OkulListeleri_DersBazinda_IlceAdi.SelectedValue);
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Runs the school past-exams score report. The header takes only the enum description of
        /// AktifSinavTuru, with no lesson text.
        /// </summary>
        protected void bLinkButton_OkulListeleri_GecmisSinavlar_Click(object sender, EventArgs e)
        {
            // When no class is selected, the handler returns here and no report runs.
            if (!checkSinifSelected())
            {
                return;
            }

            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = new ReportParameter[4];
            rp.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_OkulBazindaOrtalama_Puan_GecmisSinavlar_Rpt_A4";
            string header = string.Format(ResourceManager.GetString("BasariListeleri_OkulGecmisSinavlar"), ResourceManager.GetEnumDescription(typeof(SinavTurleri), base.currentUser.AktifSinavTuru));
            rptparams[0] = new ReportParameter("ReportHeader", header);
            rptparams[1] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            // The class selection is passed under the name "xml" for this report.
            rptparams[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
            rptparams[3] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru.SelectedValue);
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Same as the school past-exams handler above, but for one lesson: the header appends the
        /// lesson's display text in parentheses, and the lesson's value goes in as SinavDersID.
        /// </summary>
        protected void bLinkButton_GecmisSinavlarDers_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = new ReportParameter[4];
            rp.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_OkulBazindaOrtalama_Puan_GecmisSinavlarDers_Rpt_A4";
            string header = string.Format(ResourceManager.GetString("BasariListeleri_OkulGecmisSinavlar"), ResourceManager.GetEnumDescription(typeof(SinavTurleri), base.currentUser.AktifSinavTuru)+" ("+bDropDownList_GecmisSinavlarDers.SelectedItem.Text+")");
            rptparams[0] = new ReportParameter("ReportHeader", header);
            rptparams[1] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            rptparams[2] = new ReportParameter("SinavDersID", bDropDownList_GecmisSinavlarDers.SelectedValue);
            rptparams[3] = new ReportParameter("xml", SinifSelector.SelectedXML);
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Dispatches the report-card print to one of four printReport methods chosen by exam type;
        /// this handler builds no parameters itself.
        /// </summary>
        protected void bLinkButton_KarneTuru_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            // The category selector is set to all before any printReport method is called.
            KategoriSelectorMain.SelectAllKategori();
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            // Exam types are grouped into four families, each with its own print method. For
            // example, both STS and IOSTS go to printReportSTS.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                    printReportSBS();
                    break;
                case SinavTurleri.YGS:
                case SinavTurleri.LYS:
                    printReportOSS();
                    break;
                case SinavTurleri.STS:
                case SinavTurleri.IOSTS:
                    printReportSTS();
                    break;
                case SinavTurleri.YazilSinavi:
                case SinavTurleri.IOYazil:
                    printReportYAZILI();
                    break;
                // Types outside the listed families fall through here and nothing is printed.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the top-students list for the selected classes, limited to the count typed in the
        /// text box.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_EnBasariliOgrenciler_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            int rows = bTextBox_OkulIciListeler_OgrenciSayisi.Int32Value;
            // A count of zero or below means no limit: 0 or -5 becomes int.MaxValue (2147483647),
            // while 25 stays 25.
            rows = rows <= 0 ? int.MaxValue : rows;
            // The header is built from the adjusted count, so with no limit it shows 2147483647
            // along with the score type's display text.
            string header = string.Format(ResourceManager.GetString("OkulIciListeler_EnBasariliOgrenci_ListeBasligiReportHeader"), rows.ToString(), bDropDownList_OkulIciListeler_PuanTuru.SelectedItem.Text);
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;
            // Both branches build the same path and the same five parameters, so the exam type
            // only decides whether the report runs at all; unlisted types return.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                    rptparams = new ReportParameter[5];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_EnBasariliOgrenci_SBS_Rpt";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_PuanTuru.SelectedValue);
                    rptparams[2] = new ReportParameter("SinifXML", SinifSelector.SelectedXML);
                    rptparams[3] = new ReportParameter("ReportHeader", header);
                    rptparams[4] = new ReportParameter("OgrenciSayisi", rows.ToString());
                    break;
                case SinavTurleri.YGS:
                case SinavTurleri.LYS:
                case SinavTurleri.STS:
                case SinavTurleri.IOSTS:
                case SinavTurleri.YazilSinavi:
                case SinavTurleri.IOYazil:
                    rptparams = new ReportParameter[5];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_EnBasariliOgrenci_SBS_Rpt";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_PuanTuru.SelectedValue);
                    rptparams[2] = new ReportParameter("SinifXML", SinifSelector.SelectedXML);
                    rptparams[3] = new ReportParameter("ReportHeader", header);
                    rptparams[4] = new ReportParameter("OgrenciSayisi", rows.ToString());
                    break;
                default:
                    return;
            }
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Runs the top-students report variant that also shows the school name. It uses its own
        /// text box and score-type dropdown.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_PuanTuru_OkulDahil_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            int rows = bTextBox_OkulIciListeler_PuanTuru_OkulDahil.Int32Value;
            // Zero or a negative count again becomes int.MaxValue, and that value goes into both
            // the header and OgrenciSayisi.
            rows = rows <= 0 ? int.MaxValue : rows;
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                    rptparams = new ReportParameter[5];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_EnBasariliOgrenci_OkulAdiIceren_SBS_Rpt";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_PuanTuru_OkulDahil.SelectedValue);
                    rptparams[2] = new ReportParameter("SinifXML", SinifSelector.SelectedXML);
                    // This header uses a different resource key from the top-students handler
                    // above and takes only the count, not the score type's text.
                    rptparams[3] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("OkulIciListeler_EnBasariliOgrenci_ListeBasligi"), rows.ToString()));
                    rptparams[4] = new ReportParameter("OgrenciSayisi", rows.ToString());
                    break;
                case SinavTurleri.YGS:
                case SinavTurleri.LYS:
                case SinavTurleri.STS:
                case SinavTurleri.IOSTS:
                case SinavTurleri.YazilSinavi:
                case SinavTurleri.IOYazil:
                    rptparams = new ReportParameter[5];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_EnBasariliOgrenci_OkulAdiIceren_SBS_Rpt";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_PuanTuru_OkulDahil.SelectedValue);
                    rptparams[2] = new ReportParameter("SinifXML", SinifSelector.SelectedXML);
                    rptparams[3] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("OkulIciListeler_EnBasariliOgrenci_ListeBasligi"), rows.ToString()));
                    rptparams[4] = new ReportParameter("OgrenciSayisi", rows.ToString());
                    break;
                default:
                    return;
            }
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();

        }

        /// <summary>
        /// Runs the student list ordered by exam score for the selected classes and categories.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            // This must run before KategoriSelectorMain.SelectedXML is read into "kxml" below.
            KategoriSelectorMain.SelectAllKategori();
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;
            // Ten exam types share one branch with six parameters; any other type returns without
            // a report.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                case SinavTurleri.YGS:
                case SinavTurleri.LYS:
                case SinavTurleri.STS:
                case SinavTurleri.IOSTS:
                case SinavTurleri.YazilSinavi:
                case SinavTurleri.IOYazil:
                    rptparams = new ReportParameter[6];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_SinavBazinda_PuanSiraliListe_Ogrenci_SBS";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru.SelectedValue);
                    rptparams[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    rptparams[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                    // The score type goes in twice: its dropdown value as SinavPuanTipID and its
                    // display text as PuanTipKodu.
                    rptparams[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru.SelectedItem.Text);
                    rptparams[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinavSiraliListe"));
                    break;
                default:
                    return;
            }
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Runs the student list ordered at school level. It uses the same report path as the
        /// class-ordered list below, and the two differ in their dropdowns, the header key and the
        /// fixed Order value.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleri_OkulSiraliListe_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            KategoriSelectorMain.SelectAllKategori();
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                case SinavTurleri.YGS:
                case SinavTurleri.LYS:
                case SinavTurleri.STS:
                case SinavTurleri.IOSTS:
                case SinavTurleri.YazilSinavi:
                case SinavTurleri.IOYazil:
                    rptparams = new ReportParameter[8];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_PuanSiraliListe_Ogrenci_SBS";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe.SelectedValue);
                    rptparams[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    rptparams[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                    rptparams[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe.SelectedItem.Text);
                    // The header text comes from the same resource key as the exam-ordered list.
                    rptparams[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinavSiraliListe"));
                    // Order is fixed at "1" here, while the class-ordered handler passes "0" to
                    // the same report.
                    rptparams[6] = new ReportParameter("Order", 1.ToString());
                    // Order2 carries the sort type chosen in this section's dropdown.
                    rptparams[7] = new ReportParameter("Order2", bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe_SiralamaTuru.SelectedValue);
                    break;
                default:
                    return;
            }
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }

        /// <summary>
        /// Runs the class-ordered student list with the same report and eight-parameter layout as
        /// the school-ordered handler above.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
            {
                return;
            }

            KategoriSelectorMain.SelectAllKategori();
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            ReportParameters rp = new ReportParameters();
            ReportParameter[] rptparams = null;
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.DenemeSinavi:
                case SinavTurleri.SBS:
                case SinavTurleri.YBS:
                case SinavTurleri.DBS:
                case SinavTurleri.YGS:
                case SinavTurleri.LYS:
                case SinavTurleri.STS:
                case SinavTurleri.IOSTS:
                case SinavTurleri.YazilSinavi:
                case SinavTurleri.IOYazil:
                    rptparams = new ReportParameter[8];
                    rp.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_PuanSiraliListe_Ogrenci_SBS";
                    rptparams[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
                    rptparams[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe.SelectedValue);
                    rptparams[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    rptparams[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                    rptparams[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe.SelectedItem.Text);
                    // This handler uses its own resource key for the header, unlike the
                    // school-ordered list.
                    rptparams[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe"));
                    // Order is fixed at "0", which is what sets this request apart from the
                    // school-ordered one that sends "1".
                    rptparams[6] = new ReportParameter("Order", 0.ToString());
                    rptparams[7] = new ReportParameter("Order2", bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_Siralama.SelectedValue);
                    break;
                default:
                    return;
            }
            rp.RptParameters = rptparams;
            ReportManager rm = new ReportManager(this.Page, rp);
            rm.Execute();
        }
        #endregion
    }
}
