/*
 * Lets a user pick a level and then a course-pool entry, shows that course's programme as an
 * expanded tree, and requests a yearly plan report for it. The chosen programme ID is kept in
 * ViewState between postbacks. The level handler clears it, the course handler sets it from the
 * first matching programme row, and the report method quits silently when it is absent. The first
 * action-bar button is the report button; it is enabled only while a course other than the prompt
 * item is selected.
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
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.KA.Business;
using Microsoft.Reporting.WebForms;
using BelteRio.KA.Business.Entities;

public partial class DesktopModules_Reports_KA_DerseGoreYillikPlan : PortalModuleControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Buttons are added only on first load; the report button is added first, so it is
            // ButtonList[0], which the dropdown handlers toggle.
            bActBar.Add(ActionBarButtonType.Report, "RaporKazanim_RaporGetir", true, "", false);
            bActBar.Add(ActionBarButtonType.Back, "RaporKazanim_Iptal");
            LoadSeviye();
        }
    }

    protected void bDdlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        bDdlDers.Items.Clear();
        // A new level makes the course list, the button state and the stored programme ID stale,
        // so all three are reset before reloading.
        bActBar.ButtonList[0].Enabled = false;
        this.ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = null;
        // Index 0 is the blank entry, so choosing it leaves the course list empty.
        if (bDdlSeviye.SelectedIndex != 0)
        {
            bDdlDers.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili, (Seviyeler)Convert.ToInt32(bDdlSeviye.SelectedValue));
            bDdlDers.DataTextField = DersBLL.DAL.FIELD_DERSADI;
            // Values are course-pool IDs, which the course handler uses to look up the programme.
            bDdlDers.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
            bDdlDers.DataBind();
            // The prompt item is inserted at index 0 after binding, and the course handler treats
            // index 0 as no selection.
            bDdlDers.Items.Insert(0, ResourceManager.GetString("PleaseSelect"));
            bDdlDers.SelectedIndex = 0;
        }
    }

    protected void bDdlDers_SelectedIndexChanged(object sender, EventArgs e)
    {
        bActBar.ButtonList[0].Enabled = bDdlDers.SelectedIndex == 0 ? false : true;
        
        // Cleared before the lookup so that a course with no programme keeps no ID from an earlier
        // choice; the report method then returns without a report.
        this.ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = null;
        DataSet ds = OgretimProgramiBLL.FindByDersHavuzuID(bDdlDers.SelectedValue);
        if (ds.Tables[0].Rows.Count > 0)
        {
            // When several programmes match, only the first row's ID is used.
            this.ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = ds.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            tvOgretimProgrami.DataSource = DugumBLL.FindByOgretimProgramiID(string.Format("{0}", (string)this.ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID]), false);
            tvOgretimProgrami.DataBind();
            tvOgretimProgrami.ExpandAllNodes();
        }
    }

    protected void bActBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Back:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Report:
                // Validators run first, and the report is requested only if all of them pass.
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
        bDdlSeviye.addDataSourceWithBlankCategory = true;
        // School groups other than these two leave EnumCategory unset.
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

    /// <summary>
    /// Rapor Raporları için parametreler set edilir ve raporun ReportViewer param gönderilir.
    /// </summary>
    private void raporGoruntule()
    {
        // Covers a course with no programme and a report click before any course was chosen.
        if (this.ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] == null)
            return;
            
        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.KA.Reports/DerseGoreYillikPlanRpt";
        reportParameters.RptParameters = new ReportParameter[] { 
            new ReportParameter(OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID, (string)this.ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID]),
            new ReportParameter("ReportHeader", currentUser.OkulAdi + "\n" + string.Format(ResourceManager.GetString("RaporOgretimProgrami_Header"),
                                                                                            bDdlSeviye.SelectedItem.Text.ToString() + " " + bDdlDers.SelectedItem.Text.ToString()))};

        ReportManager RptManager = new ReportManager(Page, reportParameters);
        RptManager.Execute();
    }
}
