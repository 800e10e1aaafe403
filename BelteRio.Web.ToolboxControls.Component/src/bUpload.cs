/*
 * Sets the upload skin folder and the default skin at construction. On each load it overwrites
 * five Localization captions with resource strings found by fixed bUpload_ keys.
 */
using System;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Upload control whose button captions are read from the resource manager on each load.
    /// </summary>
    public class bUpload : RadUpload
    {
        public bUpload()
            : base()
        {
            this.SkinsPath = "~/App_Themes/_Skins/upload";
            this.Skin = "default";
        }

        protected override void OnLoad(EventArgs e)
        {
            // Runs before the captions are assigned, so any Localization values set during the
            // base load are overwritten below.
            base.OnLoad(e);

            base.Localization["Add"] = BelteRio.GNL.Business.ResourceManager.GetString("bUpload_Add");
            base.Localization["Clear"] = BelteRio.GNL.Business.ResourceManager.GetString("bUpload_Clear");
            base.Localization["Delete"] = BelteRio.GNL.Business.ResourceManager.GetString("bUpload_Delete");
            base.Localization["Remove"] = BelteRio.GNL.Business.ResourceManager.GetString("bUpload_Remove");
            base.Localization["Select"] = BelteRio.GNL.Business.ResourceManager.GetString("bUpload_Select");
        }
    }
}
