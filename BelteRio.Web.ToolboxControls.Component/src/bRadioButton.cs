/*
 * RadioButton that looks up its text and tooltip as resource keys twice: on load, where it also
 * defaults the CSS class to EntryRadioButton, and on render, where an empty tooltip is left alone.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bRadioButton : RadioButton
    {
        public bRadioButton()
            :
            base()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.Text = BelteRio.GNL.Business.ResourceManager.GetString(base.Text);
            base.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(base.ToolTip);

            string cssClassValue = this.CssClass.ToString();

            if (cssClassValue == string.Empty || cssClassValue == "")
                this.CssClass = "EntryRadioButton";

            base.OnLoad(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Render repeats the lookup on whatever Text holds at this point, including a value
            // set after OnLoad.
            this.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.Text);
            if (!string.IsNullOrEmpty(this.ToolTip))
            {
                this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);
            }

            base.Render(writer);
        }

    }
}
