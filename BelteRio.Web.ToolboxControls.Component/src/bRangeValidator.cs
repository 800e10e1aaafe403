/*
 * Range validator that on load turns Text, ToolTip and ErrorMessage from resource keys into
 * displayed strings and applies display defaults.
 */
using System;
using System.Text;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bRangeValidator:System.Web.UI.WebControls.RangeValidator
    {
        public bRangeValidator()
        {
        }
        protected override void OnLoad(EventArgs e)
        {
            // Empty Text is set to a non-breaking space instead of being looked up.
            if (Text.Length > 0)
                Text = BelteRio.GNL.Business.ResourceManager.GetString(Text);
            else
                Text = "&nbsp;";
            ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(ToolTip);

            ErrorMessage = BelteRio.GNL.Business.ResourceManager.GetString(ErrorMessage);
            // Focus always moves to the failing input, and an empty CssClass defaults to
            // EntryValidator.
            this.SetFocusOnError = true;

            string cssClass=this.CssClass.ToString();
            if (cssClass == "" || cssClass == string.Empty)
                this.CssClass = "EntryValidator";
            
            base.OnLoad(e);
        }
    }
}
