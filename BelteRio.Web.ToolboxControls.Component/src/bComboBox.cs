/*
 * RadComboBox preset to the combobox skin folder under App_Themes with the default skin; OnLoad
 * assigns the skins path again, so any path set between construction and load is overwritten.
 */
using System;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bComboBox : RadComboBox
    {
        public bComboBox()
            : base()
        {
            this.SkinsPath = "~/App_Themes/_Skins/combobox";
            this.Skin = "default";
        }

        protected override void OnLoad(EventArgs e)
        {
            this.SkinsPath = "~/App_Themes/_Skins/combobox";
            base.OnLoad(e);
        }
    }
}
