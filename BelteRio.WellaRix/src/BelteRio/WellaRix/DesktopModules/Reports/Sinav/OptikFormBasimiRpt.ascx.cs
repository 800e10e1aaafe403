/*
 * Lets the user pick classes or exam-distribution groups and print optical answer-form reports for
 * the active exam, with a top and left margin taken from the form. The tab strip decides how
 * SinifSelector is filled, and each print button reads the selected tab again to choose a report
 * path and parameter set. The user's school group (Ortaogretim or not) changes the report path for
 * several tab and button combinations. Every button handler stores the margins in session, builds
 * ReportParameters and passes them, with the page, to ReportManager.Execute.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Reports.Sinav
{
    public class OptikFormBasimiRpt : BelteRio.GNL.Business.PortalModuleControl
    {
        protected HtmlGenericControl Div1;
        protected bTabStript bTabStrip_Select;
        protected HtmlGenericControl divSinifSelector;
        /// <summary>
        /// Source of the sinifxml report parameter; what its SelectedXML holds depends on which
        /// load method the last tab click or first page load called.
        /// </summary>
        protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
        protected bLabel bLabel1;
        protected bTextBox bTextBox_TopMargin;
        protected bLabel bLabel2;
        protected bTextBox bTextBox_LeftMargin;
        protected bButton bButton_ope120;
        protected bLegendLabel bLegendLabelope120;
        protected bButton bButton1;
        protected bLegendLabel bLegendLabel2;
        protected bButton bButton_OzelForm1;
        protected bLegendLabel bLegendLabel3;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The selector is filled and the first tab chosen only on the first request, so a
            // postback keeps the user's selection.
            if (!Page.IsPostBack)
            {
                SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID, currentUser.Kullanici.UserID);
                bTabStrip_Select.SelectedIndex = 0;
            }

            // Runs on every request, postbacks included, so Ortaogretim users always see the
            // ope119A caption on the ope120 button's legend.
            if (currentUser.OkulGrubu == OkulGrup.Ortaogretim)
            {
                bLegendLabelope120.Text = ResourceManager.GetString("OptikFormBasimi_ope119A_Aciklama");
            }
        }

        protected void bTabStrip_Select_TabClick(object sender, TabStripEventArgs e)
        {
            // Each tab refills the same selector from a different source: tab "1" by exam, school
            // and user, tab "2" with distribution classes, tab "3" with distribution groups. Any
            // other tab value leaves the selector unchanged.
            switch (e.Tab.Value)
            {
                case "1":
                    SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID, currentUser.Kullanici.UserID);
                    break;
                case "2":
                    SinifSelector.loadSinavDagitimSiniflari();
                    break;
                case "3":
                    SinifSelector.loadSinavDagitimGruplar();
                    break;

            }
        }

        protected void bButton_ope120_Click(object sender, System.EventArgs e)
        {
            string sinifXML = SinifSelector.SelectedXML;
            // A decimal comma becomes a point and the unit is appended, so an entry of "1,5" is
            // stored as "1.5cm". The text is not otherwise checked.
            Session["RS_TOPMARGIN"] = bTextBox_TopMargin.Text.Replace(",", ".") + "cm";
            Session["RS_LEFTMARGIN"] = bTextBox_LeftMargin.Text.Replace(",", ".") + "cm";

            SinavlarBLL sinavHesaplananlar = new SinavlarBLL();
            // Loads the active exam so that its SeviyeID can be sent as the numeric "seviye"
            // parameter.
            sinavHesaplananlar.Get(currentUser.AktifSinavID);

            ReportParameters p = new ReportParameters();

            Microsoft.Reporting.WebForms.ReportParameter[] parameters = null;

            // Tab "1" uses the class report; tabs "2" and "3" use the distribution report.
            if (bTabStrip_Select.SelectedTab.Value == "1")
            {
                if (currentUser.OkulGrubu == OkulGrup.Ortaogretim)
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_ope119A";
                    
                }
                else
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_ope120";                    
                }

                parameters = new Microsoft.Reporting.WebForms.ReportParameter[3]{
                            new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifXML)
                              , new Microsoft.Reporting.WebForms.ReportParameter("KurumAdi", currentUser.OkulAdi)
                              , new Microsoft.Reporting.WebForms.ReportParameter("seviye", ((int)sinavHesaplananlar.SeviyeID).ToString())};
            }

            // For Ortaogretim schools the distribution report gets the same three parameters as
            // the class report plus SinavID; for other schools it gets only SinavID and sinifxml.
            if (bTabStrip_Select.SelectedTab.Value == "2" || bTabStrip_Select.SelectedTab.Value == "3")
            {
                if (currentUser.OkulGrubu == OkulGrup.Ortaogretim)
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_ope119A_sinavDagitim";

                    parameters = new Microsoft.Reporting.WebForms.ReportParameter[4]{
                            new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifXML)
                              , new Microsoft.Reporting.WebForms.ReportParameter("KurumAdi", currentUser.OkulAdi)
                              , new Microsoft.Reporting.WebForms.ReportParameter("seviye", ((int)sinavHesaplananlar.SeviyeID).ToString())
                              , new Microsoft.Reporting.WebForms.ReportParameter("SinavID", currentUser.AktifSinavID)};
                }
                else
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_ope120_sinavDagitim";

                    parameters = new Microsoft.Reporting.WebForms.ReportParameter[2]{
                              new Microsoft.Reporting.WebForms.ReportParameter("SinavID", currentUser.AktifSinavID)
                              , new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifXML)};
                }
            }

            // If the selected tab is none of "1", "2" or "3", parameters is still null here and no
            // report path has been set.
            p.RptParameters = parameters;
            ReportManager rm = new ReportManager(Page, p);
            rm.Execute();
        }


        /// <summary>
        /// Same margin and exam handling as the ope120 button, but the report path does not depend
        /// on the school group, and every tab other than "1" uses the distribution report.
        /// </summary>
        protected void bButton_ygsMAC_Click(object sender, System.EventArgs e)
        {
            string sinifXML = SinifSelector.SelectedXML;
            Session["RS_TOPMARGIN"] = bTextBox_TopMargin.Text.Replace(",", ".") + "cm";
            Session["RS_LEFTMARGIN"] = bTextBox_LeftMargin.Text.Replace(",", ".") + "cm";

            SinavlarBLL sinavHesaplananlar = new SinavlarBLL();
            sinavHesaplananlar.Get(currentUser.AktifSinavID);            

            ReportParameters p = new ReportParameters();

            Microsoft.Reporting.WebForms.ReportParameter[] parameters = null;

            if (bTabStrip_Select.SelectedTab.Value == "1")
            {
                p.ReportPath = "/BelteRio.SNV.Reports/optik_ygs_mac";
                parameters = new Microsoft.Reporting.WebForms.ReportParameter[3]{
                            new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifXML)
                              , new Microsoft.Reporting.WebForms.ReportParameter("KurumAdi", currentUser.OkulAdi)
                              , new Microsoft.Reporting.WebForms.ReportParameter("seviye", ((int)sinavHesaplananlar.SeviyeID).ToString())};
            }
            else
            {
                p.ReportPath = "/BelteRio.SNV.Reports/optik_ygs_mac_sinavDagitim";

                parameters = new Microsoft.Reporting.WebForms.ReportParameter[2]{
                              new Microsoft.Reporting.WebForms.ReportParameter("sinavid", currentUser.AktifSinavID)
                              , new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifXML)};
            }

            p.RptParameters = parameters;
            ReportManager rm = new ReportManager(Page, p);
            rm.Execute();
        }

        /// <summary>
        /// Unlike the other two buttons, this one does not load the exam, so no "seviye" is sent.
        /// It always passes the same two parameters and only the report path varies.
        /// </summary>
        protected void bButton_OzelForm1_Click(object sender, System.EventArgs e)
        {
            string sinifXML = SinifSelector.SelectedXML;
            Session["RS_TOPMARGIN"] = bTextBox_TopMargin.Text.Replace(",", ".") + "cm";
            Session["RS_LEFTMARGIN"] = bTextBox_LeftMargin.Text.Replace(",", ".") + "cm";

            ReportParameters p = new ReportParameters();

            // Tabs "1" and "3" choose the report by school group; tab "2" uses one distribution
            // report for every school group.
            if (bTabStrip_Select.SelectedTab.Value == "3")
            {
                if (currentUser.OkulGrubu == OkulGrup.Ortaogretim)
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_CalvirelIl_IO";
                }
                else
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_CalvirelIl";
                }
            }

            if (bTabStrip_Select.SelectedTab.Value == "2")
            {
                p.ReportPath = "/BelteRio.SNV.Reports/optik_CalvirelIl_sinavDagitim";
            }

            if (bTabStrip_Select.SelectedTab.Value == "1")
            {
                if (currentUser.OkulGrubu == OkulGrup.Ortaogretim)
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_CalvirelIl_IO_sinifxml";
                }
                else
                {
                    p.ReportPath = "/BelteRio.SNV.Reports/optik_calvirelIl_sinifxml";
                }
            }

            p.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[2]{
                              new Microsoft.Reporting.WebForms.ReportParameter("SinavID", currentUser.AktifSinavID)
                              , new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifXML)};
            ReportManager rm = new ReportManager(Page, p);
            rm.Execute();
        }
    }
}
