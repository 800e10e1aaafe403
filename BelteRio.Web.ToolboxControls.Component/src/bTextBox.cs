/*
 * A TextBox that adds client-side numeric input checks and focus styling. For any format other
 * than Text, OnLoad registers NumericInput.js and wires onkeypress to NI.Chk and onblur to NI.Fix,
 * passing the format number, decimal separator, precision and zero-as-empty flag, along with
 * minAmount and maxAmount attributes. On the server, DecimalValue, Int32Value and Int64Value parse
 * Text and treat blank text as zero. Most settings are plain fields that must be set on each
 * request, while Value and ChangeCtrl live in ViewState.
 */
namespace BelteRio.Web.ToolboxControls.Component
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// The tag's inner content is parsed as Text, validators read Text, and TextChanged is the
    /// designer's default event.
    /// </summary>
    [ControlBuilder(typeof(TextBoxControlBuilder)), ParseChildren(true, "Text"), ValidationProperty("Text"), DefaultProperty("Text"), DefaultEvent("TextChanged"), DataBindingHandler("System.Web.UI.Design.TextDataBindingHandler, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Designer("System.Web.UI.Design.WebControls.PreviewControlDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), SupportsEventValidation, ControlValueProperty("Text")]
    public class bTextBox : TextBox
    {
        private bTextBoxFormatType _bTextBoxFormat;
        private bool _IsZeroEmpty;
        private bool _onFocusSelected;
        private int _Precision = 2;
        /// <summary>
        /// These limits are written to the minAmount and maxAmount attributes only for the Integer,
        /// Float and Currency formats.
        /// </summary>
        private decimal _MinAmount = -100000000;
        private decimal _MaxAmount = 100000000000;
        private HorizontalAlign _TextAlign = HorizontalAlign.Left;
        /// <summary>
        /// The field starts as ",". OnLoad substitutes the culture's separator only when it has
        /// been set to "" explicitly.
        /// </summary>
        private string _decimalseparator = ",";

        [DefaultValue(2), Category("Behavior")]
        public int Precision
        {
            get
            {
                return this._Precision;
            }
            set
            {
                this._Precision = value;
            }
        }

        [DefaultValue(typeof(decimal), "-100000000"), Description("Alabilecegi en dusuk deger"), Category("Appearance"), Bindable(true)]
        public decimal MinAmount
        {
            get
            {
                return this._MinAmount;
            }
            set
            {
                this._MinAmount = value;
            }
        }

        [Bindable(true), Category("Appearance"), Description("Alabilecegi en yuksek deger"), DefaultValue(typeof(decimal), "100000000000")]
        public decimal MaxAmount
        {
            get
            {
                return this._MaxAmount;
            }
            set
            {
                this._MaxAmount = value;
            }
        }

        [DefaultValue(bTextBoxFormatType.Text), Category("Behavior")]
        public bTextBoxFormatType TextBoxFormat
        {
            get
            {
                return this._bTextBoxFormat;
            }
            set
            {
                this._bTextBoxFormat = value;
            }
        }

        [Bindable(true), Category("Appearance"), Description("Text in yatay hizalama sekli"), DefaultValue(HorizontalAlign.Left)]
        public HorizontalAlign TextAlign
        {
            get
            {
                return this._TextAlign;
            }
            set
            {
                this._TextAlign = value;
            }
        }

        [Category("Behavior"), DefaultValue(false)]
        public bool IsZeroEmpty
        {
            get
            {
                return this._IsZeroEmpty;
            }
            set
            {
                this._IsZeroEmpty = value;
            }
        }

        [DefaultValue(false), Category("Behavior")]
        public bool OnFocusSelected
        {
            get
            {
                return this._onFocusSelected;
            }
            set
            {
                this._onFocusSelected = value;
            }
        }

        [Category("Appearance"), DefaultValue("")]
        public string DecimalSeparator
        {
            get
            {
                return this._decimalseparator;
            }
            set
            {
                this._decimalseparator = value;
            }
        }

        [Description("Değer"), Bindable(false), Category("Behavior"), Browsable(true), DefaultValue("")]
        public string Value
        {
            get
            {
                if (this.ViewState["Value"] == null)
                {
                    this.ViewState["Value"] = "";
                }
                return this.ViewState["Value"].ToString();
            }
            set
            {
                this.ViewState["Value"] = value;
            }
        }

        /// <summary>
        /// The getter parses with tr-TR, where the comma is the decimal separator and the dot
        /// groups thousands. For example, "1.234,5" gives 1234.5 and blank text gives 0, so it
        /// never returns null. Text that does not parse throws a FormatException.
        /// </summary>
        public decimal? DecimalValue
        {
            get
            {
                string text = base.Text.Trim();
                if (text == "")
                {
                    text = "0";
                }
                return new decimal?(Convert.ToDecimal(text, new CultureInfo("tr-TR")));
            }
            set
            {
                // Precision must be between 0 and 4, or Substring throws. For example, Precision 2
                // gives "0.00#", so 1234.5 shows as "1234,50" and 1234.567 as "1234,567";
                // Precision 0 gives "0.#".
                string str = "0." + "0000".Substring(0, this.Precision) + "#";
                if (value.HasValue)
                {
                    base.Text = value.Value.ToString(str, new CultureInfo("tr-TR"));
                }
                else
                {
                    // A null value clears the text, which the getter then reads back as 0.
                    base.Text = "";
                }
            }
        }

        public int Int32Value
        {
            get
            {
                string text = base.Text.Trim();
                if (text == "")
                {
                    text = "0";
                }
                // Parsed with the current culture. Text with a fraction, such as "12,5", throws a
                // FormatException.
                return Convert.ToInt32(text);
            }
        }

        public long Int64Value
        {
            get
            {
                string text = base.Text.Trim();
                if (text == "")
                {
                    text = "0";
                }
                return Convert.ToInt64(text);
            }
        }

        /// <summary>
        /// Defaults to true when never set.
        /// </summary>
        [Category("Misc"), Description("Forma da degisiklik yapilidigi kontrol eder")]
        public bool ChangeCtrl
        {
            get
            {
                if (this.ViewState["ChangeCtrl"] == null)
                {
                    return true;
                }
                return (bool)this.ViewState["ChangeCtrl"];
            }
            set
            {
                this.ViewState["ChangeCtrl"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            string onblr = string.Empty;
            string cssClass = base.CssClass.ToString();
            if ((cssClass == "") || (cssClass == string.Empty))
            {
                // With no class given, read-only boxes get EntryInputLock and editable ones get
                // EntryInput. This must happen first, because the focus and blur handlers below
                // build their class names from it.
                if (base.ReadOnly)
                {
                    base.CssClass = "EntryInputLock";
                }
                else
                {
                    base.CssClass = "EntryInput";
                }
            }
            if (this._bTextBoxFormat != bTextBoxFormatType.Text)
            {
                // The include is registered once per page for this type, so every numeric box
                // shares one script tag.
                if (!this.Page.ClientScript.IsClientScriptIncludeRegistered(base.GetType(), "NumericInputScript"))
                {
                    // The authority part of the request URL holds scheme and host, which gives an
                    // absolute URL for the script.
                    string scriptSrc = this.Page.Request.Url.GetLeftPart(UriPartial.Authority);
                    scriptSrc = scriptSrc + this.Page.ResolveUrl("~/scripts/input/NumericInput.js");
                    this.Page.ClientScript.RegisterClientScriptInclude(base.GetType(), "NumericInputScript", scriptSrc);
                }
                // The separator is taken from the current culture only when it is empty; Currency
                // uses the currency separator and Float the number separator.
                if ((this._bTextBoxFormat == bTextBoxFormatType.Currency) && (this._decimalseparator == ""))
                {
                    this._decimalseparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                }
                if ((this._bTextBoxFormat == bTextBoxFormatType.Float) && (this._decimalseparator == ""))
                {
                    this._decimalseparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                }
                if (((this._bTextBoxFormat == bTextBoxFormatType.Integer) || (this._bTextBoxFormat == bTextBoxFormatType.Currency)) || (this._bTextBoxFormat == bTextBoxFormatType.Float))
                {
                    this.Attributes.Add("minAmount", this.MinAmount.ToString());
                    this.Attributes.Add("maxAmount", this.MaxAmount.ToString());
                }
                else
                {
                    this.Attributes.Remove("minAmount");
                    this.Attributes.Remove("maxAmount");
                }
                // The number is the enum's value: Integer 1, Float 2, Currency 3. For example,
                // Float with "," gives "NI.Chk(this,2,',');", which is put in front of any
                // existing onkeypress handler once.
                string onpress = "NI.Chk(this," + ((int)this._bTextBoxFormat) + ",'" + this._decimalseparator + "');";
                if ((this.Attributes["onkeypress"] == null) || !this.Attributes["onkeypress"].Contains(onpress))
                {
                    this.Attributes["onkeypress"] = onpress + this.Attributes["onkeypress"];
                }
                // For example, Currency with precision 2 and IsZeroEmpty set gives
                // "NI.Fix(this,3,',',2,1);". For the Text format onblr stays empty, and the string
                // is attached only when the box is not read-only.
                onblr = "NI.Fix(this," + ((int)this._bTextBoxFormat) + ",'" + this._decimalseparator + "'," + this._Precision.ToString() + "," + Convert.ToInt32(this._IsZeroEmpty) + ");";
            }
            if (!base.ReadOnly)
            {
                // For example, the class EntryInput becomes EntryInputFocus on focus, and the blur
                // handler restores EntryInput.
                string onfocus = "this.className='" + base.CssClass + "Focus';";
                if (this.OnFocusSelected)
                {
                    onfocus = onfocus + "this.select();";
                }
                if ((this.Attributes["onfocus"] == null) || !this.Attributes["onfocus"].Contains(onfocus))
                {
                    this.Attributes["onfocus"] = onfocus + this.Attributes["onfocus"];
                }
                onblr = onblr + "this.className='" + base.CssClass + "';";
                // Read-only boxes get no blur handler, so NI.Fix never runs for them, even in a
                // numeric format.
                if ((this.Attributes["onblur"] == null) || !this.Attributes["onblur"].Contains(onblr))
                {
                    this.Attributes["onblur"] = onblr + this.Attributes["onblur"];
                }
            }
            // text-align is added when the style has none yet, or when TextAlign is not Left,
            // using the enum name such as "Right".
            if ((this.Style["text-align"] == null) || (this.TextAlign != HorizontalAlign.Left))
            {
                this.Style.Add("text-align", this.TextAlign.ToString());
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The numeric values 0 to 3 are passed to NI.Chk and NI.Fix, so their order must not
        /// change.
        /// </summary>
        public enum bTextBoxFormatType
        {
            Text,
            Integer,
            Float,
            Currency,
            // Other names the pages use for the same formats.
            None = Text, Int32 = Integer, Number = Integer, Decimal = Float, Amount = Currency
        }
    }
}
