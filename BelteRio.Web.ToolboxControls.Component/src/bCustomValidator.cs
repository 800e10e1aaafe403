/*
 * CustomValidator that, on load, looks up Text, ToolTip and ErrorMessage as resource keys, turns
 * on focus-on-error and falls back to the EntryValidator CSS class when none is set. The
 * ErrorMessage property it declares also does the lookup when a value is assigned.
 */
using System;
using System.Web.UI.WebControls;


namespace BelteRio.Web.ToolboxControls.Component
{
    public class bCustomValidator : CustomValidator
    {
        public bCustomValidator()
            : base()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // An empty Text is not looked up but becomes a non-breaking space, so the validator's
            // own spot shows a blank instead of the ErrorMessage that ASP.NET shows there when
            // Text is empty.
            if (this.Text.Length > 0)
                base.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.Text);
            else
                this.Text = "&nbsp;";

            this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);
            base.ErrorMessage = BelteRio.GNL.Business.ResourceManager.GetString(base.ErrorMessage);
            base.SetFocusOnError = true;
            string cssClassValue = this.CssClass.ToString();

            if (cssClassValue == string.Empty || cssClassValue == "")
                this.CssClass = "EntryValidator";

            base.OnLoad(e);
        }
        #region Options
        /// <summary>
        /// Hides the base property, so a key assigned here is looked up at assignment and the
        /// stored result is looked up again in OnLoad; code that holds the control through a
        /// base-class reference skips this setter.
        /// </summary>
        public new string ErrorMessage
        {
            set
            {
                base.ErrorMessage = BelteRio.GNL.Business.ResourceManager.GetString(value);
            }
            get
            {
                return base.ErrorMessage;
            }
        }
        #endregion
    }
}
