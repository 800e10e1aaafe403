/*
 * Fills the grid from OgrenciDuyuruData.xml beside the control. Page_Load does nothing, so rows
 * arrive only when the grid raises NeedDataSource.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    public class OgrenciDuyuru : System.Web.UI.UserControl
    {
        protected bLabel bLabel;
        protected bPanel bpanel;
        protected bGrid bGrid;

        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region RadGrid Events

        protected void bGrid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DataSet ds = new DataSet();
            // The file is read again on every NeedDataSource call.
            ds.ReadXml(Server.MapPath("~/DesktopModules/Yonlendirme/OgrenciDuyuruData.xml"));

            // Only the table named root is bound; if the XML has no such table the indexer returns
            // null and this line throws.
            this.bGrid.MasterTableView.DataSource = ds.Tables["root"].DefaultView;
        }

        #endregion
    }
}
