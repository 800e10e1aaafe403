/*
 * Checkbox that, when rendered, sets an inline 11px font in the tahoma/arial family and replaces
 * its caption with the resource string looked up by the current Text, doing the same for the
 * tooltip only when one is set, before CheckBox writes the markup.
 */
using System.Web.UI.WebControls;
using System.Web.UI;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bCheckBox : CheckBox
    {
        public bCheckBox()
            :
            base()
        {
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            this.Style.Add(HtmlTextWriterStyle.FontSize, "11px");
            this.Style.Add(HtmlTextWriterStyle.FontFamily, "tahoma, arial");
           
            this.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.Text);
            if (!string.IsNullOrEmpty(this.ToolTip))
            {
                this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);
            }

            base.Render(writer);
        }

    }
}
