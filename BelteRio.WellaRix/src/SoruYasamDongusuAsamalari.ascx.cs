/*
 * Shows the names and descriptions of the five question life-cycle stages, taken from resource
 * strings, with a Close button that runs the client function radCloseNoReloadWindow().
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using BelteRio.GNL.Business;

using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public partial class DesktopModules_SB_SoruYasamDongusuAsamalari : PortalModuleControl
{
    protected bActionBar BActionBar;
    protected bLabel YasamDongusu_1, YasamDongusu_2, YasamDongusu_3, YasamDongusu_4, YasamDongusu_5;
    protected bLabel Aciklama_1, Aciklama_2, Aciklama_3, Aciklama_4, Aciklama_5;
    #region PAGE EVENTS

    #region Page_Load
    /// <summary>
    /// Page_Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Labels and the button are set only on the first load; on postbacks they are not set
        // again here, and the button is not added a second time.
        if (!Page.IsPostBack)
        {
            // The Close button runs only the given client-side script.
            this.BActionBar.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();");
            this.YasamDongusu_1.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_HamSoru");
            this.YasamDongusu_2.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_OnayBekliyor");
            this.YasamDongusu_3.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_AdaySoru");
            this.YasamDongusu_4.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_PilotSoru");
            this.YasamDongusu_5.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_HazirSoru");

            this.Aciklama_1.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_HamSoru_Aciklama");
            this.Aciklama_2.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_OnayBekliyor_Aciklama");
            this.Aciklama_3.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_AdaySoru_Aciklama");
            this.Aciklama_4.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_PilotSoru_Aciklama");
            this.Aciklama_5.Text = ResourceManager.GetString("SoruYasamDongusuAsamalari_HazirSoru_Aciklama");
        }
    }
    #endregion

    #endregion
}
