/*
 * Part of the report wizard control, this code turns the user's choices into report requests and
 * builds the wizard's navigation. loadSinavTurleriToDropDownList loads the active exam through
 * SinavlarBLL and limits BDropDownList_KarneTuru to one category of OgrenciKarneTurleri. The
 * selected value of that dropdown drives both findReportFileName, which picks a server report
 * path, and the four printReport methods, which pair that path with parameters built from
 * SinifSelector and currentUser and hand them to ReportManager.Execute. So the dropdown must be
 * loaded and a type selected before any print method runs. LoadReportWizardTreeview fills bTRW
 * with report nodes, and hideAllDivs resets a panel named after each leaf value.
 */
#region Using Directives

using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using System.Data.SqlClient;
using BelteRio.SNV.Business.Entities;
using System.Data.Common;
using BelteRio.GNL.Business;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.OD.Data;
using BelteRio.OD.Enumeration;




#endregion

namespace BelteRio.WellaRix.DesktopModules.Reports.OD 
{
    public partial class ReportWizard : BelteRio.GNL.Business.PortalModuleControl
    {
        #region Local Methods

        /// <summary>
        /// Casts the dropdown's integer value to OgrenciKarneTurleri and maps it to one report path
        /// under the same report folder. Each path is chosen by a single case, and the method reads
        /// no other state.
        /// </summary>
        string findReportFileName()
        {
            // Stays empty when the selected value matches no case below, and the empty string is
            // then passed on as ReportPath unchanged.
            string _return = "";

            // The value is read at call time, so a print method called after the user changes the
            // card type gets the new report.
            switch (((OgrenciKarneTurleri)BDropDownList_KarneTuru.SelectedValueInt32))
            {
                // YAZILI and YAZILI_KONU_ANALIZSIZ are the two types offered when the active exam
                // is YAZILI_SINAV or DENEME_SINAV; the second maps to the Kazanim variant of the
                // same report.
                case OgrenciKarneTurleri.YAZILI:
                    _return = "/BelteRio.OD.Reports/YAZILI_SinavSonucBelgesiRpt";
                    break;
                case OgrenciKarneTurleri.YAZILI_KONU_ANALIZSIZ:
                    _return = "/BelteRio.OD.Reports/YAZILI_SinavSonucBelgesi_KazanimRpt";
                    break;
                // The STS types split into the A4 report, its Kazanim variant, a one-column
                // Kazanim variant (STS_KONU_TEK_KOLON, further down) and STS_SIFIRLARLA, which
                // maps to the path without the _A4 suffix.
                case OgrenciKarneTurleri.STS:
                    _return = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiRpt_A4";
                    break;
                case OgrenciKarneTurleri.STS_KONU_ANALIZSIZ:
                    _return = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiKazanimRpt_A4";
                    break;
                case OgrenciKarneTurleri.STS_SIFIRLARLA:
                    _return = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiRpt";
                    break;
                // SBS and SBS_KONU_ANALIZSIZ differ only by the Kazanim report name, while the
                // weekly, monthly and monthly-score SBS types map to A5 reports.
                case OgrenciKarneTurleri.SBS:
                    _return = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiRpt";
                    break;
                case OgrenciKarneTurleri.SBS_KONU_ANALIZSIZ:
                    _return = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiKazanimRpt";
                    break;
                case OgrenciKarneTurleri.SBS_HAFTALIK:
                    _return = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiRpt_A5";
                    break;
                case OgrenciKarneTurleri.SBS_AYLIK:
                    _return = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiTumSinavlarRpt_A5";
                    break;
                // YGS_AYLIK maps to the all-exams A5 report, unlike YGS_HAFTALIK below, whose path
                // has no YGS_ prefix in the file name.
                case OgrenciKarneTurleri.YGS_AYLIK:
                    _return = "/BelteRio.OD.Reports/YGS_SinavSonucBelgesiTumSinavlarRpt_A5";
                    break;
                case OgrenciKarneTurleri.YGS_HAFTALIK:
                    _return = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_YGS";
                    break;
                case OgrenciKarneTurleri.YGS_HAFTALIK_KONU_ANALIZSIZ:
                    _return = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_YGS_KonuAnalizsiz";
                    break;
                // Both LYS types share one report path; printReportOSS tells them apart by sending
                // isKonuAnalizi as "1" for LYS_SAYISAL and "0" for LYS_ESIT_AGIRLIK.
                case OgrenciKarneTurleri.LYS_SAYISAL:
                case OgrenciKarneTurleri.LYS_ESIT_AGIRLIK:
                    _return = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_LYS";
                    break;
                // This type is also sent isKonuAnalizi "1" by printReportOSS, even though it maps
                // to the separate Kazanim report.
                case OgrenciKarneTurleri.LYS_SAYISAL_KONU_ANALIZSIZ:
                    _return = "/BelteRio.OD.Reports/SinavSonucBelgesiKazanimRpt_LYS";
                    break;
                case OgrenciKarneTurleri.STS_KONU_TEK_KOLON:
                    _return = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiKazanim1KolonRpt_A4";
                    break;
                // The monthly score and lesson types (YGS_AYLIK_PUAN, LYS_AYLIK_PUAN,
                // LYS_AYLIK_DERS, SBS_AYLIK_PUAN) all map to A5 all-exams reports and get no
                // isKonuAnalizi parameter in printReportOSS.
                case OgrenciKarneTurleri.YGS_AYLIK_PUAN:
                    _return = "/BelteRio.OD.Reports/YGS_SinavSonucBelgesiTumSinavlar_PuanRpt_A5";
                    break;
                case OgrenciKarneTurleri.LYS_AYLIK_PUAN:
                    _return = "/BelteRio.OD.Reports/LYS_SinavSonucBelgesiTumSinavlar_PuanRpt_A5";
                    break;
                case OgrenciKarneTurleri.LYS_AYLIK_DERS:
                    _return = "/BelteRio.OD.Reports/LYS_SinavSonucBelgesiTumSinavlar_DersRpt_A5";
                    break;
                case OgrenciKarneTurleri.SBS_AYLIK_PUAN:
                    _return = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiTumSinavlarPuanRpt_A5";
                    break;

            }

            return _return;
        }

        /// <summary>
        /// Loads the active exam by currentUser.AktifSinavID and uses its SinavTurID to pick which
        /// category of OgrenciKarneTurleri the dropdown shows. For example, an STS_B exam shows the
        /// SBS category with SBS preselected, and an STS_OKUL exam shows the STS category.
        /// </summary>
        void loadSinavTurleriToDropDownList()
        {
            SinavlarBLL sinavlarBLL = new SinavlarBLL();
            // Get fills the SinavlarBLL instance in place; SinavTurID is read from it on the next
            // line.
            sinavlarBLL.Get(currentUser.AktifSinavID);

            // If SinavTurID matches none of these cases, EnumCategory keeps whatever value it
            // already had, and the list is still bound below.
            switch (sinavlarBLL.SinavTurID)
            {
                case SNV.Enumeration.SinavTurleri.SBS:
                case SNV.Enumeration.SinavTurleri.STS_A:
                case SNV.Enumeration.SinavTurleri.STS_B:
                case SNV.Enumeration.SinavTurleri.STS_C:
                    // Only this branch sets SelectedValueInt32 explicitly; the other branches
                    // leave the selection to the data binding.
                    BDropDownList_KarneTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.SBS);
                    BDropDownList_KarneTuru.SelectedValueInt32 = (int)OgrenciKarneTurleri.SBS;
                    break;
                case SNV.Enumeration.SinavTurleri.YGS:
                    BDropDownList_KarneTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.YGS_HAFTALIK);
                    break;
                case SNV.Enumeration.SinavTurleri.LYS:
                    BDropDownList_KarneTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.LYS_SAYISAL);
                    break;
                case SNV.Enumeration.SinavTurleri.STS_DENEME:
                case SNV.Enumeration.SinavTurleri.STS_OKUL:
                    BDropDownList_KarneTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.STS);
                    break;
                case SNV.Enumeration.SinavTurleri.YAZILI_SINAV:
                case SNV.Enumeration.SinavTurleri.DENEME_SINAV:
                    BDropDownList_KarneTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.YAZILI);
                    break;
            }

            // These settings are made after EnumCategory is chosen, and DataBind comes last, so
            // the bind sees the category, the source enum type and the choice not to add a blank
            // entry.
            BDropDownList_KarneTuru.addDataSourceWithBlankCategory = false;
            BDropDownList_KarneTuru.DataSourceEnumCategory = typeof(OgrenciKarneTurleri);
            BDropDownList_KarneTuru.DataBind();
        }

        /// <summary>
        /// Sends the report chosen in the dropdown with four parameters: the selected classes as
        /// XML from SinifSelector, the active exam id under the name in FIELD_SINAVID, the sort
        /// type, and the user id.
        /// </summary>
        void printReportSBS()
        {
            ReportParameters reportParameters = new ReportParameters();
            // The path comes from the dropdown, not from the method name, so this method can send
            // any report that findReportFileName maps, for example an STS path if an STS type is
            // selected.
            reportParameters.ReportPath = findReportFileName();
 

            // SBS subreportlari icin
            reportParameters.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[] 
            {             
                new Microsoft.Reporting.WebForms.ReportParameter("SiniflarXML", SinifSelector.SelectedXML),
                new Microsoft.Reporting.WebForms.ReportParameter (SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID),
                new Microsoft.Reporting.WebForms.ReportParameter("SiralamaTipi",((int)Telerik.WebControls.GridSortOrder.Descending).ToString()),
                new Microsoft.Reporting.WebForms.ReportParameter("UserID",currentUser.Kullanici.UserID)
            }; 

            // ReportManager receives the current Page along with the parameters, and nothing runs
            // until Execute is called.
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        /// <summary>
        /// Builds the same four parameters as the other print methods. For the types that need it,
        /// it also adds a fifth parameter, isKonuAnalizi, whose value depends on the selected card
        /// type.
        /// </summary>
        void printReportOSS()
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = findReportFileName();
            Microsoft.Reporting.WebForms.ReportParameter[] rptParams = null;

            // Chooses the array length first: 5 where the report takes isKonuAnalizi, 4 otherwise.
            // For example, YGS_HAFTALIK gets 5 slots with "1", YGS_HAFTALIK_KONU_ANALIZSIZ gets 5
            // slots with "0", and YGS_AYLIK gets 4 slots.
            switch ((OgrenciKarneTurleri)BDropDownList_KarneTuru.SelectedValueInt32)
            {
                case OgrenciKarneTurleri.LYS_SAYISAL:
                case OgrenciKarneTurleri.YGS_HAFTALIK:
                case OgrenciKarneTurleri.LYS_SAYISAL_KONU_ANALIZSIZ:
                    rptParams = new Microsoft.Reporting.WebForms.ReportParameter[5];
                    // Slot 4 is filled here, before the shared slots, so that one block of code
                    // can fill slots 0 to 3 after the switch for both lengths.
                    rptParams[4] = new Microsoft.Reporting.WebForms.ReportParameter("isKonuAnalizi", "1");
                    break;

                case OgrenciKarneTurleri.LYS_ESIT_AGIRLIK:
                case OgrenciKarneTurleri.YGS_HAFTALIK_KONU_ANALIZSIZ:
                    rptParams = new Microsoft.Reporting.WebForms.ReportParameter[5];
                    // Sends "0" for the types whose reports are run without topic analysis, while
                    // the paths still come from findReportFileName.
                    rptParams[4] = new Microsoft.Reporting.WebForms.ReportParameter("isKonuAnalizi", "0");
                    break;
                default:
                    // Covers every other type, including all SBS, STS, YAZILI and monthly types,
                    // which get only the four shared parameters.
                    rptParams = new Microsoft.Reporting.WebForms.ReportParameter[4];
                    break;
            }

            // Slots 0 to 3 follow the same names and order as in printReportSBS, so both array
            // lengths carry the shared parameters in the same positions.
            rptParams[0] = new Microsoft.Reporting.WebForms.ReportParameter("SiniflarXML", SinifSelector.SelectedXML);
            rptParams[1] = new Microsoft.Reporting.WebForms.ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            rptParams[2] = new Microsoft.Reporting.WebForms.ReportParameter("SiralamaTipi", ((int)Telerik.WebControls.GridSortOrder.Descending).ToString());
            rptParams[3] = new Microsoft.Reporting.WebForms.ReportParameter("UserID", currentUser.Kullanici.UserID);
            // The array is assigned only after all its slots are filled.
            reportParameters.RptParameters = rptParams;

            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        /// <summary>
        /// Builds exactly the same four parameters as printReportSBS, and only the report path read
        /// from the dropdown tells the requests apart.
        /// </summary>
        void printReportSTS()
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = findReportFileName();

            reportParameters.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[] 
            {             
                new Microsoft.Reporting.WebForms.ReportParameter("SiniflarXML", SinifSelector.SelectedXML),
                new Microsoft.Reporting.WebForms.ReportParameter (SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID),
                new Microsoft.Reporting.WebForms.ReportParameter("SiralamaTipi",((int)Telerik.WebControls.GridSortOrder.Descending).ToString()),
                new Microsoft.Reporting.WebForms.ReportParameter("UserID",currentUser.Kullanici.UserID)
            };

            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        /// <summary>
        /// Also builds the same four-parameter list, so adding a parameter for one report type
        /// means deciding whether the other print methods need it too.
        /// </summary>
        void printReportYAZILI()
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = findReportFileName();

            reportParameters.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[] 
            {            
                new Microsoft.Reporting.WebForms.ReportParameter("SiniflarXML", SinifSelector.SelectedXML),
                new Microsoft.Reporting.WebForms.ReportParameter (SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID),
                new Microsoft.Reporting.WebForms.ReportParameter("SiralamaTipi",((int)Telerik.WebControls.GridSortOrder.Descending).ToString()),
                new Microsoft.Reporting.WebForms.ReportParameter("UserID",currentUser.Kullanici.UserID)
            };

            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        /// <summary>
        /// Reloads the active exam, writes its code, a resource text and its short date into
        /// bLabelSinav, then rebuilds bTRW from scratch. Group nodes carry values starting with
        /// "@", while leaf nodes carry plain numbers. Each leaf number has a like-numbered div that
        /// hideAllDivs resets.
        /// </summary>
        void LoadReportWizardTreeview()
        {
            SinavlarBLL sinavlarBLL = new SinavlarBLL();
            sinavlarBLL.Get(currentUser.AktifSinavID);

            // The date is formatted with ToShortDateString, so its layout follows the current
            // culture.
            bLabelSinav.Text = sinavlarBLL.SinavKodu + " " + BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_Sinavi") + " (" + sinavlarBLL.SinavTarihi.ToShortDateString() + ")";

            //Treeview hazirlaniyor
            bTRW.Nodes.Clear();

            // The school-wide and district groups are built only when the user's OkulID equals the
            // exam's OkulID; otherwise the tree holds only the in-school group below.
            if (currentUser.OkulID == sinavlarBLL.OkulID)
            {

                // "@0" marks this as a group node; its leaf values 0 to 6 are not in numeric order
                // in the tree, because nodes appear in the order they are added.
                RadTreeNode tumListeler = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler"), "@0");
                //ogretmen roll olanlar KatılımOranları ve Sınavda Başarı 
                if (!currentUser.Kullanici.isInRole(GNL.Enumeration.Roller.OGRETMEN))
                {
                    // Users in the OGRETMEN role skip these four nodes (0, 4, 1, 5) and see only
                    // 2, 3 and 6 in this group.
                    tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_OkulTuruneGorePuanDersNetleri"), "0"));
                    tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliSiniflar"), "4"));
                    tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliOgrenciler"), "1"));
                    tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_SinavaKatilimOranlari"), "5"));
                }

                tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_MaddeAnalizleri"), "2"));
                tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_Detayli_MaddeAnalizleri"), "3"));
                tumListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_SinavBazindaKonuAnalizi"), "6"));

                bTRW.Nodes.Add(tumListeler);

                //Ilcelere Yonelik Listeler

                if (currentUser.isAnaKurum)
                {
                    // The district and school groups are added only when currentUser.isAnaKurum is
                    // true, on top of the OkulID match above.
                    RadTreeNode ilcelereListeler = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_IlcelereListeler"), "@100");

                    if (!currentUser.Kullanici.isInRole(GNL.Enumeration.Roller.OGRETMEN))
                    {
                        // The first role check hides nodes 100 to 102 from OGRETMEN users, while
                        // nodes 103 to 105 below are added for every role.
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_IlcelereListeler_PuanBazinda"), "100"));
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_IlcelereListeler_DersBazinda"), "101"));
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_IlcelereListeler_PuanDersBazinda"), "102"));
                    }

                    ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliOgrenciler"), "103"));
                    ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_SinavaKatilimOranlari"), "104"));
                    ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaKonuAnalizi"), "105"));

                    if (!currentUser.Kullanici.isInRole(GNL.Enumeration.Roller.OGRETMEN))
                    {
                        // The second role check hides 106 to 110; 108 is added before 107, so
                        // insertion order and not the number sets their display order.
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_KonuBazindaIlceAnalizi"), "106"));
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_DersBazindaIlceAnalizi_Matrix"), "108"));
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_DersBazindaIlceAnalizi"), "107"));
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaOrtalamaPuan_GecmisSinavlar"), "109"));
                        ilcelereListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_IlceListeleri_GecmisSinavlarDers"), "110"));
                    }


                    bTRW.Nodes.Add(ilcelereListeler);


                    //Okullara Yonelik Listeler

                    RadTreeNode okullaraListeler = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkullaraGoreListeler"), "@200");
                    // The school group's four leaves, 201 to 204, have no role check, so OGRETMEN
                    // users inside an isAnaKurum account see them all.
                    okullaraListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulListeleri_PuanBazinda"), "201"));
                    okullaraListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulListeleri_DersBazinda"), "202"));
                    okullaraListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulListeleri_GecmisSinavlar"), "203"));
                    okullaraListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulListeleri_GecmisSinavlarDers"), "204"));
                    bTRW.Nodes.Add(okullaraListeler);
                }
            }

            // okul ici listeler
            RadTreeNode okulIciListeler = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler"), "@300");

            //Ogrenci Karneleri
            RadTreeNode ogrenciKarneleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciKarneleri"), "400");
            // "400" has no "@" prefix, so this node is a leaf placed directly under the in-school
            // group rather than a group of its own.
            okulIciListeler.Nodes.Add(ogrenciKarneleri);

            //Ogrenci Listeleri
            RadTreeNode ogrenciGenelListeleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri"), "@301");

            // Leaves 301 to 306 are added in the order 301, 306, 302, 303, 304, 305, so 306
            // appears second.
            ogrenciGenelListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliOgrenciler"), "301"));
            ogrenciGenelListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_TumListeler_EnBasariliOgrenciler_OkulDahil"), "306"));
            ogrenciGenelListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinavSiraliListe"), "302"));
            ogrenciGenelListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_OkulSiraliListe"), "303"));
            ogrenciGenelListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe"), "304"));
            ogrenciGenelListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_SinifSiraliListe_SadecePuan"), "305"));

            okulIciListeler.Nodes.Add(ogrenciGenelListeleri);

            RadTreeNode ogrenciDersBazindaListeleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleri_Ders"), "@350");


            // Leaves 351 to 356 sit under the group "@350"; each has a matching div351 to div356
            // in hideAllDivs.
            ogrenciDersBazindaListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_OkulSiraliListe"), "351"));
            ogrenciDersBazindaListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListe"), "352"));
            ogrenciDersBazindaListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_SinifSiraliListeSiralamaYok"), "353"));
            ogrenciDersBazindaListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu"), "354"));
            ogrenciDersBazindaListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Kazanim"), "355"));
            ogrenciDersBazindaListeleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_OgrenciListeleriDers_BireyselGeriBeslemeRaporu_Konu"), "356"));


            okulIciListeler.Nodes.Add(ogrenciDersBazindaListeleri);

            //Konu Analizleri
            RadTreeNode konuAnalizleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri"), "@450");

            // 454 is added first, so it leads this group ahead of 451 to 453.
            konuAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OkulBazindaKonular"), "454"));
            konuAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_SinifBazindaKonular"), "451"));
            konuAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_KonuBazindaSiniflar"), "452"));
            konuAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKonular"), "453"));

            okulIciListeler.Nodes.Add(konuAnalizleri);

            //Kazanim Analizleri
            RadTreeNode kazanimAnalizleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KazanimAnalizleri"), "@550");

            // This group "@550" holds a single leaf, 551.
            kazanimAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_KazanimAnalizleri_OgrenciBazinda"), "551"));

            okulIciListeler.Nodes.Add(kazanimAnalizleri);


            //Madde Analizleri
            RadTreeNode maddeAnalizleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri"), "@500");

            // Leaves 501 and 502 make up the in-school item-analysis group "@500"; in the
            // school-wide group the similar entries use 2 and 3.
            maddeAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri_SinifBazinda"), "501"));
            maddeAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda"), "502"));


            okulIciListeler.Nodes.Add(maddeAnalizleri);

            // The in-school group enters the tree here, and the soru, sinif and 600 nodes added to
            // it afterwards follow maddeAnalizleri in its child order.
            bTRW.Nodes.Add(okulIciListeler);

            //Soru Analizleri
            if ((int)sinavlarBLL.SinavTurID == SNV.Enumeration.SinavTurleri.YAZILI_SINAV.GetHashCode()
                || (int)sinavlarBLL.SinavTurID == SNV.Enumeration.SinavTurleri.DENEME_SINAV.GetHashCode())
            {
                // This group is created only when the exam's SinavTurID is YAZILI_SINAV or
                // DENEME_SINAV, the same two types that get the YAZILI category in
                // loadSinavTurleriToDropDownList.
                RadTreeNode soruAnalizleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri"), "@700");

                // Leaves 701 to 703 exist only for those exam types, but hideAllDivs resets div701
                // to div703 for every exam type.
                soruAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi"), "701"));
                soruAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi"), "702"));
                soruAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi"), "703"));

                okulIciListeler.Nodes.Add(soruAnalizleri);
            }
            //Sınıf Listeleri             
            RadTreeNode sinifAnalizleri = new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri"), "@720");


            // Leaves 721 to 723 are added for every exam type, after the optional soru group.
            sinifAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde"), "721"));
            sinifAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi"), "722"));
            sinifAnalizleri.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi"), "723"));

            okulIciListeler.Nodes.Add(sinifAnalizleri);

            //Sinava Girmeyen Ogrenciler
            okulIciListeler.Nodes.Add(new RadTreeNode(BelteRio.GNL.Business.ResourceManager.GetString("ReportWizard_SinavaGirmeyenOgrenciler"), "600"));



            // Collapsing must come before the next line; expanding the in-school group first would
            // be undone by CollapseAllNodes.
            bTRW.CollapseAllNodes();

            // Only the in-school group is left open, and the other groups start collapsed.
            okulIciListeler.Expanded = true;


        }

        /// <summary>
        /// Shows divBlank, hides radpaneSelectors and hides every numbered panel, so a caller can
        /// then show just one. Each div here matches a leaf value built in
        /// LoadReportWizardTreeview, from div0 to div723. A new tree leaf needs its div added here,
        /// or it will not be hidden with the rest.
        /// </summary>
        void hideAllDivs()
        {
            // divBlank is the only panel set visible here, so after a reset it is the one that
            // shows.
            divBlank.Visible = true;
            radpaneSelectors.Visible = false;


            //tumOkulaVeIlceyeYonelikListeler
            div0.Visible = false;
            // Panels 0 to 6 match the school-wide leaves, including 0, 4, 1 and 5, which OGRETMEN
            // users never see in the tree.
            div1.Visible = false;
            div2.Visible = false;
            div3.Visible = false;
            div4.Visible = false;
            div5.Visible = false;
            div6.Visible = false;

            //ilcelereYonelikListeler
            div100.Visible = false;
            // Panels 100 to 110 match every district leaf, whichever role filter applied when the
            // tree was built.
            div101.Visible = false;
            div102.Visible = false;
            div103.Visible = false;
            div104.Visible = false;
            div105.Visible = false;
            div106.Visible = false;
            div107.Visible = false;
            div108.Visible = false;
            div109.Visible = false;
            div110.Visible = false;


            //okullaraYonelikListeler
            div201.Visible = false;
            // Panels 201 to 204 match the school group's leaves.
            div202.Visible = false;
            div203.Visible = false;
            div204.Visible = false;

            //ogrenciListeleri
            div301.Visible = false;
            // Panels 301 to 306 match the student-list leaves, and div306 is reset even though its
            // node appears second in the tree.
            div302.Visible = false;
            div303.Visible = false;
            div304.Visible = false;
            div305.Visible = false;
            div306.Visible = false;

            //okulIcıOgrenciListeleri
            div351.Visible = false;
            // Panels 351 to 356 match the lesson-based student lists.
            div352.Visible = false;
            div353.Visible = false;
            div354.Visible = false;
            div355.Visible = false;
            div356.Visible = false;

            //ogrenciKarneleri
            div400.Visible = false;

            //konuAnalizleri
            div451.Visible = false;
            // Panels 451 to 454 match the topic-analysis leaves.
            div452.Visible = false;
            div453.Visible = false;
            div454.Visible = false;

            //maddeAnalizleri
            div501.Visible = false;
            // Panels 501 and 502 match the in-school item-analysis leaves, while div551 and div600
            // below match the single Kazanim leaf and the node for students who did not take the
            // exam.
            div502.Visible = false;

            //kazanimAnalizleri
            div551.Visible = false;

            //sinavaGirmeyenler
            div600.Visible = false;

            //soruAnalizleri
            div701.Visible = false;
            // div701 to div703 are reset every time, even though their tree nodes exist only for
            // YAZILI_SINAV and DENEME_SINAV exams.
            div702.Visible = false;
            div703.Visible = false;

            //sinifAnalizleri
            div721.Visible = false;
            // div721 to div723 close the list, matching the last group added to the in-school
            // tree.
            div722.Visible = false;
            div723.Visible = false;
             
        }

        #endregion
    }
}
