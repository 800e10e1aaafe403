/*
 * Runs one of three server reports over the nodes checked in the konuSecimi tree, for the user's
 * school and education year. On the first load it sets up the topic selector with check boxes and
 * fills the class selector for that school and year. Each button gets the checked nodes as an ID
 * XML list from FindCheckedNodes and wraps the user's school ID the same way. It then hands these
 * to ReportManager with a report path and header. The class-based and student-based buttons also
 * require at least one class and add the class XML.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.Web.ToolboxControls.Component;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using Telerik.WebControls;
using BelteRio.SB.Business.Entities;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Reports.Izleme
{
    public partial class KazanimAnalizleri : BelteRio.GNL.Business.PortalModuleControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, so postbacks from the buttons do not reload
            // the class selector or reset the topic options.
            if (Page.IsPostBack)
                return;
            
            konuSecimi.ActionBarAdd = false;
            // Check boxes are required here, because FindCheckedNodes reads the tree's
            // CheckedNodes; without them no node could be selected.
            konuSecimi.CheckBoxAdd = true;
            konuSecimi.IsShowOnlyFilledKonu = false;
            SinifSelector.loadOkulSiniflari(currentUser.RealOkulID, currentUser.EgitimYili);
        }

        protected void BButton_KazanimListesiSinifBazinda_Click(object sender, EventArgs e)
        {
            string dugumIDler = FindCheckedNodes();
            string sinifIDler = SinifSelector.SelectedXML;
            // An empty SelectedXML means no class was picked, so the user sees the message and no
            // report runs. Only the class list is checked; the node XML goes through as built.
            if (sinifIDler == "")
            {
                new bMessageBox(this).showMessage("KazanimAnalizi_SinifDugumSecilmedi");
                return;
            }

            // The school parameter is an XML ID list that holds just the current user's OkulID.
            ArrayList moduleArrayList = new ArrayList();
            moduleArrayList.Add(currentUser.OkulID);
            string okulXML = XMLList.getIDListAsXML(moduleArrayList);

            ReportParameters rptParameters = new ReportParameters();
            rptParameters.ReportPath = "/EVRORIO.ZL.Reports/KazanimListeleri_Sinif_Dugum_Sinav";
            // Five parameters, in order: header, node XML, school XML, class XML and
            // education-year ID. The header is the school name, a line break, then the report
            // title.
            ReportParameter[] parameters = new ReportParameter[5];

            parameters[0]=new ReportParameter("ReportHeader",currentUser.OkulAdi+"\nSINIF BAZINDA KAZANIM LİSTESİ");
            parameters[1]=new ReportParameter("dugumXML", dugumIDler);
            parameters[2]=new ReportParameter("okulXML", okulXML);
            parameters[3]=new ReportParameter("sinifXML", sinifIDler);
            // The parameter name comes from the education-year ID field constant, and its value is
            // the numeric value of the user's EgitimYili enum.
            parameters[4] = new ReportParameter(DersYillariBLL.DAL.FIELD_EGITIMYILIID, ((int)currentUser.EgitimYili).ToString());

            rptParameters.RptParameters = parameters;

            ReportManager mngReport = new ReportManager(this.Page, rptParameters);
            mngReport.Execute();
        }

        protected void BButton_KazanimListesiOgrenciBazinda_Click(object sender, EventArgs e)
        {
            string dugumIDler = FindCheckedNodes();
            string sinifIDler = SinifSelector.SelectedXML;
            // This is the same class check as the class-based report; only the report path and
            // header differ.
            if (sinifIDler == "")
            {
                new bMessageBox(this).showMessage("KazanimAnalizi_SinifDugumSecilmedi");
                return;
            }

            ArrayList moduleArrayList = new ArrayList();
            moduleArrayList.Add(currentUser.OkulID);
            string okulXML = XMLList.getIDListAsXML(moduleArrayList);

            ReportParameters rptParameters = new ReportParameters();
            rptParameters.ReportPath = "/EVRORIO.ZL.Reports/KazanimListeleri_Sinif_Ogrenci_Dugum_Sinav";
            ReportParameter[] parameters = new ReportParameter[5];

            parameters[0] = new ReportParameter("ReportHeader", currentUser.OkulAdi + "\nÖĞRENCİ BAZINDA KAZANIM LİSTESİ");
            parameters[1] = new ReportParameter("dugumXML", dugumIDler);
            parameters[2] = new ReportParameter("okulXML", okulXML);
            parameters[3] = new ReportParameter("sinifXML", sinifIDler);
            parameters[4] = new ReportParameter(DersYillariBLL.DAL.FIELD_EGITIMYILIID, ((int)currentUser.EgitimYili).ToString());

            rptParameters.RptParameters = parameters;

            ReportManager mngReport = new ReportManager(this.Page, rptParameters);
            mngReport.Execute();
        }

        protected void BButton_KazanimListesi_Click(object sender, EventArgs e)
        {
            string dugumIDler = FindCheckedNodes();

            ArrayList moduleArrayList = new ArrayList();
            moduleArrayList.Add(currentUser.OkulID);
            string okulXML = XMLList.getIDListAsXML(moduleArrayList);

            ReportParameters rptParameters = new ReportParameters();
            rptParameters.ReportPath = "/EVRORIO.ZL.Reports/KazanimListeleri_Dugum_Sinav";
            // The general report needs no class selection, so it sends four parameters with no
            // class XML; the education-year ID moves to index 3.
            ReportParameter[] parameters = new ReportParameter[4];

            parameters[0] = new ReportParameter("ReportHeader", currentUser.OkulAdi + "\nGENEL KAZANIM LİSTESİ");
            parameters[1] = new ReportParameter("dugumXML", dugumIDler);
            parameters[2] = new ReportParameter("okulXML", okulXML);
            parameters[3] = new ReportParameter(DersYillariBLL.DAL.FIELD_EGITIMYILIID, ((int)currentUser.EgitimYili).ToString());

            rptParameters.RptParameters = parameters;

            ReportManager mngReport = new ReportManager(this.Page, rptParameters);
            mngReport.Execute();
        }

        /// <summary>
        /// Agaç üzerinde seçili olan düğümlerini bulur.
        /// </summary>
        private string FindCheckedNodes()
        {
            // The tree is looked up by its ID "TK" inside the konuSecimi control. The cast throws
            // if the control found there is not a bTreeView.
            bTreeView bTreeViewKazanimlar = (bTreeView)(konuSecimi.FindControl("TK"));
            ArrayList alList = new ArrayList();

            foreach (RadTreeNode rtnKonu in bTreeViewKazanimlar.CheckedNodes)
            {
                // Only checked nodes whose "sl" attribute equals "1" go into the list. Any other
                // checked node, or one without that attribute, is skipped.
                bool isLeaf = rtnKonu.Attributes["sl"] == "1";

                if (isLeaf)
                {
                    alList.Add(rtnKonu.Value);
                }
            }

            return XMLList.getIDListAsXML(alList);
        }
    }
}
