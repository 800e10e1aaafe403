/*
 * A Button that translates its Text and ToolTip through ResourceManager on each load and falls
 * back to the CSS class "Button". When ConfirmationMessage is set, it adds a confirm prompt built
 * by bMessageBox to onclick. It also keeps an extra string, Value, in ViewState.
 */
using System;
using System.Text;
using System.Web.UI.WebControls;
using System.ComponentModel;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bButton : Button
    {
        /// <summary>
        /// These are plain fields, not ViewState, so markup or code must set them again on every
        /// request.
        /// </summary>
        bool confirmationMessage = false;
        string confirmationMessageText;

        public bButton()
        {
        }

        [Category("Behavior")]
        [Description("Uyarı mesajı  verilmesi istendiginde true yapılmalıdır.")]
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue(false)]
        public bool ConfirmationMessage
        {
            get { return confirmationMessage; }
            set { confirmationMessage = value; }
        }

        [Category("Behavior")]
        [Description("Uyarı mesajı.")]
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue("")]
        public string ConfirmationMessageText
        {
            get { return confirmationMessageText; }
            set { confirmationMessageText = value; }
        }

        /// <summary>
        /// Extra string kept in ViewState across postbacks; the first read stores and returns an
        /// empty string.
        /// </summary>
        [Category("Behavior")]
        [Description("Değer")]
        [Browsable(true)]
        [Bindable(false)]
        [DefaultValue("")]
        public string Value
        {
            get
            {
                if (ViewState["Value"] == null)
                    ViewState["Value"] = "";

                return ViewState["Value"].ToString();
            }
            set
            {
                ViewState["Value"] = value;
            }
        }

        /// <summary>
        /// This override only forwards to the base property. DefaultValue(false) informs the
        /// designer only, and the runtime default still comes from Button.
        /// </summary>
        [Category("Behavior")]
        [Description("Button'un Submit davranisini ayarlar")]
        [DefaultValue(false)]
        public override bool UseSubmitBehavior
        {
            get
            {
                return base.UseSubmitBehavior;
            }
            set
            {
                base.UseSubmitBehavior = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            string cssClass = "";
            //Cultureden gelenleri resource dosyasından alıyor
            Text = ResourceManager.GetString(Text);
            ToolTip = ResourceManager.GetString(ToolTip);

            if (CssClass.Length > 0)
            {
                cssClass = CssClass;
            }
            else
            {
                cssClass = "Button";
                CssClass = cssClass;
            }
            // getConfirmMessage returns "if(!confirm(...)) return false;", so cancelling the
            // dialog stops the click. It is called with an empty title and a duration of 0.
            if (confirmationMessage)
            {
                bMessageBox msgbox = new bMessageBox(this);
                this.Attributes.Add("onclick", msgbox.getConfirmMessage(confirmationMessageText, "", 0));
            }

            // The base load runs after the text, class and click handler are set up.
            base.OnLoad(e);
        }
    }
}
