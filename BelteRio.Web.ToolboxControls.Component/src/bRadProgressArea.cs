/*
 * A progress area that, after the base load, replaces its Localization texts with resource
 * strings. Each key is looked up as "bRadProgressArea_" followed by the entry name.
 */
using BelteRio.GNL.Business;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bRadProgressArea : RadProgressArea
    {
        protected override void OnLoad(System.EventArgs e)
        {
            // The base load runs first. The localized strings are then assigned on every load,
            // after anything set during it.
            base.OnLoad(e);

            base.Localization["CancelButton"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_CancelButton");
            base.Localization["TimeElapsed"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_TimeElapsed");
            base.Localization["TimeEstimated"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_TimeEstimated");
            base.Localization["TransferSpeed"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_TransferSpeed");
            base.Localization["CurrentFileName"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_CurrentFileName");
            base.Localization["Uploaded"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_Uploaded");
            base.Localization["UploadedFiles"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_UploadedFiles");
            base.Localization["Total"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_Total");
            base.Localization["TotalFiles"] = BelteRio.GNL.Business.ResourceManager.GetString("bRadProgressArea_TotalFiles");
        }
    }
}
