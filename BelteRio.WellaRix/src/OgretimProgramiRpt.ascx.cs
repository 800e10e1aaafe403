/*
 * Lets the user pick a level and then a lesson pool, shows that pool's teaching program as a fully
 * expanded tree, and runs one of two reports on it from the action bar. Picking a level resets the
 * lesson list, the tree, the stored program ID and both report buttons, then reloads the lessons
 * for the user's school and education year. Picking a lesson looks up its programs and stores the
 * first one's ID in ViewState, which raporGoruntule needs before it builds a report. The Ara
 * button runs the program report and the RemoveColumns button runs the question-count report, each
 * only after page validation passes.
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
using BelteRio.SB.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using Microsoft.Reporting.WebForms;
using BelteRio.Web.ToolboxControls.Component;

public partial class Reports_OgretimProgramiRpt : BelteRio.GNL.Business.PortalModuleControl
{
    #region Form Alanlari

    /// <summary>
    /// ASP.NET assigns protected fields from markup controls with the same IDs, so these names must
    /// match the control IDs.
    /// </summary>
    protected bLabel bLblSeviye;
    protected bDropDownList bDdlSeviye;
    
    protected bLabel bLblDers;
    protected bDropDownList bDdlDers;

    protected bActionBar bActBar;
    protected bTreeView tvOgretimProgrami;
    #endregion

    #region Event Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        // The action bar buttons and the level list are set up only on the first request, not on
        // postbacks.
        if (!IsPostBack)
        {
            #region ActionBar
            bActBar.Add(ActionBarButtonType.Ara, "RaporKazanim_RaporGetir",true,"",false);
            bActBar.Add(ActionBarButtonType.RemoveColumns, "RaporKazanim_SoruSayilari", true, "", false);
            bActBar.Add(ActionBarButtonType.Iptal);
            // The tooltip is set through ButtonList index 1, the position of the second Add call;
            // the change handlers enable or disable indices 0 and 1 together.
            bActBar.ButtonList[1].Tooltip = "RaporKazanim_SoruSayilariToolTip";
            #endregion
            LoadSeviye();
        }
    }
    protected void bDdlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        bDdlDers.Items.Clear();
        // Both report buttons stay disabled until bDdlDers_SelectedIndexChanged sees a lesson
        // other than the item at index 0.
        bActBar.ButtonList[0].Enabled = bActBar.ButtonList[1].Enabled = false;
        // Clearing the stored program ID makes raporGoruntule return without a report until a
        // lesson with a program is picked again.
        ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = null;
        tvOgretimProgrami.Nodes.Clear();

        
            // Choosing index 0 leaves the lesson list empty and everything reset.
            if (bDdlSeviye.SelectedIndex != 0)
            {
                bDdlDers.DataSource = DersHavuzlariBLL.Find(currentUser.OkulID, currentUser.EgitimYili, (Seviyeler) Convert.ToInt32(bDdlSeviye.SelectedValue));
                bDdlDers.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                bDdlDers.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
                bDdlDers.DataBind();

                // The placeholder is inserted at index 0 after binding, which is the index
                // bDdlDers_SelectedIndexChanged treats as no lesson chosen.
                bDdlDers.Items.Insert(0, ResourceManager.GetString("PleaseSelect"));
                bDdlDers.SelectedIndex = 0;
            }
        
    }

    #endregion Event Handlers

    #region Methods

    /// <summary>
    /// Seviye DropDownList Load Ediliyor
    /// </summary>
    private void LoadSeviye()
    {
        // For this license type the whole Seviyeler enum is bound and the item at index 1 is
        // removed; all other users get levels filtered by school group.
        if (currentUser.LisansTipi == LisansTipleri.GARTEDOR_WEB_YaziliSinav)
        {
            bDdlSeviye.DataSourceEnum = typeof(Seviyeler);
            bDdlSeviye.Items.Remove(bDdlSeviye.Items[1]);
            bDdlSeviye.SelectedIndex = 0;
        }
        else
        {
            this.bDdlSeviye.addDataSourceWithBlankCategory = true;
            // Only Ilkokul and Lise set EnumCategory here; for any other OkulGrubu it keeps
            // whatever value it already had.
            switch (currentUser.OkulGrubu)
            {
                case OkulGrup.Ilkokul:
                    this.bDdlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.İlkokul);
                    break;
                case OkulGrup.Lise:
                    this.bDdlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.Lise);
                    break;
            }
            this.bDdlSeviye.DataSourceEnumCategory = typeof(Seviyeler);
            bDdlSeviye.SelectedIndex = 0;
        }
    }
    /// <summary>
    /// soruSayisi selects the question-count report when true and the plain program report when
    /// false; both receive the program ID and the same header.
    /// </summary>
    private void raporGoruntule(bool soruSayisi)
    {
        // The ID is present only after bDdlDers_SelectedIndexChanged found at least one program
        // for the chosen lesson; otherwise the click does nothing.
        if (ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] == null)
            return;
 
        ReportParameters reportParameters = new ReportParameters();
        if(soruSayisi)
            reportParameters.ReportPath = "/BelteRio.KA.Reports/OgretimProgramiKazanimSoruSayilariRpt";
        else
            reportParameters.ReportPath = "/BelteRio.KA.Reports/OgretimProgramiRpt";
        ReportParameter[] parameters = new ReportParameter[2];
        parameters[0] = new ReportParameter(OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID, ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString());
        // With level text A and lesson text B, deger becomes "A B" and fills the header resource,
        // and the school name is placed on the line above it.
        string deger = bDdlSeviye.SelectedItem.Text.ToString()+" "+
                                        bDdlDers.SelectedItem.Text.ToString();
        string ogretimProgramiAdi = currentUser.OkulAdi + "\n" +
                                        string.Format(ResourceManager.GetString("RaporOgretimProgrami_Header"), deger);
        parameters[1] = new ReportParameter("ReportHeader", ogretimProgramiAdi);
        reportParameters.RptParameters = parameters;
        ReportManager reportManager = new ReportManager(Page, reportParameters);
        reportManager.Execute();
    
    }
    #endregion Methods
    protected void bDdlDers_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Both report buttons are enabled for any lesson except the item at index 0.
        bActBar.ButtonList[0].Enabled = bActBar.ButtonList[1].Enabled = (bDdlDers.SelectedIndex == 0) ? false : true;
        ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = null;
        tvOgretimProgrami.Nodes.Clear();
        // When the pool has several programs, only the first row's ID is kept, and it is used for
        // both the tree and the reports.
        DataSet ogretimProgramlari = OgretimProgramiBLL.FindByDersHavuzuID(bDdlDers.SelectedValue);
        if (ogretimProgramlari.Tables[0].Rows.Count > 0)
        {
            ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID] = ogretimProgramlari.Tables[0].Rows[0][OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            // The tree is bound to the nodes of the stored program, passing false as the second
            // argument, and then fully expanded.
            tvOgretimProgrami.DataSource = DugumBLL.FindByOgretimProgramiID((string)ViewState[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID], false);

            tvOgretimProgrami.DataBind();
            tvOgretimProgrami.ExpandAllNodes();
        }
    }
    protected void bActBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Iptal:
                // Iptal redirects to the URL built for Redirect.AnaSayfa.Default.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Ara:
                // A failed validation returns before any report is requested; the question-count
                // branch has the same guard.
                Page.Validate();
                if (!Page.IsValid)
                {
                    return;
                }
                raporGoruntule(false);
                break;
            // The RemoveColumns button type is what carries the question-count report here.
            case ActionBarButtonType.RemoveColumns:
                Page.Validate();
                if (!Page.IsValid)
                {
                    return;
                }
                raporGoruntule(true);
                break;
            default:
                break;
        }
    }
}
