/*
 * Lets a user pick exams and a district, then runs one of two server reports for that district. On
 * first load the exam selector is loaded for the user's school, and the district list is filled by
 * following the institution's chain: institution, contact info, address, district, province. Main
 * institutions get every district of their province, and other institutions get only their own
 * district. Users in the MEM administration role are then pinned read-only to their assigned
 * district. Both click handlers build the same four report parameters from the district list and
 * the exam selector, and differ only in the report path they run.
 */
using FENRARIO.WEBDershane.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.WellaRix.DesktopModules.Reports;
using BelteRio.WellaRix.DesktopModules.Reports.OD;
using BelteRio.WellaRix.DesktopModules.Reports.OD.Selectors;
using Microsoft.Reporting.WebForms;
using System;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Charting;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Izleme
{
    public partial class GecmisSinavAnalizleriIlIlce : PortalModuleControl
    {

        #region webeevent
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first request keeps the user's district choice across postbacks,
            // because refilling would reset the selection before the click handlers read it.
            if (!Page.IsPostBack)
            {
                SinavSelector.load(currentUser.OkulID);
                FillIlceDropDownList(bDropDownList_IlceListeleri_IlceAdi);
            }
        }

        /// <summary>
        /// Each lookup runs only if the previous one found something. An empty contact ID, an empty
        /// contact record ID or a zero district ID leaves the list empty, but the role check at the
        /// end still runs.
        /// </summary>
        private void FillIlceDropDownList(Web.ToolboxControls.Component.bDropDownList bdropDownListIlce)
        {
            bdropDownListIlce.Items.Clear();
            KurumBLL kurumBll = new KurumBLL();
            kurumBll.KurumID = currentUser.KurumID;
            kurumBll.Get();

            if (kurumBll.IletisimBilgiID != string.Empty)
            {
                IletisimBilgiBLL iBll = new IletisimBilgiBLL();
                iBll.ConvertToEntity(
                    IletisimBilgiBLL.Get(kurumBll.IletisimBilgiID));

                if (iBll.IletisimBilgiID != string.Empty)
                {
                    AdresBLL aBll = new AdresBLL();
                    aBll.ConvertToEntity(
                        AdresBLL.Get(iBll.AdresID));

                    if (aBll.IlceID != 0)
                    {
                        IlceBLL ilceBll = new IlceBLL();
                        ilceBll.ConvertToEntity(
                            IlceBLL.Get(aBll.IlceID.ToString()));

                        // Main institutions see every district in the province of their own
                        // district, found through that district's IlID; other institutions get one
                        // item for their own district.
                        if (currentUser.isAnaKurum)
                        {
                            bdropDownListIlce.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
                            bdropDownListIlce.DataTextField = IlceBLL.DAL.FIELD_ILCEADI;

                            bdropDownListIlce.DataSource = IlceBLL.Find_ByIlID(Convert.ToInt32(ilceBll.IlID));
                            bdropDownListIlce.DataBind();
                            // A leading item whose text is Belirtilmemiş gets the value -1, which
                            // the click handlers treat as the no-district case.
                            if (bdropDownListIlce.Items[0].Text.Trim() == "Belirtilmemiş") bdropDownListIlce.Items[0].Value = "-1";
                        }
                        else
                        {
                            bdropDownListIlce.Items.Add(new ListItem(ilceBll.IlceAdi, ilceBll.IlceID.ToString()));
                        }
                    }
                }
            }

            // Burada MEM Kullanici varsa onun şartları var İlçe dropdowna sadece kendi ait olan ilçe alinip alinmayacaği kontrol ediliyor.
            if (currentUser.Kullanici.isInRole(Roller.MEM_AdministrationOfMEMSystem))
            {
                // The assigned district ID is looked up for the current user and written as the
                // selected value over the bound list, and ReadOnly keeps the user from changing
                // it.
                bdropDownListIlce.SelectedValue = new PortalUsersBLL().GetMEMUserIlceIDByUserId(currentUser.Kullanici.UserID).ToString();
                bdropDownListIlce.ReadOnly = true;
            }
        }

        protected void blinkButton_Ders_Click(object sender, EventArgs e)
        {
            ReportParameters repParams = new ReportParameters();
            // Parameters in order: the district ID, the exam list type as its integer enum value,
            // a header text, and the selected exams as XML from the selector.
            ReportParameter[] rParams = new ReportParameter[4];
            rParams[0] = new ReportParameter("IlceID", bDropDownList_IlceListeleri_IlceAdi.SelectedValue);
            rParams[1] = new ReportParameter("SinavTurID", ((int)SinavSelector.sinavListeTuru).ToString());

            // For -1 the header has no district name; otherwise the selected district's text is
            // formatted into the header resource.
            if (bDropDownList_IlceListeleri_IlceAdi.SelectedValueInt32 == -1)
            {
                rParams[2] = new ReportParameter("ReportHeader", ResourceManager.GetString("GecmisSinavAnalizleriIlIlce_DersHeaderSinav"));
            }
            else
            {
                rParams[2] = new ReportParameter("ReportHeader",
                    string.Format(ResourceManager.GetString("GecmisSinavAnalizleriIlIlce_DersHeader") ,bDropDownList_IlceListeleri_IlceAdi.SelectedItem.Text));
            }

                rParams[3] = new ReportParameter("sinavxml", SinavSelector.SelectedXML);

            repParams.ReportPath = "/K12GARTEDOR.ZL.Reports/IlceListeleri_Sinav_Dersleri";
            repParams.RptParameters = rParams;
            ReportManager rep = new ReportManager(this.Page, repParams);
            rep.Execute();
        }

        /// <summary>
        /// Builds the same parameters as blinkButton_Ders_Click and only the report path differs,
        /// so a parameter change belongs in both handlers to keep the two reports consistent.
        /// </summary>
        protected void blinkButton_SinavDers_Click(object sender, EventArgs e)
        {
            ReportParameters repParams = new ReportParameters();
            ReportParameter[] rParams = new ReportParameter[4];
            rParams[0] = new ReportParameter("IlceID", bDropDownList_IlceListeleri_IlceAdi.SelectedValue);
            rParams[1] = new ReportParameter("SinavTurID", ((int)SinavSelector.sinavListeTuru).ToString());
            if (bDropDownList_IlceListeleri_IlceAdi.SelectedValueInt32 == -1)
            {
                rParams[2] = new ReportParameter("ReportHeader", ResourceManager.GetString("GecmisSinavAnalizleriIlIlce_DersHeaderSinav"));
            }
            else
            {
                rParams[2] = new ReportParameter("ReportHeader",
                    string.Format(ResourceManager.GetString("GecmisSinavAnalizleriIlIlce_DersHeader"), bDropDownList_IlceListeleri_IlceAdi.SelectedItem.Text));
            }
            
            
            rParams[3] = new ReportParameter("sinavxml", SinavSelector.SelectedXML);

            repParams.ReportPath = "/K12GARTEDOR.ZL.Reports/IlceListeleri_SinavDersleri_RPT";
            repParams.RptParameters = rParams;
            ReportManager rep = new ReportManager(this.Page, repParams);
            rep.Execute();
        }
        #endregion
    }
}
