/*
 * Label that keeps a Value string, a required flag and a description key in view state, replaces
 * its text and tooltip with resource strings on load and defaults the CSS class to EntryLabel.
 * Before rendering it appends a red asterisk when the label is required and, when a description is
 * set, a clickable question-mark link whose script shows the looked-up description in an alert.
 * Each addition is skipped when its exact markup is already in Text, so passes over a Text kept in
 * view state do not stack copies.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bLabel : Label
    {        
        public bLabel()
            :
            base()
        {
        }

        [Description("Değer")]
        [Bindable(false)]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Behavior")]
        public string Value
        {
            get
            {
                // The first read stores the empty default in view state, so the getter never
                // returns null.
                if (this.ViewState["Value"] == null)
                    this.ViewState["Value"] = "";
                return this.ViewState["Value"].ToString();
            }
            set
            {
                this.ViewState["Value"] = value;
            }
        }

        [Description("Değer")]
        [Bindable(false)]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Behavior")]
        public bool IsRequired
        {
            get
            {
                // The cast needs a bool in view state; the first read stores false.
                if (this.ViewState["IsRequired"] == null)
                    this.ViewState["IsRequired"] = false;
                return (bool)this.ViewState["IsRequired"];
            }
            set
            {
                this.ViewState["IsRequired"] = value;
            }
        }

        [Description("description")]
        [Bindable(false)]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Behavior")]
        public string description
        {
            get
            {
                if (this.ViewState["Description"] == null)
                    this.ViewState["Description"] = "";
                return this.ViewState["Description"].ToString();
            }
            set
            {
                this.ViewState["Description"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = BelteRio.GNL.Business.ResourceManager.GetString(Text);
            ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(ToolTip);
            
            string cssClassValue = this.CssClass.ToString();
            if (cssClassValue == string.Empty || cssClassValue== "")
                this.CssClass = "EntryLabel";
            
            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (this.IsRequired)
            {
                string requiredIndicator = "<span style=\"color:#ff0000;\">*</span>";
                // Text persists in view state across postbacks, so without this check every
                // postback would add another asterisk.
                if (Text.IndexOf(requiredIndicator) == -1)
                {
                    Text += requiredIndicator;
                }
            }
                        

            if (description != "")
            {
                string description_ = BelteRio.GNL.Business.ResourceManager.GetString(description);
                // The description is embedded in a single-quoted alert inside a double-quoted
                // onclick, so apostrophes become backticks, double quotes and line breaks become
                // spaces, and "<br>" becomes an escaped line break pair: "A<br>B" gives alert('A\n
                // \nB').
                description_ = description_.Replace("'", "`");
                description_ = description_.Replace('"', ' ');
                description_ = description_.Replace("<br>", "\\n \\n");
                description_ = description_.Replace('"', ' ');
                description_ = description_.Replace('\n', ' ');
                description_ = description_.Replace('\r', ' ');
                string js = "alert('" + description_ + "');";
                string descriptionButton = "<a class='labelDescription' onclick=\"" + js + "\">&nbsp;?&nbsp;</a>";
                if (Text.IndexOf(descriptionButton) == -1)
                {
                    Text += descriptionButton;
                }
            }
        }
    }
}
