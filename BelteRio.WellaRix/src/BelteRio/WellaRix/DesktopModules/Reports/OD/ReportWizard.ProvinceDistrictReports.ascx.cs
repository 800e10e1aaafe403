/*
 * Builds and sends exam report requests from the controls on this partial wizard control. Each
 * click handler reads the active exam id from currentUser, and most of them first call
 * sinavlarBLL.Get with it so a switch on SinavTurID can choose a report path and its parameter
 * set. The chosen path and an exactly sized ReportParameter array go into a ReportParameters
 * object, which a new ReportManager receives together with the current Page before Execute is
 * called. Drop-downs and text boxes on the control supply score types, district and lesson ids,
 * sort orders and list sizes. Report headers come from ResourceManager format strings filled with
 * the selected item's text. All handlers share the sinavlarBLL and currentUser members of the
 * partial class, so sinavlarBLL holds whatever exam the most recent Get call loaded.
 */
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Microsoft.Reporting.WebForms;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public partial class ReportWizard : BelteRio.GNL.Business.PortalModuleControl
    {
        #region Rapor cagirma fonksiyonları

        #region IL BAZINDA SONUCLAR - OKUL TURLERINE GÖRE PUANLARI - DERSLERE GÖRE

        /// <summary>
        /// Chooses one of two report variants by exam type. The four types grouped first get the
        /// SBS report with three parameters, and there the score-type drop-down only changes the
        /// header text. YGS gets the YGS report with an extra SinavPuanTipID taken from that same
        /// drop-down. Any other exam type returns before anything is sent.
        /// </summary>
        protected void bLinkButton_OkulTurleri_PuanDerslerBazinda_Click(object sender, System.EventArgs e)
        {
            // The switch below reads SinavTurID from sinavlarBLL, so this Get call with the active
            // exam id has to come before it.
            this.sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;
            // The header is formatted before the exam type is known, so it is also built on the
            // path that returns early. The drop-down must contain items, because SelectedItem.Text
            // is read without a check.
            string reportHeader = string.Format(ResourceManager.GetString("IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazindaReportHeader"), this.bDropDownList_OkulTurleri_PuanDerslerBazinda.SelectedItem.Text);
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.PAA_ANAOKULU:
                case SinavTurleri.SBS_IOKUL:
                case SinavTurleri.SBS_8:
                case SinavTurleri.SBS_12:

                    // The array is sized to the exact number of parameters. To add a parameter,
                    // grow the array as well; otherwise assigning the extra index throws
                    // IndexOutOfRangeException.
                    arrReportParameters = new ReportParameter[3];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda_SBS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("ReportHeader", reportHeader);
                    // The sort order comes from its own drop-down and is passed to the report as
                    // its raw selected value.
                    arrReportParameters[2] = new ReportParameter("Order", this.bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda.SelectedValue);
                    break;

                case SinavTurleri.YGS:

                    arrReportParameters = new ReportParameter[4];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda_YGS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    // Only the YGS variant sends the selected score type as SinavPuanTipID. It
                    // also has one more parameter than the SBS group, so the indexes of
                    // ReportHeader and Order shift by one.
                    arrReportParameters[1] = new ReportParameter("SinavPuanTipID", this.bDropDownList_OkulTurleri_PuanDerslerBazinda.SelectedValue);
                    arrReportParameters[2] = new ReportParameter("ReportHeader", reportHeader);
                    arrReportParameters[3] = new ReportParameter("Order", this.bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda.SelectedValue);
              
                    break;

                default:
                    // Exam types outside the five cases leave here without calling ReportManager
                    // and without showing the user a message.
                    return;
            }

            // This line is reached only from the two matching cases, because the default returns,
            // so arrReportParameters is never null here.
            myReportParameters.RptParameters = arrReportParameters;

            // Every handler ends the same way: a new ReportManager is built for each click from
            // the current Page and the filled ReportParameters, then Execute acts on it.
            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }

        #endregion IL BAZINDA SONUCLAR - OKUL TURLERINE GÖRE PUANLARI - DERSLERE GÖRE

        #region İL LİSTELERİ - INCELENEN SINAV BAZINDA EN BASARILI OGRENCI LISTESI

        /// <summary>
        /// Lists the top students for the whole exam. The list size comes from the text box. The
        /// score-type drop-down chooses between the all-scores report and the report for a single
        /// score type.
        /// </summary>
        protected void bLinkButton_SinavBazindaListe_EnBasariliOgrenci_Click(object sender, System.EventArgs e)
        {
            int ogrenciSayisi = this.bTextBox_SinavBazindaListe_EnBasariliOgrenci_OgrenciSayisi.Int32Value;
            // A count of zero or less becomes int.MaxValue. For example, entering 0 sends
            // "2147483647" both as OgrenciSayisi and inside the header text.
            ogrenciSayisi = ogrenciSayisi <= 0 ? int.MaxValue : ogrenciSayisi;

            sinavlarBLL.Get(currentUser.AktifSinavID);

            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            // This switch has no default. For an exam type outside these seven cases nothing is
            // built, and the click ends with no report and no message.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.PAA_ANAOKULU:
                case SinavTurleri.SBS_IOKUL:
                case SinavTurleri.SBS_8:
                case SinavTurleri.SBS_12:
                case SinavTurleri.YGS:
                case SinavTurleri.OKS:
                case SinavTurleri.EHB:
                    // The selected value "-1" picks the TumPuanlar report. That report takes no
                    // SinavPuanTipID, and its header gets the fixed text "PUAN" where the other
                    // branch uses the score-type name.
                    if (bDropDownList_EnBasariliOgrenci_PuanTuru.SelectedValue == "-1")
                    {
                        arrReportParameters = new ReportParameter[3];
                        myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_EnBasariliOgrenci_SBS_TumPuanlar_Rpt";
                        arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                        // The header template receives the count as its first argument and the
                        // score label as its second. The else branch keeps the same order.
                        arrReportParameters[1] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_ListeBasligi"), ogrenciSayisi.ToString(), "PUAN"));
                        arrReportParameters[2] = new ReportParameter("OgrenciSayisi", ogrenciSayisi.ToString());
                    }
                    else
                    {
                        // Any other selection is sent as SinavPuanTipID, so this branch has four
                        // parameters instead of three and OgrenciSayisi moves to index 3.
                        arrReportParameters = new ReportParameter[4];
                        myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_EnBasariliOgrenci_SBS_Rpt";
                        arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                        arrReportParameters[1] = new ReportParameter("SinavPuanTipID", this.bDropDownList_EnBasariliOgrenci_PuanTuru.SelectedValue);
                        arrReportParameters[2] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("SinavBazindaListe_EnBasariliOgrenci_ListeBasligi"), ogrenciSayisi.ToString(), this.bDropDownList_EnBasariliOgrenci_PuanTuru.SelectedItem.Text));
                        arrReportParameters[3] = new ReportParameter("OgrenciSayisi", ogrenciSayisi.ToString());
                    }

                    // The assignment and the execution sit inside the case. They therefore run
                    // only for the exam types listed above it.
                    myReportParameters.RptParameters = arrReportParameters;

                    ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
                    myReportManager.Execute();
                    break;
            }
        }
        #endregion İL LİSTELERİ - INCELENEN SINAV BAZINDA EN BASARILI OGRENCI LISTESI

        #region TUM SINAVLARIN MADDE ANALIZI RAPORU
        /// <summary>
        /// Runs the item analysis report without calling sinavlarBLL.Get or checking the exam type.
        /// Only the active exam id is read from currentUser.
        /// </summary>
        protected void bLinkButton_TumListeler_MaddeAnalizleri_Click(object sender, System.EventArgs e)
        {
            ReportParameters myReportParameters = new ReportParameters();

            myReportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_MaddeAnalizleriRpt";

            ReportParameter[] arrReportParameters = new ReportParameter[4];
            arrReportParameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_MaddeAnalizleri"));
            // The exam id parameter is named by the data-layer field constant rather than by the
            // literal "SinavID" used in other handlers. The report's parameter name has to match
            // that constant's value.
            arrReportParameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            // Both xml and genel are fixed literals and do not depend on anything the user
            // selected.
            arrReportParameters[2] = new ReportParameter("xml", "<VALUES></VALUES>");
            arrReportParameters[3] = new ReportParameter("genel","1");


            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);

            myReportManager.Execute();
        }
        #endregion TUM SINAVLARIN MADDE ANALIZI RAPORU

        #region TUM SINAVLARIN DETAYLI MADDE ANALIZI RAPORU
        /// <summary>
        /// This handler differs from the item analysis handler above only in its report path and
        /// header resource key. The other three parameters match entry for entry, so a change to
        /// one list usually needs the same change in the other.
        /// </summary>
        protected void bLinkButton_TumListeler_Detayli_MaddeAnalizleri_Click(object sender, System.EventArgs e)
        {
            ReportParameters myReportParameters = new ReportParameters();

            myReportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_MaddeAnalizleriRpt_Detayli";

            ReportParameter[] arrReportParameters = new ReportParameter[4];
            arrReportParameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_Detayli_MaddeAnalizleri"));
            arrReportParameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            arrReportParameters[2] = new ReportParameter("xml", "<VALUES></VALUES>");
            arrReportParameters[3] = new ReportParameter("genel", "1");

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);

            myReportManager.Execute();
        }
        #endregion TUM SINAVLARIN DETAYLI MADDE ANALIZI RAPORU

        #region İL LİSTELERİ - İNCELENEN SINAV BAZINDA EN BASARILI SINIF LİSTESİ

        /// <summary>
        /// Lists the top classes. It uses the same count rule as the student list. Unlike that
        /// list, it always sends SinavPuanTipID from its drop-down and has no special value that
        /// selects a different report.
        /// </summary>
        protected void bLinkButton_SinavBazindaListe_EnBasariliSinif_Click(object sender, System.EventArgs e)
        {
            int sinifSayisi = this.bTextBox_TumListeler_EnBasariliSiniflar.Int32Value;
            // As with students, a value of zero or less becomes int.MaxValue. An input of -5, for
            // example, sends "2147483647" as SinifSayisi and inside the header.
            sinifSayisi = sinifSayisi <= 0 ? int.MaxValue : sinifSayisi;

            sinavlarBLL.Get(currentUser.AktifSinavID);

            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            // Exam types outside these seven cases fall out of the switch, so nothing is built or
            // executed for them.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.PAA_ANAOKULU:
                case SinavTurleri.SBS_IOKUL:
                case SinavTurleri.SBS_8:
                case SinavTurleri.SBS_12:
                case SinavTurleri.YGS:
                case SinavTurleri.OKS:
                case SinavTurleri.EHB:
                    arrReportParameters = new ReportParameter[4];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_EnBasariliSinif_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("SinavPuanTipID", this.bDropDownList_TumListeler_EnBasariliSiniflar.SelectedValue);
                    // The header template receives the class count first and the selected
                    // score-type text second.
                    arrReportParameters[2] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("SinavBazindaListe_EnBasariliSinif_ListeBasligi"), sinifSayisi.ToString(), this.bDropDownList_TumListeler_EnBasariliSiniflar.SelectedItem.Text));
                    arrReportParameters[3] = new ReportParameter("SinifSayisi", sinifSayisi.ToString());


                    myReportParameters.RptParameters = arrReportParameters;

                    ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
                    myReportManager.Execute();
                    break;
            }
        }
        #endregion İL LİSTELERİ - İNCELENEN SINAV BAZINDA EN BASARILI SINIF LİSTESİ

        #region İl Bazında Sınava Katılım Oranları

        /// <summary>
        /// Shows participation rates without a district choice. It uses the same report path as the
        /// district-level participation handler further down. Where that handler sends the selected
        /// district, this one sends the literal "-1" as IlceID. It does not call sinavlarBLL.Get.
        /// </summary>
        protected void bLinkButton_SinavBazindaListe_SinavKatilimOranlari_Click(object sender, System.EventArgs e)
        {
          
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            arrReportParameters = new ReportParameter[4];
            myReportParameters.ReportPath = "/BelteRio.OD.Reports/OkulListeleri_OkulBazinda_SinavKatilimOranlari";
            arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            arrReportParameters[1] = new ReportParameter("IlceID", "-1");
            arrReportParameters[2] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_SinavaKatilimOranlari"));
            // The sort order is read from bDropDownList_KatilimOraniOrder. The district handler
            // reads a separate drop-down, so the two can differ.
            arrReportParameters[3] = new ReportParameter("Order", this.bDropDownList_KatilimOraniOrder.SelectedValue);

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }
        #endregion İl Bazında Sınava Katılım Oranları

        #region TÜM LİSTELER - SINAV BAZINDA KONU ANALİZLERİ

        /// <summary>
        /// Runs the topic analysis for the active exam. The switch has only a default, so every
        /// exam type takes the same path and the report path is fixed.
        /// </summary>
        protected void bLinkButton_SinavBazindaListe_KonuAnalizi_Click(object sender, System.EventArgs e)
        {
            // Get is still needed even though SinavTurID does not change the outcome, because
            // DogruSilenYanlisSayisi is read from sinavlarBLL below.
            sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            switch (sinavlarBLL.SinavTurID)
            {
                default:
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_SinavRpt";
                    arrReportParameters = new ReportParameter[3];
                    arrReportParameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_SinavBazindaKonuAnalizi"));
                    arrReportParameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    // DogruSilenYanlisSayisi comes from the exam loaded by Get above. It is sent
                    // as text under its data-layer field name.
                    arrReportParameters[2] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinavlarBLL.DogruSilenYanlisSayisi.ToString());
                    break;
            }
            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);

            myReportManager.Execute();
        }
        #endregion TÜM LİSTELER - SINAV BAZINDA KONU ANALİZLERİ

        #region İL BAZINDA SONUÇLARI - PUAN TÜRLERİNE GÖRE

        /// <summary>
        /// Has the same structure as the school-type handler at the top. The SBS group gets three
        /// parameters, YGS adds SinavPuanTipID from bDropDownList_PuanTuru, and other exam types
        /// return before anything is sent.
        /// </summary>
        protected void bLinkButton_PuanBazinda_Click(object sender, System.EventArgs e)
        {
            sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;
            // The header is built from the score-type text before the switch, so it is formatted
            // even when the exam type leads to an early return.
            string reportHeader = string.Format(ResourceManager.GetString("IlBazindaBasariSiralari_MainPanel_Header"), this.bDropDownList_PuanTuru.SelectedItem.Text);

            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.PAA_ANAOKULU:
                case SinavTurleri.SBS_IOKUL:
                case SinavTurleri.SBS_8:
                case SinavTurleri.SBS_12:

                    arrReportParameters = new ReportParameter[3];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanBazinda_SBS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("ReportHeader", reportHeader);
                    // The sort order comes from bDropDownList_SiralamaPuanBazinda. The combined
                    // score-and-lesson handler below reads its own sort drop-down.
                    arrReportParameters[2] = new ReportParameter("Order", this.bDropDownList_SiralamaPuanBazinda.SelectedValue);
                    
                    break;
                case SinavTurleri.YGS:

                    arrReportParameters = new ReportParameter[4];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanBazinda_YGS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("SinavPuanTipID", this.bDropDownList_PuanTuru.SelectedValue);
                    arrReportParameters[2] = new ReportParameter("ReportHeader", reportHeader);
                    arrReportParameters[3] = new ReportParameter("Order", this.bDropDownList_SiralamaPuanBazinda.SelectedValue);
                    
                    break;
                default:
                    // Unmatched exam types leave here, which is what keeps arrReportParameters
                    // non-null at the assignment below.
                    return;
            }

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }
        #endregion İL BAZINDA SINAV SONUÇLARI - PUAN TURLERINE GÖRE

        #region İL BAZINDA SINAV SONUÇLARI - DERSLERE GÖRE
        /// <summary>
        /// Ranks results by lesson. It has no sinavlarBLL.Get call and no exam-type switch, so the
        /// SBS report path is used whatever type the active exam is.
        /// </summary>
        protected void bLinkButton_DersBazinda_Click(object sender, System.EventArgs e)
        {
            ReportParameters myReportParameters = new ReportParameters();

            myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_DersBazinda_SBS_Rpt";

            ReportParameter[] arrReportParameters = new ReportParameter[4];
            arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            // The lesson drop-down supplies both the SinavDersID value and, through its text, the
            // header.
            arrReportParameters[1] = new ReportParameter("SinavDersID", this.bDropDownList_SinavDersleri.SelectedValue);
            // ToUpper uses the current thread culture, so the upper-cased lesson name depends on
            // it. Under a Turkish culture, for example, 'i' becomes 'İ'.
            arrReportParameters[2] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("IlBazindaBasariSiralari_DersBazinda_Liste_Header"), this.bDropDownList_SinavDersleri.SelectedItem.Text.ToUpper()));
            arrReportParameters[3] = new ReportParameter("Order", this.bDropDownList_SiralamaDersBazinda.SelectedValue);

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }
        #endregion İL BAZINDA SINAV SONUÇLARI - DERSLERE GÖRE

        #region İL BAZINDA SINAV SONUÇLARI - PUAN TURLERINE GÖRE - DERSLERE GÖRE

        /// <summary>
        /// Mirrors the score-type handler above, but with the PuanDerslerBazinda report paths, a
        /// different header key, and its own score-type and sort drop-downs. These report paths
        /// differ from the OkulTurleri paths used by the first handler.
        /// </summary>
        protected void bLinkButton_PuanTuru_Dersler_Click(object sender, System.EventArgs e)
        {
            // Loads the active exam so that the switch below sees its SinavTurID.
            this.sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;
            string reportHeader = string.Format(ResourceManager.GetString("IlBazindaBasariSiralari_PuanDerslerBazindaReportHeader"), this.bDropDownList_PuanTuru_Dersler.SelectedItem.Text);

            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.PAA_ANAOKULU:
                case SinavTurleri.SBS_IOKUL:
                case SinavTurleri.SBS_8:
                case SinavTurleri.SBS_12:

                    arrReportParameters = new ReportParameter[3];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanDerslerBazinda_SBS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("ReportHeader", reportHeader);
                    arrReportParameters[2] = new ReportParameter("Order", this.bDropDownList_SiralamaPuanBazinda_Dersler.SelectedValue);
                   
                    break;
                case SinavTurleri.YGS:

                    arrReportParameters = new ReportParameter[4];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanDerslerBazinda_YGS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("SinavPuanTipID", this.bDropDownList_PuanTuru_Dersler.SelectedValue);
                    arrReportParameters[2] = new ReportParameter("ReportHeader", reportHeader);
                    arrReportParameters[3] = new ReportParameter("Order", this.bDropDownList_SiralamaPuanBazinda_Dersler.SelectedValue);

                    break;
                default:
                    // Exam types other than the SBS group and YGS produce no report.
                    return;
            }

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }
        #endregion İL BAZINDA SINAV SONUÇLARI - PUAN TURLERINE GÖRE - DERSLERE GÖRE

        #region İL LİSTELERİ - İLÇELERE GORE EN BASARILI OGRENCI LISTESI

        /// <summary>
        /// Lists the top students of one district. A district must be chosen. The request carries
        /// five parameters, among them IlceID and SinavPuanTipID.
        /// </summary>
        protected void bLinkButton_IlceListeleri_EnBasariliOgrenci_Click(object sender, System.EventArgs e)
        {
            int ogrenciSayisi = this.bTextBox_IlceListeleri_EnBasariliOgrenci_OgrenciSayisi.Int32Value;
            // Same rule as the province-wide list: a count of zero or less becomes int.MaxValue.
            ogrenciSayisi = ogrenciSayisi <= 0 ? int.MaxValue : ogrenciSayisi;

            // Index 0 of the district drop-down counts as no choice. The handler then shows the
            // message and returns before loading the exam, so the count computed above is
            // discarded.
            if (this.bDropDownList_IlceListeleri_IlceAdi.SelectedIndex == 0)
            {
                bMessageBox bmb1 = new bMessageBox(this);
                bmb1.showMessage("IlceListeleri_EnBasariliOgrenci_IlceSecimiMSG");
                return;
            }

            sinavlarBLL.Get(currentUser.AktifSinavID);

            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            // Only five exam types are accepted here; OKS and EHB, which the province-wide
            // top-student list accepts, are not among them. Any other type ends the click with no
            // report.
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.PAA_ANAOKULU:
                case SinavTurleri.SBS_IOKUL:
                case SinavTurleri.SBS_8:
                case SinavTurleri.SBS_12:
                case SinavTurleri.YGS:

                    arrReportParameters = new ReportParameter[5];
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/IlceListeleri_EnBasariliOgrenci_SBS_Rpt";
                    arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
                    arrReportParameters[1] = new ReportParameter("SinavPuanTipID", this.bDropDownList_IlceListeleri_EnBasariliOgrenci_PuanTuru.SelectedValue);
                    arrReportParameters[2] = new ReportParameter("IlceID", this.bDropDownList_IlceListeleri_IlceAdi.SelectedValue);
                    // Unlike the province-wide list, this header template receives the district
                    // name first and the student count second.
                    arrReportParameters[3] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("IlceListesiListe_EnBasariliOgrenci_ListeBasligi"), this.bDropDownList_IlceListeleri_IlceAdi.SelectedItem.Text, ogrenciSayisi.ToString()));
                    arrReportParameters[4] = new ReportParameter("OgrenciSayisi", ogrenciSayisi.ToString());

                    myReportParameters.RptParameters = arrReportParameters;

                    ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
                    myReportManager.Execute();
                    break;
            }
        }
        #endregion İL LİSTELERİ - İLÇELERE GORE EN BASARILI OGRENCI LISTESI

        #region TÜM LİSTELER - İLÇE BAZINDA SINAV KATILIM ORANLARI
        /// <summary>
        /// Shows participation rates for one district. It uses the same report as the handler that
        /// sends "-1", with IlceID taken from the selected district. The selection is sent as it
        /// is, whatever its index.
        /// </summary>
        protected void bLinkButton_IlceBazindaListe_SinavKatilimOranlari_Click(object sender, System.EventArgs e)
        {

            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            arrReportParameters = new ReportParameter[4];
            myReportParameters.ReportPath = "/BelteRio.OD.Reports/OkulListeleri_OkulBazinda_SinavKatilimOranlari";
            arrReportParameters[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
            arrReportParameters[1] = new ReportParameter("IlceID", this.bDropDownList_IlceBazinda_SinavaKatilimOranlari_Ilce.SelectedValue);
            arrReportParameters[2] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_SinavaKatilimOranlari"));
            arrReportParameters[3] = new ReportParameter("Order", this.bDropDownList_KatilimOraniIlceOrder.SelectedValue);

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }
        #endregion TÜM LİSTELER - İLÇE BAZINDA SINAV KATILIM ORANLARI

        #region TÜM LİSTELER - İLÇE BAZINDA KONU ANALİZLERİ

        /// <summary>
        /// Runs the topic analysis for one district. It is like the exam-wide topic analysis but
        /// has five parameters, adding district and lesson ids named by IlceBLL and DersBLL field
        /// constants.
        /// </summary>
        protected void bLinkButton_IlceBazindaListe_KonuAnalizi_Click(object sender, System.EventArgs e)
        {
            sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            switch (sinavlarBLL.SinavTurID)
            {
                default:
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_KonuAnalizleri_IlceRpt";
                    arrReportParameters = new ReportParameter[5];
                    arrReportParameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaKonuAnalizi"));
                    arrReportParameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    arrReportParameters[2] = new ReportParameter(IlceBLL.DAL.FIELD_ILCE_ID, this.bDropDownList_IlceBazindaKonuAnalizi.SelectedValue);
                    // As in the exam-wide topic analysis, this value comes from the exam loaded by
                    // the Get call at the start of this handler.
                    arrReportParameters[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinavlarBLL.DogruSilenYanlisSayisi.ToString());
                    arrReportParameters[4] = new ReportParameter(DersBLL.DAL.FIELD_DERS_ID, this.bDropDownList_KonuAnaliziIlce_Ders.SelectedValue);
                    break;
            }
            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);

            myReportManager.Execute();
        }
        #endregion TÜM LİSTELER - İLÇE BAZINDA KONU ANALİZLERİ

        #region TÜM LİSTELER - İL BAZINDA KONU ANALİZLERİ

        /// <summary>
        /// Runs the topic analysis for a single lesson across districts. The lesson drop-down
        /// supplies both the header text and the lesson id. Although Get is called,
        /// DogruSilenYanlisSayisi is not sent here.
        /// </summary>
        protected void bLinkButton_KonuBazindaIlceAnalizi_Dersler_Click(object sender, System.EventArgs e)
        {
            sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            switch (sinavlarBLL.SinavTurID)
            {
                default:
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/ilListeleri_KonuAnalizleri_IlceRpt";
                    arrReportParameters = new ReportParameter[3];
                    // The header resource is a format string that receives the selected lesson
                    // name.
                    arrReportParameters[0] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("ReportWizard_TumListeler_IlceBazindaKonuAnaliziHeader"), this.bDropDownList_KonuBazindaIlceAnalizi_Dersler.SelectedItem.Text));
                    arrReportParameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    arrReportParameters[2] = new ReportParameter(DersBLL.DAL.FIELD_DERS_ID, this.bDropDownList_KonuBazindaIlceAnalizi_Dersler.SelectedValue);
                    break;
            }

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);

            myReportManager.Execute();
        }
        #endregion TÜM LİSTELER - İL BAZINDA KONU ANALİZLERİ

        #region TÜM LİSTELER - İl BAZINDA DERS NET ANALIZLERI

        /// <summary>
        /// Runs the lesson net analysis with only a header and the exam id. Get is called, but only
        /// SinavTurID is then read, and the switch has nothing but a default.
        /// </summary>
        protected void bLinkButton_DersBazindaIlceAnalizi_Click(object sender, System.EventArgs e)
        {
            sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters myReportParameters = new ReportParameters();
            ReportParameter[] arrReportParameters = null;

            switch (sinavlarBLL.SinavTurID)
            {
                default:
                    myReportParameters.ReportPath = "/BelteRio.OD.Reports/iLListeleri_DersNetAnalizleri_IlceRpt";
                    arrReportParameters = new ReportParameter[2];
                    arrReportParameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_TumListeler_DersBazindaIlceAnalizi"));
                    arrReportParameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    break;
            }

            myReportParameters.RptParameters = arrReportParameters;

            ReportManager myReportManager = new ReportManager(this.Page, myReportParameters);
            myReportManager.Execute();
        }
        #endregion TÜM LİSTELER - İl BAZINDA DERS NET ANALIZLERI
        #endregion Rapor cagirma fonksiyonları
    }
}
