/*
 * Shows the program record stored for a chosen grade level and course as an expanded tree, and
 * prints it as a server report. Choosing a level fills the course list. Choosing a course looks up
 * its program, keeps the program's ID in ViewState and binds the tree to its nodes. The Report
 * button then passes that ID and a header to ReportManager. Each selection change first clears the
 * stored ID and the tree, so a report never uses a program from an earlier selection.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.KA.Business;
using BelteRio.GNL.Business;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Business.Entities;

public partial class DesktopModules_Reports_KA_OgretimPlanininHaftalaraGoreDagilimiRpt : BelteRio.GNL.Business.PortalModuleControl
{
    protected bDropDownList bDdlSeviye;
    protected bDropDownList bDdlDers;
    protected bActionBar bActBar;
    protected bTreeView tvOgretimProgrami;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Report is added first, and it is this button that ButtonList[0] enables and disables
            // in the selection handlers.
            bActBar.Add(ActionBarButtonType.Report, "RaporKazanim_RaporGetir", true, "", false);
            bActBar.Add(ActionBarButtonType.Cancel, "RaporKazanim_Iptal");

            LoadSeviye();
        }
    }    

    /// <summary>
    /// Repopulates the course list for the selected grade level. Index 0 is the blank category
    /// entry, so choosing it only clears the courses and the previous plan.
    /// </summary>
    protected void bDdlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Everything tied to the old level is reset first and the Report button is disabled,
        // because the courses and the program belong to the level.
        bDdlDers.Items.Clear();
        bActBar.ButtonList[0].Enabled = false;
        ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = null;
        tvOgretimProgrami.Nodes.Clear();
        if (bDdlSeviye.SelectedIndex != 0)
        {
            bDdlDers.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili, (BelteRio.GNL.Enumeration.Seviyeler)Convert.ToInt32(bDdlSeviye.SelectedValue));
            bDdlDers.DataTextField = DersBLL.DAL.FIELD_DERSADI;
            bDdlDers.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
            bDdlDers.DataBind();

            // The placeholder sits at index 0, which bDdlDers_SelectedIndexChanged treats as no
            // course chosen.
            bDdlDers.Items.Insert(0, ResourceManager.GetString("PleaseSelect"));
            bDdlDers.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Chooses the level category from the school group. A group other than Ilkogretim or
    /// Ortaogretim leaves EnumCategory unchanged.
    /// </summary>
    private void LoadSeviye()
    {
        bDdlSeviye.addDataSourceWithBlankCategory = true;

        switch (currentUser.OkulGrubu)
        {
            case BelteRio.GNL.Enumeration.OkulGrup.Ilkogretim:
                bDdlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(BelteRio.GNL.Enumeration.Seviyeler), BelteRio.GNL.Enumeration.Seviyeler.S01_TekliKazanim);   
                break;
            case BelteRio.GNL.Enumeration.OkulGrup.Ortaogretim:
                bDdlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(BelteRio.GNL.Enumeration.Seviyeler), BelteRio.GNL.Enumeration.Seviyeler.S09_Mesleki_ve_Teknik_Egitim);   
                break;
        }

        bDdlSeviye.DataSourceEnumCategory = typeof(BelteRio.GNL.Enumeration.Seviyeler);
        bDdlSeviye.SelectedIndex = 0;
    }

    /// <summary>
    /// Produces nothing when no program was found for the chosen course.
    /// </summary>
    private void raporGoruntule()
    {
        if (ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] == null)
            return;

        ReportParameters r = new ReportParameters();
        r.ReportPath = "/BelteRio.KA.Reports/YillikOgretimProgrami";

        ReportParameter[] rptParams = new ReportParameter[2];
        rptParams[0] = new ReportParameter(OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID, ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString());
        
        // The header is the school name, a line break, and then the resource format filled with
        // the level text, a space and the course text.
        string ders = bDdlSeviye.SelectedItem.Text.ToString() + " " + bDdlDers.SelectedItem.Text.ToString();
        string reportHeader = currentUser.OkulAdi + "\n" + string.Format(ResourceManager.GetString("RaporOgretimPlanininHaftalaraGoreDagilimiRpt_Header"), ders);
        
        rptParams[1] = new ReportParameter("ReportHeader", reportHeader);
        r.RptParameters = rptParams;
        ReportManager m = new ReportManager(Page, r);
        m.Execute();
    }


    protected void bDdlDers_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The button follows only the course choice, not whether a program exists; when none is
        // found, raporGoruntule returns early.
        bActBar.ButtonList[0].Enabled = (bDdlDers.SelectedIndex != 0);
        ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = null;
        tvOgretimProgrami.Nodes.Clear();

        DataSet d = OgretimProgramiBLL.FindByDersHavuzuID(bDdlDers.SelectedValue);
        // When the course has several programs, only the first returned row is used.
        if (d.Tables[0].Rows.Count > 0)
        {
            ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = d.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            tvOgretimProgrami.DataSource = DugumBLL.FindByOgretimProgramiID(ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString(), false);
            tvOgretimProgrami.DataBind();
            tvOgretimProgrami.ExpandAllNodes();
        }
    }

    protected void bActBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Cancel:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;

            case ActionBarButtonType.Report:
                // The report runs only when page validation passes.
                Page.Validate();
                if (Page.IsValid)
                {
                    raporGoruntule();                    
                }
                break;
        }
    }
}
