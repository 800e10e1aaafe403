/*
 * Turns clicks on the wizard's report links into report runs: each handler picks a report server
 * path and a positional ReportParameter array, stores both in a ReportParameters object and passes
 * it with the current Page to ReportManager.Execute. Most handlers first load the shared
 * sinavlarBLL for the user's active exam (currentUser.AktifSinavID) and branch on its SinavTurID,
 * so the exam type decides whether a report runs and which path and parameter count it gets. The
 * student-list handlers also stop early when checkSinifSelected returns false, and they call
 * KategoriSelectorMain.SelectAllKategori before reading its SelectedXML. The SinifSelector
 * selection always travels as the "xml" parameter, and dropdown values supply the score type and
 * sort order.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using BelteRio.OD.Business;
using BelteRio.OD.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;
using Microsoft.Reporting.WebForms;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public partial class ReportWizard : PortalModuleControl
    {
        #region Declartions

        #endregion Declartions

        #region Sınıf Raporu Button Events

        /// <summary>
        /// Builds the score-only student list for the selected classes. It stops before any other
        /// work when checkSinifSelected returns false. It then needs the active exam's type to
        /// decide whether the report may run at all, and sends eight parameters in a fixed order.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            // Runs before KategoriSelectorMain.SelectedXML is read for kxml, so that value is
            // taken after every category has been selected.
            KategoriSelectorMain.SelectAllKategori();

            // Loads the active exam into the shared sinavlarBLL; SinavTurID below is read from
            // this load, so the call must come before the switch.
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            bool canPass = false;

            // Only the ten listed exam types set canPass. For example, a SinavTurID outside this
            // list leaves canPass false, and the handler returns at the next check with no report
            // and no message.
            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.TYT: canPass = true; break;
                case (int)SinavTurleri.LGS: canPass = true; break;
                case (int)SinavTurleri.TYSýnavý: canPass = true; break;
                case (int)SinavTurleri.AGS: canPass = true; break;
                case (int)SinavTurleri.YGS: canPass = true; break;
                case (int)SinavTurleri.TYTANASINAV: canPass = true; break;
                case (int)SinavTurleri.SBSTAMAMLAYICI: canPass = true; break;
                case (int)SinavTurleri.SBSANASINAV: canPass = true; break;
                case (int)SinavTurleri.GenelDegerlendirme: canPass = true; break;
                case (int)SinavTurleri.GenelDegerlHazirlik: canPass = true; break;
            }

            if (!canPass) //Bu raporu generate etmesine izin verilmeyenler icin
                return;

            // The length 8 matches the eight slots filled below; adding or removing a parameter
            // means changing this size as well.
            rpm = new ReportParameter[8];
            rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_SinifBazinda_SadecePuanlar_Ogrenci_SBS";
            rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            // The value and the text of the same selected dropdown item are sent, as
            // SinavPuanTipID here and PuanTipKodu further down.
            rpm[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan.SelectedValue);
            rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);

            rpm[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
            rpm[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan.SelectedItem.Text);
            rpm[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan"));
            // Order is fixed to "0" and Order2 carries the user's sort choice, the reverse of the
            // subject handlers below, which put their sort dropdown into Order.
            rpm[6] = new ReportParameter("Order", 0.ToString());
            rpm[7] = new ReportParameter("Order2", bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan_Siralama.SelectedValue);


            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }
        #endregion Sınıf Raporu

        #region Ders Raporu Button Events

        #region Okula Gore Siralama

        /// <summary>
        /// Builds the subject-based student list ordered across the school. Only the eight listed
        /// exam types produce a report; GenelDegerlendirme, GenelDegerlHazirlik and any other
        /// unlisted type match no case, and nothing runs. A score-type value of "-1" selects an
        /// all-scores report with four parameters, while any other value selects a single score
        /// type and the full eight-parameter set.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            KategoriSelectorMain.SelectAllKategori();

            // Loaded before the switch because SinavTurID decides both whether a report runs and,
            // for YGS, which path it uses.
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.TYT:
                case (int)SinavTurleri.LGS:
                case (int)SinavTurleri.TYSýnavý:
                case (int)SinavTurleri.AGS:
                case (int)SinavTurleri.YGS:
                case (int)SinavTurleri.TYTANASINAV:
                case (int)SinavTurleri.SBSTAMAMLAYICI:
                case (int)SinavTurleri.SBSANASINAV:

                    // Example: with "-1" chosen, the request goes to the _STS_TumPuanlar path
                    // carrying only SinavID, xml, kxml and ReportHeader, so no score type, sort
                    // order or Order2 is passed.
                    if (bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.SelectedValue == "-1")
                    {
                        rpm = new ReportParameter[4];
                        rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_STS_TumPuanlar";
                        rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                        rpm[1] = new ReportParameter("xml", SinifSelector.SelectedXML);
                        rpm[2] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                        rpm[3] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe"));
                    }
                    else
                    {
                        // The SBS path is the default for all eight types, and YGS alone
                        // overwrites it just below, so both report definitions receive the same
                        // eight parameters.
                        rpm = new ReportParameter[8];
                        rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_SBS";
                        if (sinavlarBLL.SinavTurID == SinavTurleri.YGS)
                        {
                            rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_YGS";
                        }
                        rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                        rpm[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.SelectedValue);
                        rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                        rpm[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                        rpm[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.SelectedItem.Text);
                        rpm[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe"));
                        // Here the sort dropdown feeds Order and Order2 is fixed at "1". The
                        // class-ordered handler sends the same SBS or YGS path with Order2 "0", so
                        // apart from the dropdowns each reads, Order2 is the only value that
                        // differs between the two requests.
                        rpm[6] = new ReportParameter("Order", bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe_Siralama.SelectedValue);
                        rpm[7] = new ReportParameter("Order2", 1.ToString());
                    }

                    rpms.RptParameters = rpm;

                    ReportManager rm = new ReportManager(this.Page, rpms);
                    rm.Execute();
                    break;
            }
        }

        #endregion

        #region Sinifa gore siralama

        /// <summary>
        /// Builds the subject-based student list ordered within classes for the same eight exam
        /// types as the school-ordered handler, with no "-1" all-scores branch. It targets the same
        /// SBS and YGS report paths, so a parameter change in one handler has to be matched in the
        /// other.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            KategoriSelectorMain.SelectAllKategori();

            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.TYT:
                case (int)SinavTurleri.LGS:
                case (int)SinavTurleri.TYSýnavý:
                case (int)SinavTurleri.AGS:
                case (int)SinavTurleri.YGS:
                case (int)SinavTurleri.TYTANASINAV:
                case (int)SinavTurleri.SBSTAMAMLAYICI:
                case (int)SinavTurleri.SBSANASINAV:
                    rpm = new ReportParameter[8];
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_SBS";
                    if (sinavlarBLL.SinavTurID == SinavTurleri.YGS)
                    {
                        rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_YGS";
                    }
                    rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    rpm[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe.SelectedValue);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    rpm[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                    rpm[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe.SelectedItem.Text);
                    rpm[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe"));
                    rpm[6] = new ReportParameter("Order", bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe_Siralama.SelectedValue);
                    rpm[7] = new ReportParameter("Order2", 0.ToString());

                    rpms.RptParameters = rpm;

                    ReportManager rm = new ReportManager(this.Page, rpms);
                    rm.Execute();
                    break;
            }

        }

        #endregion Sinifa gore siralama

        #region Sınıfa gore siralama Yeni
        /// <summary>
        /// Same shape as the class-ordered handler but aimed at the SiraYok report paths, again
        /// with YGS overriding the SBS path. Its own score-type and sort dropdowns supply
        /// SinavPuanTipID, PuanTipKodu and Order, and Order2 is fixed at "0".
        /// </summary>
        protected void bLinkButton_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            KategoriSelectorMain.SelectAllKategori();

            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.TYT:
                case (int)SinavTurleri.LGS:
                case (int)SinavTurleri.TYSýnavý:
                case (int)SinavTurleri.AGS:
                case (int)SinavTurleri.YGS:
                case (int)SinavTurleri.TYTANASINAV:
                case (int)SinavTurleri.SBSTAMAMLAYICI:
                case (int)SinavTurleri.SBSANASINAV:
                    rpm = new ReportParameter[8];
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_SiraYok_SBS";
                    if (sinavlarBLL.SinavTurID == SinavTurleri.YGS)
                    {
                        rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda_DersOgrenciRpt_SiraYok_YGS";
                    }
                    rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    rpm[1] = new ReportParameter("SinavPuanTipID", bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok.SelectedValue);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    rpm[3] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
                    rpm[4] = new ReportParameter("PuanTipKodu", bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok.SelectedItem.Text);
                    rpm[5] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok"));
                    rpm[6] = new ReportParameter("Order", bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok_Siralama.SelectedValue);
                    rpm[7] = new ReportParameter("Order2", 0.ToString());

                    rpms.RptParameters = rpm;

                    ReportManager rm = new ReportManager(this.Page, rpms);
                    rm.Execute();
                    break;
            }
        }
        #endregion Sinifa gore siralama Yeni

        #region Bireysel Geri Besleme Raporu
        /// <summary>
        /// Requests the BireyselGeriBeslemeRaporu report for the selected classes and categories.
        /// Unlike the list handlers it has no exam-type switch, so it runs for any exam type once
        /// checkSinifSelected passes. It sends five parameters, with Order taken from its own
        /// dropdown.
        /// </summary>
        protected void bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            KategoriSelectorMain.SelectAllKategori();

            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            // The array is sized up front because neither the path nor the parameter count depends
            // on the exam type here.
            ReportParameter[] rpm = new ReportParameter[5];

            rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda__BireyselGeriBeslemeRaporu";
            rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            rpm[1] = new ReportParameter("xml", SinifSelector.SelectedXML);
            rpm[2] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
            rpm[3] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu"));
            rpm[4] = new ReportParameter("Order", bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu.SelectedValue);

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }

        /// <summary>
        /// The _Kazanim variant of the feedback report uses the identical five-parameter layout,
        /// with its path, header resource key and Order dropdown all switched to the _Kazanim
        /// names.
        /// </summary>
        protected void bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            KategoriSelectorMain.SelectAllKategori();

            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = new ReportParameter[5];

            rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda__BireyselGeriBeslemeRaporu_Kazanim";
            rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            rpm[1] = new ReportParameter("xml", SinifSelector.SelectedXML);
            rpm[2] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
            rpm[3] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim"));
            rpm[4] = new ReportParameter("Order", bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim.SelectedValue);

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }


        /// <summary>
        /// The _Konu variant of the feedback report has no sort dropdown of its own, so Order is
        /// always the literal "0" while the other four parameters match the sibling handlers.
        /// </summary>
        protected void bLinkButton_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected())
                return;

            KategoriSelectorMain.SelectAllKategori();

            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = new ReportParameter[5];

            rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OkulBazinda__BireyselGeriBeslemeRaporu_Konu";
            rpm[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            rpm[1] = new ReportParameter("xml", SinifSelector.SelectedXML);
            rpm[2] = new ReportParameter("kxml", KategoriSelectorMain.SelectedXML);
            rpm[3] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu"));
            rpm[4] = new ReportParameter("Order", "0");

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }

        #endregion Bireysel Geri Besleme Raporu

        #endregion Ogrenci Listeleri

        #region Konu Analizleri
        /// <summary>
        /// Requests the school-wide subject analysis. It neither calls checkSinifSelected nor
        /// selects all categories, and sends no kxml, so the SinifSelector XML goes out exactly as
        /// the user left it. Path and parameters are assigned only in the default branch.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_KonuAnalizleri_OkulBazindaKonular_Click(object sender, EventArgs e)
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.GenelDegerlendirme: break;
                case (int)SinavTurleri.GenelDegerlHazirlik: break;
                default:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulRpt";
                    rpm = new ReportParameter[4];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular"));

                    // Parameter names here come from SinavlarBLL.DAL field-name constants rather
                    // than string literals, so renaming those constants also renames the report
                    // parameters.
                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);

                    // DogruSilenYanlisSayisi is read from the exam loaded at the top of the
                    // handler and sent in its string form, so the Get call must stay ahead of this
                    // line.
                    rpm[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinavlarBLL.DogruSilenYanlisSayisi.ToString());
                    break;
            }

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }

        /// <summary>
        /// Requests the class-by-subject analysis. GenelDegerlendirme and GenelDegerlHazirlik get
        /// the _yazili report with three parameters and no DogruSilenYanlisSayisi value; every
        /// other exam type gets the standard report with that value as a fourth parameter.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular_Click(object sender, EventArgs e)
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.GenelDegerlendirme:
                case (int)SinavTurleri.GenelDegerlHazirlik:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulSinifRpt_yazili";
                    // Example: for a GenelDegerlHazirlik exam the request carries ReportHeader,
                    // the SinavID field and xml only, three entries in total.
                    rpm = new ReportParameter[3];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular"));
                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    break;
                default:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulSinifRpt";
                    rpm = new ReportParameter[4];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular"));

                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);

                    rpm[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinavlarBLL.DogruSilenYanlisSayisi.ToString());
                    break;
            }

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }


        /// <summary>
        /// Uses the same exam-type split as the class-by-subject handler, aimed at the
        /// OkulKonuSinifRpt paths: the two Genel types get the three-parameter _Yazili report, and
        /// all other types get the four-parameter one.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar_Click(object sender, EventArgs e)
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.GenelDegerlendirme:
                case (int)SinavTurleri.GenelDegerlHazirlik:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulKonuSinifRpt_Yazili";
                    rpm = new ReportParameter[3];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar"));
                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    break;
                default:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulKonuSinifRpt";
                    rpm = new ReportParameter[4];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar"));

                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);

                    rpm[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinavlarBLL.DogruSilenYanlisSayisi.ToString());
                    break;
            }

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }


        /// <summary>
        /// Student-by-subject analysis with the same exam-type split and parameter layout as the
        /// two handlers above, using the OkulOgrenciKonuRpt paths and its own header resource key.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular_Click(object sender, EventArgs e)
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);

            ReportParameters rpms = new ReportParameters();
            ReportParameter[] rpm = null;

            switch ((int)sinavlarBLL.SinavTurID)
            {
                case (int)SinavTurleri.GenelDegerlendirme:
                case (int)SinavTurleri.GenelDegerlHazirlik:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulOgrenciKonuRpt_Yazili";
                    rpm = new ReportParameter[3];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular"));
                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    break;
                default:
                    rpms.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_OkulOgrenciKonuRpt";
                    // The fourth slot exists only on this branch, because only the standard report
                    // is sent DogruSilenYanlisSayisi.
                    rpm = new ReportParameter[4];
                    rpm[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular"));

                    rpm[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    rpm[2] = new ReportParameter("xml", SinifSelector.SelectedXML);

                    rpm[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinavlarBLL.DogruSilenYanlisSayisi.ToString());
                    break;
            }

            rpms.RptParameters = rpm;

            ReportManager rm = new ReportManager(this.Page, rpms);
            rm.Execute();
        }

        #endregion Konu Analizleri

    }
}
