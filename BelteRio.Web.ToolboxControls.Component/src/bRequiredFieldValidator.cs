/*
 * RequiredFieldValidator that, on load, looks up Text, ToolTip and ErrorMessage as resource keys,
 * turns on focus-on-error and falls back to the EntryValidator CSS class when none is set, all
 * before the base load runs.
 */
using System;
using System.Web.UI.WebControls;


namespace BelteRio.Web.ToolboxControls.Component
{
    public class bRequiredFieldValidator : RequiredFieldValidator
    {
        public bRequiredFieldValidator()
            : base()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // An empty Text becomes a non-breaking space instead of being looked up, so the
            // validator's own spot shows a blank rather than the ErrorMessage.
            if (this.Text.Length > 0)
                this.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.Text);
            else
                this.Text = "&nbsp;";

            this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);
            this.ErrorMessage = BelteRio.GNL.Business.ResourceManager.GetString(this.ErrorMessage);
            this.SetFocusOnError = true;
            string cssClassValue = this.CssClass.ToString();

            if (cssClassValue == string.Empty || cssClassValue == "")
                this.CssClass = "EntryValidator";

            base.OnLoad(e);

                        
        }

    }
}
