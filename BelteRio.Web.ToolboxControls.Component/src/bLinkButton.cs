/*
 * LinkButton with a view-state Value and an optional confirmation step. On load, text and tooltip
 * are replaced by resource strings, the CSS class defaults to Hyperlink, and when
 * ConfirmationMessage is true an onclick script built by bMessageBox from ConfirmationMessageText
 * is attached. Rendering looks the text up again, and the tooltip only when it is not empty.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bLinkButton : LinkButton
    {
        public bLinkButton()
            :
            base()
        {
        }

        [Description("Uyarı mesajı  verilmesi istendiginde true yapılmalıdır.")]
        [Bindable(false)]
        [DefaultValue(false)]
        [Browsable(true)]
        [Category("Behavior")]
        public bool ConfirmationMessage
        {
            get
            {
                return confirmationMessage;
            }
            set
            {
                confirmationMessage = value;
            }
        }
        /// <summary>
        /// These two settings are plain fields, not view state, so they start at their defaults on
        /// each request and must be set again, for example in markup, for the confirmation to be
        /// attached after a postback.
        /// </summary>
        private bool confirmationMessage;
               
        [Description("Uyarı mesajı.")]
        [Bindable(false)]
        [DefaultValue("")]
        [Browsable(true)]
        [Category("Behavior")]
        public string ConfirmationMessageText
        {
            get
            {
                return confirmationMessageText;
            }
            set
            {
                confirmationMessageText = value;
            }
        }
        private string confirmationMessageText;

        [Description("Value")]
        [Bindable(true)]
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

        protected override void OnLoad(EventArgs e)
        {
            Text = BelteRio.GNL.Business.ResourceManager.GetString(Text);
            ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(ToolTip);

            string cssClassValue = this.CssClass.ToString();

            if (cssClassValue == string.Empty || cssClassValue == "")
                this.CssClass = "Hyperlink";

            // Done in OnLoad so the onclick attribute is in place before rendering; when
            // ConfirmationMessage is false no attribute is added.
            if (confirmationMessage)
            {
                bMessageBox messageBox = new bMessageBox(this);
                this.Attributes.Add("onclick", messageBox.getConfirmMessage(confirmationMessageText, "", 0));
            }
             
            base.OnLoad(e);
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // Text goes through the lookup a second time here, after the one in OnLoad.
            this.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.Text); 
            if (!string.IsNullOrEmpty(this.ToolTip))
            {                
                 this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);
            }

            base.Render(writer);
        }

    }
}
