/*
 * Shows per-class pass rates for one school level and one course, using two cascading drop-downs
 * that filter a grid. On the first load the level list is filled before the course list, because
 * fillDersler filters courses by the selected level. Changing the level refills the courses and
 * rebinds the grid, and changing the course only rebinds it. The grid reloads its whole analysis
 * table on each rebind and filters it in memory, and ItemDataBound then fills the total and
 * percentage cells of each row from its girl and boy counts.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.IZL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Izleme_DersBasari : PortalModuleControl
{
    protected bLabel lblSeviye;
    protected bDropDownList bDDLSeviye;
    protected bLabel lblDers;
    protected bDropDownList bDDLDersler;
    protected bGrid grdDersBasari;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on the first request lets postbacks keep the user's selections from view
        // state.
        if (!Page.IsPostBack)
        {
            fillSeviyeler();
            fillDersler();
        }
    }

    protected void bDDLSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The course list depends on the level, so it must be refilled before the grid rebinds
        // with the new level.
        fillDersler();
        grdDersBasari.Rebind();
    }

    protected void bDDLDersler_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdDersBasari.Rebind();
    }

    protected void grdDersBasari_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        DersBasariAnaliziBLL dersBasari = new DersBasariAnaliziBLL();
        DataSet dsDersBasari = dersBasari.Find();

        // The selected values are filtered in memory with a DataTable expression; doubling single
        // quotes keeps a quote in a value from ending the string literal, and the rows come back
        // ordered by Sinif.
        grdDersBasari.DataSource = dsDersBasari.Tables[0].Select("Seviye = '" + bDDLSeviye.SelectedValue.Replace("'", "''") + "' AND Ders = '" + bDDLDersler.SelectedValue.Replace("'", "''") + "'", "Sinif");
    }

    protected void grdDersBasari_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        if (e.Item is Telerik.WebControls.GridDataItem)
        {
            Telerik.WebControls.GridDataItem item = e.Item as Telerik.WebControls.GridDataItem;

            // Convert.ToInt32 throws on blank or non-numeric cell text here, while the helpers
            // below treat such text as 0.
            item["Toplam"].Text = Convert.ToString(Convert.ToInt32(item["Kiz"].Text) + Convert.ToInt32(item["Erkek"].Text));
            item["KizBasari"].Text = calculateSuccess(item["BasKiz"].Text, item["Kiz"].Text);
            item["ErkekBasari"].Text = calculateSuccess(item["BasErkek"].Text, item["Erkek"].Text);
            // The overall rate is successes of both sexes over pupils of both sexes, e.g. 6+9 of
            // 10+10 gives "75.00%".
            item["OrtBasari"].Text = calculateSuccess(sumOf(item["BasKiz"].Text, item["BasErkek"].Text), sumOf(item["Kiz"].Text, item["Erkek"].Text));
        }
    }

    private string sumOf(string s1, string s2)
    {
        int i1 = 0;
        int i2 = 0;

        Int32.TryParse(s1, out i1);
        Int32.TryParse(s2, out i2);

        return Convert.ToString(i1 + i2);
    }

    private string calculateSuccess(string cnt, string total)
    {
        double i1 = 0;
        double i2 = 0;

        // Text that does not parse leaves the value at 0, so the method returns "0%".
        Double.TryParse(cnt, out i1);
        Double.TryParse(total, out i2);

        if (i1 == 0 || i2 == 0)
            return "0%";

        string s1 = "";
        // The "##.00" format keeps two decimals with no forced leading zero, e.g. 12 of 16 gives
        // "75.00%" and 1 of 200 gives ".50%".
        s1 = Convert.ToDouble(i1 / i2 * 100).ToString("##.00") + "%";
        return s1;
    }

    private void fillDersler()
    {
        bDDLDersler.Items.Clear();
        SeviyeDersBLL seviyeDersBLL = new SeviyeDersBLL();
        DataSet ds = seviyeDersBLL.Find();
        ListItem m;
        foreach (DataRow row in ds.Tables[0].Select("Seviye = '" + bDDLSeviye.SelectedValue.Replace("'", "''") + "'", "DersKodu"))
        {
            m = new ListItem(row["Ders_Ad"].ToString(), row["DersKodu"].ToString());
            bDDLDersler.Items.Add(m);
        }

        if (bDDLDersler.Items.Count > 0)
        {
            bDDLDersler.SelectedIndex = 0;
        }
    }

    private void fillSeviyeler()
    {
        DataSet ds = SeviyeBLL.Find_ByOkulID(this.currentUser.OkulID);
        ListItem m;
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            // The item value is SeviyeID minus one, e.g. SeviyeID 5 becomes "4", and that is the
            // value compared with the Seviye column in both filters.
            m = new ListItem(row["SeviyeAciklama"].ToString(), Convert.ToString(Convert.ToInt32(row["SeviyeID"]) - 1));
            bDDLSeviye.Items.Add(m);
        }

        bDDLSeviye.SelectedIndex = 0;
    }
}
