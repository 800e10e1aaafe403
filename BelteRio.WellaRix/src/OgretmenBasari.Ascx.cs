/*
 * Shows success figures in two grids: a summary over all rows and, for the row selected in that
 * summary, the matching teacher rows. Course names come from a SeviyeDersBLL dataset that is
 * loaded once and cached in ViewState. Each data row's rate is the successful count (BasKiz plus
 * BasErkek) divided by the total count (Kiz plus Erkek), times 100.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.SB.Business;
using BelteRio.IZL.Business;
using BelteRio.KA.Business;
using BelteRio.SNV.Business;

public partial class DesktopModules_Izleme_OgretmenBasari : PortalModuleControl
{
    /// <summary>
    /// Caches the course-name dataset in ViewState so both ItemDataBound handlers can use it on
    /// postbacks. Returns null until it is filled.
    /// </summary>
    private DataSet dersBilgisiDS
    {
        get
        {
            if (ViewState["DersBilgisi"] != null)
                return ViewState["DersBilgisi"] as DataSet;

            return null;
        }
        set
        {
            ViewState["DersBilgisi"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            fillDerslerDS();
        }
    }

    protected void grdDersOgtBasariAll_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        DersBasariAnaliziBLL dLL = new DersBasariAnaliziBLL();
        DataSet ds = dLL.Find();

        // Takes all rows of the first table, sorted by Seviye, then Sinif, then Ders.
        grdDersOgtBasariAll.DataSource = ds.Tables[0].Select("", "Seviye, Sinif, Ders");
    }

    protected void grdDersOgtBasariAll_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = e.Item as GridDataItem;
            
            // Looks up the course name by DersKodu, with single quotes doubled for the filter
            // expression. Index 0 expects at least one match.
            item["DersAdi"].Text = dersBilgisiDS.Tables[0].Select("DersKodu = '" + Convert.ToString(item["Ders"].Text).Replace("'", "''") + "'")[0]["Ders_Ad"].ToString();
            item["OrtBasari"].Text = calculateSuccess(
                                                sumOf(item["BasKiz"].Text, item["BasErkek"].Text),
                                                sumOf(item["Kiz"].Text, item["Erkek"].Text)
                                                    );
        }
    }

    protected void grdDersOgtBasariAll_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdOgretmenler.Rebind();
    }

    protected void grdOgretmenler_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        DersBasariAnaliziBLL dLL = new DersBasariAnaliziBLL();
        DataSet ds = dLL.Find();

        if (grdDersOgtBasariAll.SelectedIDs.Count == 0)
        {
            grdOgretmenler.DataSource = ds.Tables[0].Select("DersOgretmen = ''");
            return;
        }
        // Filters on the first selected ID, with quotes doubled. With no selection, only rows
        // whose DersOgretmen is empty are shown.
        grdOgretmenler.DataSource = ds.Tables[0].Select("DersOgretmen = '" + grdDersOgtBasariAll.SelectedIDs[0].ToString().Replace("'", "''") + "'","Seviye, Sinif, Ders");
    }

    protected void grdOgretmenler_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = e.Item as GridDataItem;

            item["DersAdi"].Text = dersBilgisiDS.Tables[0].Select("DersKodu = '" + Convert.ToString(item["Ders"].Text).Replace("'", "''") + "'")[0]["Ders_Ad"].ToString();
            item["BasariOran"].Text = calculateSuccess(
                                                sumOf(item["BasKiz"].Text, item["BasErkek"].Text),
                                                sumOf(item["Kiz"].Text, item["Erkek"].Text)
                                                    );
        }
    }

    private void fillDerslerDS()
    {
        SeviyeDersBLL YZLLxml = new SeviyeDersBLL();
        dersBilgisiDS = YZLLxml.Find();        
    }

    /// <summary>
    /// Text that does not parse counts as 0. For example, "12" and "" give "12".
    /// </summary>
    private string sumOf(string s1, string s2)
    {
        int i1 = 0, i2 = 0;
        int.TryParse(s1, out i1);
        int.TryParse(s2, out i2);
        return Convert.ToString(i1 + i2);
    }

    private string calculateSuccess(string cnt, string total)
    {
        double val1 = 0, val2 = 0;
        double.TryParse(cnt, out val1);
        double.TryParse(total, out val2);

        // A zero or unparsable count or total gives "0%", which also avoids dividing by zero.
        if (val1 == 0 || val2 == 0)
            return "0%";

        string sRtn = "";
        // For example, 3 out of 8 gives 37.5, which is formatted as "37.50%". The "##.00" format
        // drops a leading zero, so 1 out of 200 gives ".50%".
        sRtn = Convert.ToDouble(((val1 / val2) * 100)).ToString("##.00") + "%";

        return sRtn;
    }
}
