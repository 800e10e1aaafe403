/*
 * Tab strip that uses the site's tabstrip skin folder and the default skin; OnLoad sets the skins
 * path again before the base load.
 */
using System;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bTabStript : RadTabStrip
    {
        public bTabStript()
            : base()
        {
            this.SkinsPath = "~/App_Themes/_Skins/tabstrip";
            this.Skin = "default";
        }

        protected override void OnLoad(EventArgs e)
        {
            this.SkinsPath = "~/App_Themes/_Skins/tabstrip";
            base.OnLoad(e);
        }
    }
}
