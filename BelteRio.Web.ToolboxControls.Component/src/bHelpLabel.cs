/*
 * A label that shows no text of its own: it clears Text, takes its ToolTip from ResourceManager,
 * and falls back to the HelpLabel CSS class before bLabel's load runs.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bHelpLabel : bLabel
    {
        protected override void OnLoad(EventArgs e)
        {
            Text = "";
            ToolTip = ResourceManager.GetString(ToolTip);
            String cssClass = CssClass.ToString();
            if (cssClass == "" || cssClass == string.Empty)
                CssClass = "HelpLabel";

            base.OnLoad(e);
        }
    }
}
