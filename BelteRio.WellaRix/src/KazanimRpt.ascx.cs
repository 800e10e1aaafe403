/*
 * Lets a user choose a level and a course, then opens a report filtered by both IDs with the
 * school name as its header. Which levels are offered depends on the user's licence type and
 * school group. The report button is index 0 of the action bar and is enabled only once a course
 * other than the prompt item is chosen. Changing the level disables it again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Data;
using BelteRio.Web.ToolboxControls.Component;
using Microsoft.Reporting.WebForms;

public partial class Reports_KazanimRpt : PortalModuleControl
{ 
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bActBar.Add(ActionBarButtonType.Report, "RaporKazanim_RaporGetir", true, "", false);
            bActBar.Add(ActionBarButtonType.Back, "RaporKazanim_Iptal");
            LoadSeviye();
        }
    }

    protected void bDdlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        bDdlDers.Items.Clear();
        // The report button stays off until a course is picked again for the new level.
        bActBar.ButtonList[0].Enabled = false;
        if (bDdlSeviye.SelectedIndex != 0)
        {
            bDdlDers.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili, (Seviyeler)Convert.ToInt32(bDdlSeviye.SelectedValue));
            bDdlDers.DataTextField = DersBLL.DAL.FIELD_DERSADI;
            // Unlike the yearly plan screen, the values here are course IDs, which go straight to
            // the report.
            bDdlDers.DataValueField = DersBLL.DAL.FIELD_DERS_ID;
            bDdlDers.DataBind();
            bDdlDers.Items.Insert(0, ResourceManager.GetString("PleaseSelect"));
            bDdlDers.SelectedIndex = 0;
        }
    }

    protected void bDdlDers_SelectedIndexChanged(object sender, EventArgs e)
    {
        bActBar.ButtonList[0].Enabled = bDdlDers.SelectedIndex == 0 ? false : true;
    }

    protected void bActBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Back:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Report:
                Page.Validate();
                if (Page.IsValid)
                {
                    raporGoruntule();
                }
                break;
        }
    }

    /// <summary>
    /// Seviyeler DropDown Component
    /// </summary>
    private void LoadSeviye()
    {
        if (currentUser.LisansTipi == LisansTipleri.Eski) //Lisansı eski olanlar Hazırlık Seviyesi Listelenmesin...
        {
            bDdlSeviye.DataSourceEnum = typeof(Seviyeler);
            // Removing by index relies on the enum's list order; index 0 stays selected
            // afterwards.
            bDdlSeviye.Items.Remove(bDdlSeviye.Items[1]);
            bDdlSeviye.SelectedIndex = 0;
        }
        else
        {
            // The blank first entry makes index 0 mean "no level", which the level handler checks;
            // school groups other than these two leave EnumCategory unset.
            bDdlSeviye.addDataSourceWithBlankCategory = true;
            switch (currentUser.OkulGrubu)
            {
                case OkulGrup.Ilkogretim:
                    bDdlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.ilk_ogretim_1_5_sinif);
                    break;
                case OkulGrup.Ortaogretim:
                    bDdlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.ortaogretim_9_sinif);
                    break;
            }
            bDdlSeviye.DataSourceEnumCategory = typeof(Seviyeler);
            bDdlSeviye.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Rapor Raporları için parametreler set edilir ve raporun ReportViewer param gönderilir.
    /// </summary>
    private void raporGoruntule()
    {
        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.KA.Reports/KazanimRpt";
        // Parameter names come from the DAL field constants, so they have to match the names the
        // report expects.
        reportParameters.RptParameters = new ReportParameter[] { 
            new ReportParameter(SeviyeBLL.DAL.FIELD_SEVIYE_ID, bDdlSeviye.SelectedValue),
            new ReportParameter(DersBLL.DAL.FIELD_DERS_ID, bDdlDers.SelectedValue),
            new ReportParameter("ReportHeader", currentUser.OkulAdi)};

        ReportManager RptManager = new ReportManager(Page, reportParameters);
        RptManager.Execute();
    }
}
