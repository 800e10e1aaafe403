/*
 * Runs a server report for the classes picked in the class selector, for the current user's active
 * exam. On first load the action bar gets a Print button, the sort-order list is bound from an
 * enum, the selector is filled for the user's exam, school and user, and the report-type list is
 * narrowed by the exam's type. On Print, the exam's type picks one of four print methods. Each one
 * builds a report path with findReportFileName and an array of ReportParameter values, then hands
 * both to ReportManager. The parameters are the classes XML, exam ID, sort type, user ID and, for
 * some report types, a fifth flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.SNV.Business.Entities;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Business.Entities;
using System.Data.SqlClient;
using Telerik.WebControls;

using BelteRio.OD.Business;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

using BelteRio.KA.Business.Entities;
using BelteRio.OD.Enumeration;
using Enum = System.Enum;
using Convert = System.Convert;

public partial class DesktopModules_Reports_OD_OgrenciKarnesi : BelteRio.GNL.Business.PortalModuleControl
{
    protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
    protected bActionBar actionBar;
    protected bDropDownList BDropDownList_KarneTuru;
    protected bDropDownList ddlSiralamaTuru;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so postbacks keep the user's selections instead of
        // rebinding the lists back to their defaults.
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Print);

            ddlSiralamaTuru.DataSourceEnum = typeof(OgrenciKarnesi_OgrenciSirasi);
            ddlSiralamaTuru.DataBind();

            // The selector must be filled here, because actionBar_Click later reads its
            // SeletedItemCount and the print methods read its SelectedXML.
            this.SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID, currentUser.Kullanici.UserID);

            loadSinavTurleriToDropDownList();
        }
    }

    /// <summary>
    /// Reloads the active exam to learn its type, then binds the report-type list to the matching
    /// category of OgrenciKarneTurleri, with no blank entry. For example, a TYT exam selects the
    /// Ygs category and an AYT exam the Lys category, while STS, SBS and GelisimTakip all share
    /// Sbs. An exam type that has no case leaves EnumCategory as it was before the bind.
    /// </summary>
    private void loadSinavTurleriToDropDownList()
    {
        SinavlarBLL s = new SinavlarBLL();
        s.Get(currentUser.AktifSinavID);
        switch (s.SinavTurID)
        {
            case SinavTurleri.STS:
            case SinavTurleri.SBS:
            case SinavTurleri.GelisimTakip:
                BDropDownList_KarneTuru.EnumCategory = ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.Sbs);
                break;
            case SinavTurleri.TYT:
                BDropDownList_KarneTuru.EnumCategory = ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.Ygs);
                break;
            case SinavTurleri.AYT:
                BDropDownList_KarneTuru.EnumCategory = ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.Lys);
                break;
            case SinavTurleri.YAZILI:
            case SinavTurleri.Konkur:
                BDropDownList_KarneTuru.EnumCategory = ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.Yazili);
                break;
            case SinavTurleri.StsBr:
            case SinavTurleri.YazilBr:
                BDropDownList_KarneTuru.EnumCategory = ResourceManager.GetEnumCategory(typeof(OgrenciKarneTurleri), OgrenciKarneTurleri.Sts);
                break;
        }
        BDropDownList_KarneTuru.addDataSourceWithBlankCategory = false;
        BDropDownList_KarneTuru.DataSourceEnumCategory = typeof(OgrenciKarneTurleri);
        BDropDownList_KarneTuru.DataBind();
    }

    /// <summary>
    /// Maps the selected report type to a server report path. Several types share one path: Lys and
    /// LysKonuAnalizsiz, and also StsKazanim_EksikKazanim and StsKazanim_EksikKazanim1Kolon. The
    /// print methods tell these apart with an extra parameter. A type that matches no case returns
    /// an empty string.
    /// </summary>
    private string findReportFileName()
    {
        string rptFile = "";
        switch ((OgrenciKarneTurleri)this.BDropDownList_KarneTuru.SelectedValueInt32)
        {
            case OgrenciKarneTurleri.Yazili:
                rptFile = "/BelteRio.OD.Reports/YAZILI_SinavSonucBelgesiRpt";
                break;
            case OgrenciKarneTurleri.YaziliKazanim:
                rptFile = "/BelteRio.OD.Reports/YAZILI_SinavSonucBelgesi_KazanimRpt";
                break;
            case OgrenciKarneTurleri.Sts:
                rptFile = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiRpt_A4";
                break;
            case OgrenciKarneTurleri.StsKazanim:
                rptFile = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiKazanimRpt_A4";
                break;
            case OgrenciKarneTurleri.StsEskiA4:
                rptFile = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiRpt";
                break;
            case OgrenciKarneTurleri.Sbs:
                rptFile = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiRpt";
                break;
            case OgrenciKarneTurleri.SbsKazanim:
                rptFile = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiKazanimRpt";
                break;
            case OgrenciKarneTurleri.SinavSonucBelgesi_A5:
                rptFile = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiRpt_A5";
                break;
            case OgrenciKarneTurleri.TumSinavlar:
                rptFile = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiTumSinavlarRpt_A5";
                break;
            case OgrenciKarneTurleri.TumSinavlarlaYgs:
                rptFile = "/BelteRio.OD.Reports/YGS_SinavSonucBelgesiTumSinavlarRpt_A5";
                break;
            case OgrenciKarneTurleri.Ygs:
                rptFile = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_YGS";
                break;
            case OgrenciKarneTurleri.YgsKonuAnalizsiz:
                rptFile = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_YGS_KonuAnalizsiz";
                break;
            case OgrenciKarneTurleri.Lys:
            case OgrenciKarneTurleri.LysKonuAnalizsiz:
                rptFile = "/BelteRio.OD.Reports/SinavSonucBelgesiRpt_LYS";
                break;
            case OgrenciKarneTurleri.LysKazanim:
                rptFile = "/BelteRio.OD.Reports/SinavSonucBelgesiKazanimRpt_LYS";
                break;
            case OgrenciKarneTurleri.StsKazanim_EksikKazanim:
                rptFile = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiKazanim1KolonRpt_A4";
                break;
            case OgrenciKarneTurleri.TumSinavlarlaYgs_Puan:
                rptFile = "/BelteRio.OD.Reports/YGS_SinavSonucBelgesiTumSinavlar_PuanRpt_A5";
                break;
            case OgrenciKarneTurleri.TumSinavlarlaLys_Puan:
                rptFile = "/BelteRio.OD.Reports/LYS_SinavSonucBelgesiTumSinavlar_PuanRpt_A5";
                break;
            case OgrenciKarneTurleri.TumSinavlarlaLys_DersBazli:
                rptFile = "/BelteRio.OD.Reports/LYS_SinavSonucBelgesiTumSinavlar_DersRpt_A5";
                break;
            case OgrenciKarneTurleri.TumSinavlarlaSbs_Puan:
                rptFile = "/BelteRio.OD.Reports/SBS_SinavSonucBelgesiTumSinavlarPuanRpt_A5";
                break;
            case OgrenciKarneTurleri.StsKazanim_EksikKazanim1Kolon:
                rptFile = "/BelteRio.OD.Reports/STS_SinavSonucBelgesiKazanim1KolonRpt_A4";
                break;
        }
        return rptFile;
    }

    /// <summary>
    /// The active exam is loaded again on every click, because its type, not the report-type list,
    /// decides which print method runs. TYT and AYT share printReportOSS, which receives the exam
    /// type. Any exam type outside the inner switch prints nothing.
    /// </summary>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        SinavlarBLL s = new SinavlarBLL();
        s.Get(currentUser.AktifSinavID);
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Print:
                // At least one class must be selected; otherwise a resource-keyed message is shown
                // and no report is requested.
                if (this.SinifSelector.SeletedItemCount > 0)
                {
                    switch (s.SinavTurID)
                    {
                        case SinavTurleri.STS:
                        case SinavTurleri.SBS:
                        case SinavTurleri.GelisimTakip:
                            printReportSBS();
                            break;
                        case SinavTurleri.TYT:
                        case SinavTurleri.AYT:
                            printReportOSS(s.SinavTurID);
                            break;
                        case SinavTurleri.YAZILI:
                        case SinavTurleri.Konkur:
                            printReportYAZILI();
                            break;
                        case SinavTurleri.StsBr:
                        case SinavTurleri.YazilBr:
                            printReportSTS();
                            break;
                    }
                }
                else
                    new bMessageBox(this).showMessage("OgrenciKarnesi_SinifSecimiYapilmadiMsg");
                break;
        }
    }

    /// <summary>
    /// Sends four shared parameters and, for some report types, a fifth isKonuAnalizi flag, so the
    /// array length is fixed before it is filled. Example: Ygs gives a five-slot array with
    /// isKonuAnalizi "1", and YgsKonuAnalizsiz gives five slots with "0". Any other type, such as
    /// TumSinavlarlaYgs_Puan, gets four slots. Lys and LysKonuAnalizsiz use the same report path,
    /// so this flag is the only thing that separates them.
    /// </summary>
    private void printReportOSS(SinavTurleri sinavTuru)
    {
        String siniflarXML = SinifSelector.SelectedXML;
        ReportParameters rptParms = new ReportParameters();

        rptParms.ReportPath = findReportFileName();

        ReportParameter[] parms = null;

        // Only the array length and slot 4 are set here; slots 0 to 3 are filled after the switch
        // for every type.
        switch ((OgrenciKarneTurleri)this.BDropDownList_KarneTuru.SelectedValueInt32)
        {
            case OgrenciKarneTurleri.Lys:
            case OgrenciKarneTurleri.Ygs:
            case OgrenciKarneTurleri.LysKazanim:
                parms = new ReportParameter[5];
                parms[4] = new ReportParameter("isKonuAnalizi", "1");
                break;

            case OgrenciKarneTurleri.LysKonuAnalizsiz:
            case OgrenciKarneTurleri.YgsKonuAnalizsiz:
                parms = new ReportParameter[5];
                parms[4] = new ReportParameter("isKonuAnalizi", "0");
                break;

            default:
                parms = new ReportParameter[4];
                break;
        }

        parms[0] = new ReportParameter("SiniflarXML", SinifSelector.SelectedXML);
        parms[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        // Unlike the other print methods, this one sends the constant 2 as the sort type and
        // ignores ddlSiralamaTuru.
        parms[2] = new ReportParameter("SiralamaTipi", 2.ToString());
        parms[3] = new ReportParameter("UserID", currentUser.Kullanici.UserID);

        rptParms.RptParameters = parms;
        ReportManager m = new ReportManager(Page, rptParms);
        m.Execute();
    }

    /// <summary>
    /// Used for STS, SBS and GelisimTakip exams. It sends the four shared parameters, taking the
    /// sort type from the value chosen in ddlSiralamaTuru.
    /// </summary>
    private void printReportSBS()
    {
        String siniflarXML = SinifSelector.SelectedXML;
        ReportParameters rptParms = new ReportParameters();
        rptParms.ReportPath = findReportFileName();
        ReportParameter[] parms = new ReportParameter[4];
        parms[0] = new ReportParameter("SiniflarXML", siniflarXML);
        parms[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        parms[2] = new ReportParameter("SiralamaTipi", this.ddlSiralamaTuru.SelectedValue);
        parms[3] = new ReportParameter("UserID", currentUser.Kullanici.UserID);

        rptParms.RptParameters = parms;
        ReportManager m = new ReportManager(Page, rptParms);
        m.Execute();
    }

    /// <summary>
    /// Adds a fifth EksikKazanim parameter only for the two StsKazanim_EksikKazanim types, which
    /// share one report path. StsKazanim_EksikKazanim sends "False" and
    /// StsKazanim_EksikKazanim1Kolon sends "True".
    /// </summary>
    private void printReportSTS()
    {
        String siniflarXML = SinifSelector.SelectedXML;
        ReportParameters rptParms = new ReportParameters();
        rptParms.ReportPath = findReportFileName();

        ReportParameter[] parms = null;
        // The length check and the two later writes to slot 4 test the same two values. A
        // five-slot array therefore always gets slot 4 filled, and a four-slot array is never
        // written past slot 3.
        if ((BDropDownList_KarneTuru.SelectedValueInt32 == (int)OgrenciKarneTurleri.StsKazanim_EksikKazanim) || (BDropDownList_KarneTuru.SelectedValueInt32 == (int)OgrenciKarneTurleri.StsKazanim_EksikKazanim1Kolon))
        {
            parms = new ReportParameter[5];
        }
        else
        {
            parms = new ReportParameter[4];
        }
        parms[0] = new ReportParameter("SiniflarXML", siniflarXML);
        parms[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        parms[2] = new ReportParameter("SiralamaTipi", this.ddlSiralamaTuru.SelectedValue);
        parms[3] = new ReportParameter("UserID", currentUser.Kullanici.UserID);

        if (BDropDownList_KarneTuru.SelectedValueInt32 == (int)OgrenciKarneTurleri.StsKazanim_EksikKazanim)
        {
            parms[4] = new ReportParameter("EksikKazanim", "False");
        }

        if (BDropDownList_KarneTuru.SelectedValueInt32 == (int)OgrenciKarneTurleri.StsKazanim_EksikKazanim1Kolon)
        {
            parms[4] = new ReportParameter("EksikKazanim", "True");
        }

        rptParms.RptParameters = parms;
        ReportManager m = new ReportManager(Page, rptParms);
        m.Execute();
    }

    /// <summary>
    /// Used for YAZILI and Konkur exams. It sends the same four parameters as printReportSBS,
    /// including the sort type from ddlSiralamaTuru.
    /// </summary>
    private void printReportYAZILI()
    {
        String siniflarXML = SinifSelector.SelectedXML;
        ReportParameters rptParms = new ReportParameters();
        rptParms.ReportPath = findReportFileName();

        ReportParameter[] parms = new ReportParameter[4];
        parms[0] = new ReportParameter("SiniflarXML", siniflarXML);
        parms[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        parms[2] = new ReportParameter("SiralamaTipi", this.ddlSiralamaTuru.SelectedValue);
        parms[3] = new ReportParameter("UserID", currentUser.Kullanici.UserID);

        rptParms.RptParameters = parms;
        ReportManager m = new ReportManager(Page, rptParms);
        m.Execute();
    }
}
