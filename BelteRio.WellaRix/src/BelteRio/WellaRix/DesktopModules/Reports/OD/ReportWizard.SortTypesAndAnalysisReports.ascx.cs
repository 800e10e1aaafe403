/*
 * Builds report requests for the in-school lists of the report wizard. Each click handler picks a
 * report path under /BelteRio.OD.Reports and fills a ReportParameter array, usually with a
 * localized header, the active exam ID from currentUser and the classes chosen in SinifSelector as
 * XML. It then hands the array to ReportManager together with the current Page to run. The student
 * outcome analysis handler first loads the active exam into the shared sinavlarBLL field so it can
 * branch on the exam type, and the three frequency analysis handlers stop early unless
 * checkSinifSelected succeeds. The nested enums list sort options whose Description strings have
 * the same form as the keys passed to ResourceManager.GetString.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Business;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Enumeration;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public partial class ReportWizard : BelteRio.GNL.Business.PortalModuleControl
    {
        /// <summary>
        /// Shared by the handlers of this partial class; the student outcome handler calls Get on
        /// it with the active exam ID before reading SinavTurID, so its state reflects the last Get
        /// made on this control instance.
        /// </summary>
        private SinavlarBLL sinavlarBLL = new SinavlarBLL();

        #region Siralama Tipleri

        /// <summary>
        /// Values are 1 for PuanaGore and 2 for OkulTuruneGore; PuanaGore reuses the same
        /// Description key as SiralamaTipleri_PuanBazinda.PuanaGore.
        /// </summary>
        private enum SiralamaTipleri_OkulTuruPuanBazında
        {
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore")]
            PuanaGore = 1,
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_OkulTuruPuanBazinda_OkulTuruneGore")]
            OkulTuruneGore = 2
        }

        /// <summary>
        /// 1-based: PuanaGore is 1 and IlceAdinaGore is 2.
        /// </summary>
        private enum SiralamaTipleri_PuanBazinda
        {
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore")]
            PuanaGore = 1,
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_IlceAdinaGore")]
            IlceAdinaGore = 2
        }

        /// <summary>
        /// Same numbering as SiralamaTipleri_PuanBazinda, with OkulAdinaGore as 2 and its own
        /// Description key in place of IlceAdinaGore.
        /// </summary>
        private enum SiralamaTipleri_PuanBazinda_Okul
        {
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore")]
            PuanaGore = 1,
            [System.ComponentModel.Description("OkulBasariSiralari_SiralamaTipleri_PuanBazinda_OkulAdinaGore")]
            OkulAdinaGore = 2
        }
        /// <summary>
        /// Numbered from 0, unlike the 1-based enums above, so a cast from an integer must follow
        /// this scheme: 0 is PuanaGore, 1 OgrenciNumarasinaGore and 2 AdiSoyadinaGore.
        /// </summary>
        private enum SiralamaTipleri_OkulIciSiralama
        {
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_PuanaGore")]
            PuanaGore = 0,
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_OgrenciNumarasi")]
            OgrenciNumarasinaGore = 1,
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_AdiSoyadinaGore")]
            AdiSoyadinaGore = 2
        }
        /// <summary>
        /// Same three options and Description keys as SiralamaTipleri_OkulIciSiralama but with the
        /// values 10, 11 and 22, so a value of one enum does not map onto the same option of the
        /// other.
        /// </summary>
        private enum SiralamaTipleri_OkulIciSiralamaSinif
        {
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_PuanaGore")]
            PuanaGore = 10,
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_OgrenciNumarasi")]
            OgrenciNumarasinaGore = 11,
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_AdiSoyadinaGore")]
            AdiSoyadinaGore = 22
        }
        /// <summary>
        /// 0-based; OgrenciNumarasinaGore comes first, NetSayisinaGore is 2, and there is no
        /// PuanaGore member.
        /// </summary>
        private enum SiralamaTipleri_OkulIciSiralamaSinifDers
        {
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_OgrenciNumarasi")]
            OgrenciNumarasinaGore = 0,
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_AdiSoyadinaGore")]
            AdiSoyadinaGore = 1,
            [System.ComponentModel.Description("SiralamaTipleri_OkulIciSiralama_NetSayisinaGore")]
            NetSayisinaGore = 2
        }
        /// <summary>
        /// 1-based: NetSayisinaGore is 1 and IlceAdinaGore is 2.
        /// </summary>
        private enum SiralamaTipleri_DersBazinda
        {
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_NetSayisinaGore")]
            NetSayisinaGore = 1,
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_IlceAdinaGore")]
            IlceAdinaGore = 2
        }

        /// <summary>
        /// Mirrors SiralamaTipleri_DersBazinda with OkulAdinaGore as 2; NetSayisinaGore reuses that
        /// enum's Description key.
        /// </summary>
        private enum SiralamaTipleri_DersBazinda_Okul
        {
            [System.ComponentModel.Description("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_NetSayisinaGore")]
            NetSayisinaGore = 1,
            [System.ComponentModel.Description("OkulBazindaBasariSiralari_SiralamaTipleri_DersBazinda_OkulAdinaGore")]
            OkulAdinaGore = 2
        }
        /// <summary>
        /// 0-based: OkulAdinaGore is 0 and KatilimYuzdesineGore is 1.
        /// </summary>
        private enum SiralamaTipleri_SinavKatilimOranlari
        {
            [System.ComponentModel.Description("SiralamaTipleri_SinavKatilimOranlari_OkulAdinaGore")]
            OkulAdinaGore = 0,
            [System.ComponentModel.Description("SiralamaTipleri_SinavKatilimOranlari_KatilimYuzdesineGore")]
            KatilimYuzdesineGore = 1
        }
        #endregion
        #region Event Handlers


        /// <summary>
        /// Runs the student-level outcome analysis report for the active exam and the selected
        /// classes, choosing the report by exam type.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_KazanimAnalizleri_OgrenciBazinda_Click(object sender, EventArgs e)
        {
            // Get runs before the switch because the switch reads SinavTurID from sinavlarBLL
            // after this call.
            sinavlarBLL.Get(currentUser.AktifSinavID);
            ReportParameters reportParameters = new ReportParameters();
            ReportParameter[] parameters = null;
            switch (sinavlarBLL.SinavTurID)
            {
                // YAZILI_SINAV and ArapcaKuranOkumaYazili share the _Yazili report, and any other
                // SinavTurleri value goes to the default report.
                case SinavTurleri.YAZILI_SINAV:
                case SinavTurleri.ArapcaKuranOkumaYazili:
                    reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OgrenciKazanimAnalizi_Yazili";
                    // Both branches send the same three parameters under the same names and only
                    // ReportPath differs, so a change to the parameters has to be made in both
                    // branches.
                    parameters = new ReportParameter[3];
                    parameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKazanimlar"));
                    parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    break;
                default:
                    reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_OgrenciKazanimAnalizi";
                    parameters = new ReportParameter[3];
                    parameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_KonuAnalizleri_OgrenciBazindaKazanimlar"));
                    parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
                    break;
            }
            // Report parameters are matched by name to those declared in the target report, so
            // names such as ReportHeader and xml must stay as that report declares them.
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }
        /// <summary>
        /// Class-level item analysis report; the fourth parameter, genel, is always sent as the
        /// string "0".
        /// </summary>
        protected void bLinkButton_OkulIciListeler_MaddeAnalizleri_SinifBazinda_Click(object sender, EventArgs e)
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_MaddeAnalizleriRpt";
            ReportParameter[] parameters = new ReportParameter[4];
            parameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri_SinifBazinda"));
            parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
            parameters[3] = new ReportParameter("genel", "0");

            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }
        /// <summary>
        /// Takes the same parameters as the plain class-level item analysis handler, including
        /// genel "0", but targets the _Detayli report with its own header key.
        /// </summary>
        protected void bLinkButton_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda_Click(object sender, EventArgs e)
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_MaddeAnalizleriRpt_Detayli";
            ReportParameter[] parameters = new ReportParameter[4];
            parameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_MaddeAnalizleri_Detayli_SinifBazinda"));
            parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
            parameters[3] = new ReportParameter("genel", "0");
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        /// <summary>
        /// The frequency analysis handlers put SINAVID first and send the header as SinavHeader and
        /// the class XML as sinifxml, which are different names from those used by the other
        /// handlers.
        /// </summary>
        protected void OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi_Click(object sender, EventArgs e)
        {
            // When checkSinifSelected returns false, the handler returns before any parameter is
            // built, so no report runs.
            if (!checkSinifSelected()) return;
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/SinifAnalizleri_YaziliSinavSinifSoruFrekansAnalizi";
            ReportParameter[] parameters = new ReportParameter[3];
            parameters[0] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[1] = new ReportParameter("SinavHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_SinifBazinda_FrekansAnalizi"));
            parameters[2] = new ReportParameter("sinifxml", SinifSelector.SelectedXML);
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }
        /// <summary>
        /// Differs from the class-level frequency handler only in its report path and header
        /// resource key.
        /// </summary>
        protected void OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected()) return;
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/SinifAnalizleri_YaziliSinavOkulSoruFrekansAnalizi";
            ReportParameter[] parameters = new ReportParameter[3];
            parameters[0] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[1] = new ReportParameter("SinavHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_OkulBazinda_FrekansAnalizi"));
            parameters[2] = new ReportParameter("sinifxml", SinifSelector.SelectedXML);
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }
        /// <summary>
        /// Differs from the other two frequency handlers only in its report path and header
        /// resource key.
        /// </summary>
        protected void OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi_Click(object sender, EventArgs e)
        {
            if (!checkSinifSelected()) return;
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/SinifAnalizleri_YaziliSinavSinavSoruFrekansAnalizi";
            ReportParameter[] parameters = new ReportParameter[3];
            parameters[0] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[1] = new ReportParameter("SinavHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_SoruAnalizleri_SinavBazinda_FrekansAnalizi"));
            parameters[2] = new ReportParameter("sinifxml", SinifSelector.SelectedXML);
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        /// <summary>
        /// Sends the header, the active exam ID and the selected classes as xml to the class lesson
        /// net percentage report.
        /// </summary>
        protected void ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde_Click(object sender, EventArgs e)
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_SinifDersNetYuzde";
            ReportParameter[] parameters = new ReportParameter[3];
            parameters[0] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDersNetYuzde"));
            parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        protected void ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi_Click(object sender, EventArgs e)
        {
            ReportParameters reportParameters = new ReportParameters();

            reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_SinifPuanFrekansListesi";
            ReportParameter[] parameters = new ReportParameter[4];
            // The header is the resource string formatted with the display text of the selected
            // score type, and parameter 3 sends that same item's value, so the header text and the
            // ID always come from the same selection.
            parameters[0] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifPuanFrekansListesi_Report"), bDropDownList_SinifPuanFrekansListesi_PuanTuru.SelectedItem.Text));
            parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
            parameters[3] = new ReportParameter(SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID, bDropDownList_SinifPuanFrekansListesi_PuanTuru.SelectedValue);
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        protected void ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi_Click(object sender, EventArgs e)
        {
            ReportParameters reportParameters = new ReportParameters();
            // SonucTipi is 1 by default and becomes 2 only when BRadioButton_Dogru is checked; it
            // is sent in string form, for example "2".
            int sonucTipi = 1;
            if (BRadioButton_Dogru.Checked)
                sonucTipi = 2;
            reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_Sinif_Ders_PuanFrekansListesi";
            ReportParameter[] parameters = new ReportParameter[5];
            // The header text and SINAVPUANTIPID come from
            // bDropDownList_SinifDers_PuanFrekansListesi, a different drop-down from the one used
            // by the class score frequency list.
            parameters[0] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("ReportWizard_OkulIciListeler_SinifAnalizleri_SinifDers_PuanFrekansListesi_Report"), bDropDownList_SinifDers_PuanFrekansListesi.SelectedItem.Text));
            parameters[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            parameters[2] = new ReportParameter("xml", SinifSelector.SelectedXML);
            parameters[3] = new ReportParameter(SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID, bDropDownList_SinifDers_PuanFrekansListesi.SelectedValue);
            parameters[4] = new ReportParameter("SonucTipi", sonucTipi.ToString());
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }
        protected void bLinkButton_OkulIciListeler_SinavaGirmeyenOgrenciler_Click(object sender, EventArgs e)
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/OkulIciListeler_SinavaGirmeyenOgrenciler";
            ReportParameter[] parameters = new ReportParameter[3];
            parameters[0] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            // The class XML goes under the name SiniflarXML for this report, and ReportHeader is
            // placed last in the array.
            parameters[1] = new ReportParameter("SiniflarXML", SinifSelector.SelectedXML);
            parameters[2] = new ReportParameter("ReportHeader", ResourceManager.GetString("ReportWizard_SinavaGirmeyenOgrenciler"));
            reportParameters.RptParameters = parameters;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }


        #endregion

    }
}
