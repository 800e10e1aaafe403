/*
 * Shows class success rows for one level at a time. The level dropdown is filled once from the
 * levels of the user's school. The grid keeps only rows whose Seviye equals the selected value,
 * sorted by Sinif, and changing the level rebinds it.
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
using Telerik;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.IZL.Business;

public partial class DesktopModules_Izleme_SinifBasari : PortalModuleControl 
{
    #region EVENTS
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            fillSeviyeler();
        }
    }

    protected void grdSinifBasari_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        DataSet ds = new SinifBasariAnaliziBLL().Find();

        grdSinifBasari.DataSource = ds.Tables[0].Select("Seviye = '" + bDDLSeviyeler.SelectedItem.Value + "'", "Sinif");
    }

    protected void bDDLSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdSinifBasari.Rebind();
    }
    #endregion

    #region METHODS
    private void fillSeviyeler()
    {
        DataSet ds = SeviyeBLL.Find_ByOkulID(currentUser.OkulID);

        ListItem liSeviye;
        foreach (DataRow drSeviyeler in ds.Tables[0].Rows)
        {
            // Each item's value is SeviyeID minus 1, so SeviyeID 9 gives "8", and that value is
            // what the grid filter compares with Seviye.
            liSeviye = new ListItem(drSeviyeler["SeviyeAciklama"].ToString(), Convert.ToString(Convert.ToInt32(drSeviyeler["SeviyeID"]) - 1));
            bDDLSeviyeler.Items.Add(liSeviye);
        }

        bDDLSeviyeler.SelectedIndex = 0;
    }
    #endregion
}
