/*
 * A label that, on load, replaces its Text and ToolTip with what ResourceManager.GetString returns
 * for their current values, and sets the LegendLabel style class when none is set.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bLegendLabel : bLabel
    {
        protected override void OnLoad(EventArgs e)
        {
            this.Text = ResourceManager.GetString(this.Text);
            this.ToolTip = ResourceManager.GetString(this.ToolTip);
            string tmpStr = this.CssClass.ToString();
            if ((tmpStr == "") || (tmpStr == string.Empty))
                this.CssClass = "LegendLabel";
            base.OnLoad(e);
        }
    }
}
