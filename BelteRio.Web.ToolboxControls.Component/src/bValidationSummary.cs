/*
 * ValidationSummary whose only change is on load: an empty CSS class becomes EntryValidator, the
 * class the validators in these files also default to, while a class set in markup or code is
 * kept.
 */
using System;
using System.Web.UI.WebControls;


namespace BelteRio.Web.ToolboxControls.Component
{
    public class bValidationSummary : ValidationSummary
    {        
        public bValidationSummary()
            : base()
        {            
        }

        protected override void OnLoad(EventArgs e)
        {            
            string cssClassValue = this.CssClass.ToString();
            if (cssClassValue == string.Empty || cssClassValue == "")
                this.CssClass = "EntryValidator";
            base.OnLoad(e);                        
        }               
    }
}
