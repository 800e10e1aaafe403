/*
 * Shows one option panel of the report wizard and fills the drop-down lists inside it with data
 * for the user's active exam. The panel's control ID is built as "div" plus the given number, and
 * the same number selects the switch case that binds that panel's lists. Score-type lists bind to
 * SinavPuanTipleriBLL.Find and lesson lists to SinavDersleriBLL.Find_BySinavID, both keyed by
 * currentUser.AktifSinavID. Ordering lists get an enum type through DataSourceEnum, and district
 * lists are filled by FillIlceDropDownList. Many cases also show radpaneSelectors, and any
 * exception ends the method silently through the empty catch.
 */
#region Using Directives

using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BelteRio.OD.Business;
using BelteRio.GNL.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Business;
using BelteRio.OD.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.KA.Business;
using BelteRio.KA.Data;
using BelteRio.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;

#endregion

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    /// <summary>
    /// Summary description for ReportWizard.
    /// </summary>
    public partial class ReportWizard : PortalModuleControl
    {

        #region Private Methods

        /// <summary>
        /// Takes the panel number as a string because it is used twice: once concatenated into the
        /// control ID and once parsed as the switch key. For example, "100" makes div100 visible,
        /// then binds the ordering list from SiralamaTipleri_PuanBazinda and the score-type list
        /// for the active exam. Numbers with no matching case, such as "2", only make their div
        /// visible and bind nothing.
        /// </summary>
        private void showActiveDiv(string DivNumber)
        {
            // Everything runs inside one try whose catch is empty. If FindControl finds no "div" +
            // DivNumber control, the cast yields null and setting Visible throws, so no list is
            // bound. If DivNumber is not numeric, the div is already shown before Convert.ToInt32
            // throws.
            try
            {
                // divBlank is hidden first, so it stays hidden even when a later step throws.
                divBlank.Visible = false;
                ((HtmlGenericControl)this.FindControl("div" + DivNumber)).Visible = true;

                // The parsed number picks the panel's binding. Cases 0 to 5 and 100 to 110 do not
                // touch radpaneSelectors, while cases 201 and above mostly set it visible.
                switch (Convert.ToInt32(DivNumber))
                {
                    // Case 0 pairs an ordering list driven by an enum type with a score-type list
                    // for the active exam.
                    case 0:
                        bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda.DataSourceEnum = typeof(SiralamaTipleri_OkulTuruPuanBazında);
                        // Text and value fields are set before DataBind, because binding reads
                        // them. Each item shows the score-type code and carries the score-type ID
                        // as its value.
                        bDropDownList_OkulTurleri_PuanDerslerBazinda.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulTurleri_PuanDerslerBazinda.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        // Each case creates a new SinavPuanTipleriBLL and runs Find again. Score
                        // types are not cached between calls or between panels.
                        bDropDownList_OkulTurleri_PuanDerslerBazinda.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulTurleri_PuanDerslerBazinda.DataBind();
                        break;


                    // Case 1 binds the score types and may add an "all scores" entry at the top,
                    // depending on the exam type.
                    case 1:
                        bDropDownList_EnBasariliOgrenci_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_EnBasariliOgrenci_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_EnBasariliOgrenci_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_EnBasariliOgrenci_PuanTuru.DataBind();

                        // Get loads the active exam into the shared sinavlarBLL instance, so
                        // SinavTurID reflects that exam when the check below reads it. Without
                        // this call, the check would see whatever exam was loaded last.
                        sinavlarBLL.Get(currentUser.AktifSinavID);
                        // The "all scores" item, with value "-1", is inserted only for Lgs and
                        // Lgs_IOkul exams, and only when the list already has items. For example,
                        // three score types on an Lgs exam give four items, the first with value
                        // "-1". An empty list stays empty, so "-1" is never the only option.
                        if (((int)sinavlarBLL.SinavTurID == (int)SinavTurEnum.Lgs || (int)sinavlarBLL.SinavTurID == (int)SinavTurEnum.Lgs_IOkul) && bDropDownList_EnBasariliOgrenci_PuanTuru.Items.Count > 0)
                            bDropDownList_EnBasariliOgrenci_PuanTuru.Items.Insert(0, new ListItem(ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_TumPuanlar"), "-1"));
                        break;


                    // Case 4 binds only a score-type list for the active exam.
                    case 4:
                        bDropDownList_TumListeler_EnBasariliSiniflar.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_TumListeler_EnBasariliSiniflar.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_TumListeler_EnBasariliSiniflar.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_TumListeler_EnBasariliSiniflar.DataBind();
                        break;


                    // Case 5 only assigns the enum type for the participation-rate ordering list.
                    // It loads no data from the database.
                    case 5:
                        bDropDownList_KatilimOraniOrder.DataSourceEnum = typeof(SiralamaTipleri_SinavKatilimOranlari);
                        break;


                    // Case 100 binds a score-based ordering enum together with the exam's score
                    // types.
                    case 100:
                        bDropDownList_SiralamaPuanBazinda.DataSourceEnum = typeof(SiralamaTipleri_PuanBazinda);
                        bDropDownList_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_PuanTuru.DataBind();
                        break;


                    // Case 101 binds lessons instead of score types. The text field name comes
                    // from DersBLL.DAL and the value field name from SinavDersleriBLL.DAL. The
                    // data set returned by Find_BySinavID must therefore contain both the
                    // lesson-name and the exam-lesson-ID columns.
                    case 101:
                        bDropDownList_SiralamaDersBazinda.DataSourceEnum = typeof(SiralamaTipleri_DersBazinda);
                        bDropDownList_SinavDersleri.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                        bDropDownList_SinavDersleri.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                        bDropDownList_SinavDersleri.DataSource = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                        bDropDownList_SinavDersleri.DataBind();
                        break;

                    // Case 102 repeats the score-based setup of case 100 on a separate pair of
                    // lists, using the same enum and score-type source.
                    case 102:
                        bDropDownList_SiralamaPuanBazinda_Dersler.DataSourceEnum = typeof(SiralamaTipleri_PuanBazinda);
                        bDropDownList_PuanTuru_Dersler.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_PuanTuru_Dersler.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_PuanTuru_Dersler.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_PuanTuru_Dersler.DataBind();
                        break;


                    // Case 103 fills a district list through the shared helper, then binds the
                    // score types for the active exam.
                    case 103:
                        this.FillIlceDropDownList(bDropDownList_IlceListeleri_IlceAdi);
                        bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru.DataBind();
                        break;


                    // Case 104 pairs a district list with the same participation-rate ordering
                    // enum that case 5 uses.
                    case 104:
                        this.FillIlceDropDownList(bDropDownList_IlceBazinda_SinavaKatilimOranlari_Ilce);
                        bDropDownList_KatilimOraniIlceOrder.DataSourceEnum = typeof(SiralamaTipleri_SinavKatilimOranlari);
                        break;


                    // Case 105 binds a district list and the exam's lessons.
                    case 105:
                        this.FillIlceDropDownList(bDropDownList_IlceBazindaKonuAnalizi);
                        bDropDownList_KonuAnaliziIlce_Ders.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                        bDropDownList_KonuAnaliziIlce_Ders.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                        bDropDownList_KonuAnaliziIlce_Ders.DataSource = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                        bDropDownList_KonuAnaliziIlce_Ders.DataBind();
                        // The empty item is inserted after DataBind, because binding replaces the
                        // list's items by default and would remove it. Placing it at index 0 makes
                        // the blank entry come first.
                        bDropDownList_KonuAnaliziIlce_Ders.Items.Insert(0, new ListItem("", ""));
                        break;

                    // Case 106 binds only the exam's lessons, with no blank entry added.
                    case 106:
                        bDropDownList_KonuBazindaIlceAnalizi_Dersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                        bDropDownList_KonuBazindaIlceAnalizi_Dersler.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                        bDropDownList_KonuBazindaIlceAnalizi_Dersler.DataSource = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                        bDropDownList_KonuBazindaIlceAnalizi_Dersler.DataBind();
                        break;

                    // Case 110 binds lessons through a filtered view rather than the raw table.
                    case 110:
                        bDropDownList_IlceDersGecmisSinavBasarilari.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                        bDropDownList_IlceDersGecmisSinavBasarilari.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                        DataSet ds_DersGecmisDataSource = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                        // The row filter drops rows whose SinavDersID is null. Binding to
                        // DefaultView, not to Tables[0], is what applies the filter. Rows without
                        // an exam-lesson ID would otherwise produce items with an empty value.
                        ds_DersGecmisDataSource.Tables[0].DefaultView.RowFilter = "SinavDersID is not null";
                        bDropDownList_IlceDersGecmisSinavBasarilari.DataSource = ds_DersGecmisDataSource.Tables[0].DefaultView;
                        bDropDownList_IlceDersGecmisSinavBasarilari.DataBind();
                        break;

                    // Case 201 is the first case that shows radpaneSelectors. It also binds a
                    // school-level ordering enum and the score types.
                    case 201:
                        radpaneSelectors.Visible = true;
                        bDropDownList_SiralamaPuanBazinda_Okul.DataSourceEnum = typeof(SiralamaTipleri_PuanBazinda_Okul);
                        bDropDownList_PuanTuru_Okul.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_PuanTuru_Okul.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_PuanTuru_Okul.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_PuanTuru_Okul.DataBind();

                        break;


                    // Case 202 binds a district list, a school-level lesson ordering enum, and the
                    // exam's lessons.
                    case 202:
                        this.FillIlceDropDownList(bDropDownList_OkulListeleri_DersBazinda_IlceAdi);
                        // After the helper fills the district list, an empty entry with value "-1"
                        // is placed first. "-1" is thus the value whenever no district is chosen.
                        bDropDownList_OkulListeleri_DersBazinda_IlceAdi.Items.Insert(0, new ListItem("", "-1"));
                        bDropDownList_SiralamaDersBazinda_Okul.DataSourceEnum = typeof(SiralamaTipleri_DersBazinda_Okul);
                        bDropDownList_SinavDersleri_Okul.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                        bDropDownList_SinavDersleri_Okul.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                        bDropDownList_SinavDersleri_Okul.DataSource = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                        bDropDownList_SinavDersleri_Okul.DataBind();

                        break;


                    // Case 203 shows the selectors and binds the score types for the active exam.
                    case 203:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulListeleri_GecmisSinavlar_PuanTuru.DataBind();
                        break;


                    // Case 204 uses the same null-ID row filter as case 110, on its own data set,
                    // before binding the lessons.
                    case 204:
                        radpaneSelectors.Visible = true;
                        bDropDownList_GecmisSinavlarDers.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                        bDropDownList_GecmisSinavlarDers.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                        DataSet ds_OkulGecmisDataSource = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                        ds_OkulGecmisDataSource.Tables[0].DefaultView.RowFilter = "SinavDersID is not null";
                        bDropDownList_GecmisSinavlarDers.DataSource = ds_OkulGecmisDataSource.Tables[0].DefaultView;
                        bDropDownList_GecmisSinavlarDers.DataBind();
                        break;

                    // Case 400 shows the selectors and delegates list filling to
                    // loadSinavTurleriToDropDownList.
                    case 400:
                        radpaneSelectors.Visible = true;

                        this.loadSinavTurleriToDropDownList();
                        break;

                    // Cases 301 through 306 each show the selectors and bind a score-type list.
                    // Cases 303 to 305 also set an ordering list from
                    // SiralamaTipleri_OkulIciSiralama.
                    case 301:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_PuanTuru.DataBind();
                        break;


                    case 306:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_PuanTuru_OkulDahil.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_PuanTuru_OkulDahil.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_PuanTuru_OkulDahil.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_PuanTuru_OkulDahil.DataBind();
                        break;

                    // Case 302 binds only the score types, with no ordering enum.
                    case 302:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinavSiraliListe_PuanTuru.DataBind();
                        break;

                    // Case 303 binds the in-school ordering enum and the score types.
                    case 303:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe_SiralamaTuru.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralama);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_OkulSiraliListe.DataBind();
                        break;

                    // Case 304 uses the same ordering enum as case 303 on a different pair of
                    // lists.
                    case 304:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_Siralama.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralama);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe.DataBind();
                        break;

                    // Case 305 mirrors case 304 on its own pair of lists.
                    case 305:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan_Siralama.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralama);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan.DataBind();
                        break;

                    // Case 351 binds the score types and, like case 1, adds the "-1" all-scores
                    // item for Lgs and Lgs_IOkul exams.
                    case 351:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe_Siralama.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralama);
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.DataBind();
                        // The exam is loaded again here, so SinavTurID reflects the active exam.
                        // Only one case runs per call, so the Get in case 1 does not serve this
                        // check.
                        sinavlarBLL.Get(currentUser.AktifSinavID);
                        if (((int)sinavlarBLL.SinavTurID == (int)SinavTurEnum.Lgs || (int)sinavlarBLL.SinavTurID == (int)SinavTurEnum.Lgs_IOkul) && bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.Items.Count > 0)
                            bDropDownList_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe.Items.Insert(0, new ListItem(ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_TumPuanlar"), "-1"));
                        break;

                    // Case 352 uses SiralamaTipleri_OkulIciSiralamaSinif, while its neighbouring
                    // cases 351 and 353 use SiralamaTipleri_OkulIciSiralama.
                    case 352:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe_Siralama.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralamaSinif);
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe.DataBind();
                        break;

                    // Case 353 uses the in-school ordering enum and binds the score types.
                    case 353:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok_Siralama.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralama);
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok.DataBind();
                        break;

                    // Cases 354 and 355 set only an ordering enum,
                    // SiralamaTipleri_OkulIciSiralamaSinifDers, and load no database data.
                    case 354:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralamaSinifDers);
                        break;

                    case 355:
                        radpaneSelectors.Visible = true;
                        bDropDownList_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim.DataSourceEnum = typeof(SiralamaTipleri_OkulIciSiralamaSinifDers);
                        break;

                    // Cases 356 through 721 only show the selectors. Their div was already made
                    // visible before the switch, so these panels need no list binding here.
                    case 356:
                        radpaneSelectors.Visible = true;
                        break;


                    case 451:
                        radpaneSelectors.Visible = true;
                        break;

                    case 452:
                        radpaneSelectors.Visible = true;
                        break;

                    case 453:
                        radpaneSelectors.Visible = true;
                        break;

                    case 454:
                        radpaneSelectors.Visible = true;
                        break;

                    case 551:
                        radpaneSelectors.Visible = true;
                        break;

                    case 501:
                        radpaneSelectors.Visible = true;
                        break;

                    case 502:
                        radpaneSelectors.Visible = true;
                        break;

                    case 600:
                        radpaneSelectors.Visible = true;
                        break;

                    // Cases 701, 702 and 703 share one body by falling through to the same
                    // statements.
                    case 701:
                    case 702:
                    case 703:
                        radpaneSelectors.Visible = true;
                        break;

                    case 721:
                        radpaneSelectors.Visible = true;
                        break;

                    // Case 722 shows the selectors and binds the score types for the
                    // frequency-list panel.
                    case 722:
                        radpaneSelectors.Visible = true;
                        bDropDownList_SinifPuanFrekansListesi_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_SinifPuanFrekansListesi_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_SinifPuanFrekansListesi_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_SinifPuanFrekansListesi_PuanTuru.DataBind();
                        break;

                    // Case 723 repeats the setup of case 722 on its own list. It is the last case;
                    // any number not listed leaves only the div visible.
                    case 723:
                        radpaneSelectors.Visible = true;
                        bDropDownList_SinifDers_PuanFrekansListesi.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                        bDropDownList_SinifDers_PuanFrekansListesi.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                        bDropDownList_SinifDers_PuanFrekansListesi.DataSource = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);
                        bDropDownList_SinifDers_PuanFrekansListesi.DataBind();
                        break;
                }
            }
            catch { }
        }
        #endregion

    }
}
