using System;
using System.Web.UI.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bRegularExpressionValidator : RegularExpressionValidator
    {
        public bRegularExpressionValidator()
            : base()
        {
        }

        /// <summary>
        /// As in the other validators, Text, ToolTip and ErrorMessage are resource keys; an empty
        /// Text becomes a non-breaking space.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.Text.Length > 0)
                this.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.Text);
            else
                this.Text = "&nbsp;";

            this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);
            this.ErrorMessage = BelteRio.GNL.Business.ResourceManager.GetString(this.ErrorMessage);
            this.SetFocusOnError = true;

            if (this.CssClass == string.Empty)
                this.CssClass = "EntryValidator";

            base.OnLoad(e);
        }
    }
}
