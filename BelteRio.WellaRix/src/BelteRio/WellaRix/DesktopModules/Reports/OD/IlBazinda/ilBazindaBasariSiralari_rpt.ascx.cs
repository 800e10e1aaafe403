/*
 * Offers four ranking reports for the user's AktifSinavID through link buttons. On first load,
 * Page_Load fills the sort-order dropdowns from private enums and the score-type and course lists.
 * Each click builds a ReportParameter array and hands it, with a report path, to raporuCalistir,
 * which runs it through ReportManager on this Page. Three buttons go ahead only when isSbsSinavi
 * is true. The course button instead requires a selected course.
 */
using System;
using System.ComponentModel;
using BelteRio.GNL.Business;
using BelteRio.SNV.Enumeration;
using Microsoft.Reporting.WebForms;
using SinavPuanTipleriBLL = BelteRio.OD.Business.Entities.SinavPuanTipleriBLL;
using SinavDersleriBLL = BelteRio.SNV.Business.Entities.SinavDersleriBLL;
using SinavlarBLL = BelteRio.SNV.Business.Entities.SinavlarBLL;
using DersBLL = BelteRio.GNL.Business.Entities.DersBLL;

namespace BelteRio.WellaRix.DesktopModules.Reports.OD.IlBazinda
{
    public partial class ilBazindaBasariSiralari_rpt : BelteRio.GNL.Business.PortalModuleControl
    {
        /// <summary>
        /// Shared by every isSbsSinavi call. Each call runs Get again, so SinavTurID matches the
        /// current AktifSinavID.
        /// </summary>
        private SinavlarBLL sinavlarBLL = new SinavlarBLL();

        /// <summary>
        /// Bound through DataSourceEnum. The chosen item's SelectedValue is sent as the report's
        /// Order parameter.
        /// </summary>
        private enum SiralamaTipleri_DersBazinda : int
        {
            [Description("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_NetSayisinaGore")]
            NetSayisinaGore = 1,
            [Description("IlBazindaBasariSiralari_SiralamaTipleri_DersBazinda_IlceAdinaGore")]
            IlceAdinaGore = 2,
        }

        private enum SiralamaTipleri_OkulTuruPuanBazında : int
        {
            [Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore")]
            PuanaGore = 1,
            [Description("IlBazindaBasariSiralari_SiralamaTipleri_OkulTuruPuanBazinda_OkulTuruneGore")]
            IlceAdinaGore = 2,
        }

        /// <summary>
        /// Supplies the choices for three of the four sort dropdowns.
        /// </summary>
        private enum SiralamaTipleri_PuanBazinda : int
        {
            [Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_PuanaGore")]
            PuanaGore = 1,
            [Description("IlBazindaBasariSiralari_SiralamaTipleri_PuanBazinda_IlceAdinaGore")]
            IlceAdinaGore = 2,
        }

        #region Sayfa Yükleme
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                bDropDownList_SiralamaPuanBazinda.DataSourceEnum = typeof(SiralamaTipleri_PuanBazinda);
                bDropDownList_SiralamaDersBazinda.DataSourceEnum = typeof(SiralamaTipleri_DersBazinda);
                bDropDownList_SiralamaPuanBazinda_Dersler.DataSourceEnum = typeof(SiralamaTipleri_PuanBazinda);
                bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda.DataSourceEnum = typeof(SiralamaTipleri_PuanBazinda);

                // Score-type dropdowns show PUANTIPKODU and carry SINAVPUANTIPID as their value.
                // Each dropdown runs its own Find for the active SinavID.
                bDropDownList_PuanTuru.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                bDropDownList_PuanTuru.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                bDropDownList_PuanTuru.DataSource = new SinavPuanTipleriBLL().Find(base.currentUser.AktifSinavID);
                bDropDownList_PuanTuru.DataBind();

                bDropDownList_SinavDersleri.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                bDropDownList_SinavDersleri.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                // If this lookup returns no rows, SelectedItem stays null and the course report
                // click returns without running.
                bDropDownList_SinavDersleri.DataSource = new SinavDersleriBLL().Find_BySinavID(base.currentUser.AktifSinavID);
                bDropDownList_SinavDersleri.DataBind();

                bDropDownList_PuanTuru_Dersler.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                bDropDownList_PuanTuru_Dersler.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                bDropDownList_PuanTuru_Dersler.DataSource = new SinavPuanTipleriBLL().Find(base.currentUser.AktifSinavID);
                bDropDownList_PuanTuru_Dersler.DataBind();

                bDropDownList_OkulTurleri_PuanDerslerBazinda.DataTextField = SinavPuanTipleriBLL.DAL.SP_FIELD_PUANTIPKODU;
                bDropDownList_OkulTurleri_PuanDerslerBazinda.DataValueField = SinavPuanTipleriBLL.DAL.FIELD_SINAVPUANTIPID;
                bDropDownList_OkulTurleri_PuanDerslerBazinda.DataSource = new SinavPuanTipleriBLL().Find(base.currentUser.AktifSinavID);
                bDropDownList_OkulTurleri_PuanDerslerBazinda.DataBind();
            }
        }
        #endregion

        /// <summary>
        /// Loads the active Sinav into the shared field, then checks its type. Only SBS6Sinif,
        /// SBS7Sinif and SBS8Sinif return true, and every other type falls to default and returns
        /// false.
        /// </summary>
        private bool isSbsSinavi()
        {
            sinavlarBLL.Get(base.currentUser.AktifSinavID);
            switch (sinavlarBLL.SinavTurID)
            {
                case SinavTurleri.SBS6Sinif:
                case SinavTurleri.SBS7Sinif:
                case SinavTurleri.SBS8Sinif:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Wraps the path and parameters into ReportParameters and runs them against the current
        /// Page.
        /// </summary>
        private void raporuCalistir(string reportPath, ReportParameter[] parametreler)
        {
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = reportPath;
            reportParameters.RptParameters = parametreler;
            ReportManager reportManager = new ReportManager(Page, reportParameters);
            reportManager.Execute();
        }

        protected void bLinkButton_PuanBazinda_Click(object sender, EventArgs e)
        {
            // A non-SBS Sinav returns silently and no report is run.
            if (!isSbsSinavi())
                return;

            // The array length matches the three parameters filled by fixed index, and each name
            // must match what the report expects.
            ReportParameter[] parametreler = new ReportParameter[3];
            parametreler[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            parametreler[1] = new ReportParameter("ReportHeader", ResourceManager.GetString("IlBazindaBasariSiralari_MainPanel_Header"));
            parametreler[2] = new ReportParameter("Order", bDropDownList_SiralamaPuanBazinda.SelectedValue);
            raporuCalistir("/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanBazinda_SBS_Rpt", parametreler);
        }

        protected void bLinkButton_PuanTuru_Dersler_Click(object sender, EventArgs e)
        {
            if (!isSbsSinavi())
                return;

            // Same shape as the score report, with this section's header text and sort dropdown.
            ReportParameter[] parametreler = new ReportParameter[3];
            parametreler[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            parametreler[1] = new ReportParameter("ReportHeader", ResourceManager.GetString("IlBazindaBasariSiralari_PuanDerslerBazinda"));
            parametreler[2] = new ReportParameter("Order", bDropDownList_SiralamaPuanBazinda_Dersler.SelectedValue);
            raporuCalistir("/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanDerslerBazinda_SBS_Rpt", parametreler);
        }

        protected void bLinkButton_DersBazinda_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the course list is empty, so the exam has no courses to report.
            if (bDropDownList_SinavDersleri.SelectedItem == null)
                return;

            // Four slots are needed because this report also takes the selected SinavDersID.
            ReportParameter[] parametreler = new ReportParameter[4];
            parametreler[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            parametreler[1] = new ReportParameter("SinavDersID", bDropDownList_SinavDersleri.SelectedValue);
            // The selected course name is upper-cased with the current culture and placed into the
            // resource format string.
            parametreler[2] = new ReportParameter("ReportHeader", string.Format(ResourceManager.GetString("IlBazindaBasariSiralari_DersBazinda_Liste_Header"), bDropDownList_SinavDersleri.SelectedItem.Text.ToUpper()));
            // The course report takes its order from its own dropdown, bound to
            // SiralamaTipleri_DersBazinda.
            parametreler[3] = new ReportParameter("Order", bDropDownList_SiralamaDersBazinda.SelectedValue);
            raporuCalistir("/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_DersBazinda_SBS_Rpt", parametreler);
        }

        protected void bLinkButton_OkulTurleri_PuanDerslerBazinda_Click(object sender, EventArgs e)
        {
            // Like the other score reports, this one runs only for SBS types.
            if (!isSbsSinavi())
                return;

            ReportParameter[] parametreler = new ReportParameter[3];
            parametreler[0] = new ReportParameter("SinavID", base.currentUser.AktifSinavID);
            parametreler[1] = new ReportParameter("ReportHeader", ResourceManager.GetString("IlBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda"));
            // The order comes from the school-type section's own sort dropdown.
            parametreler[2] = new ReportParameter("Order", bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda.SelectedValue);
            raporuCalistir("/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda_SBS_Rpt", parametreler);
        }
    }
}
