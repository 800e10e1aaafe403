/*
 * A drop-down list that keeps its minimum, maximum, default value, default text and an extra
 * attribute as strings in ViewState, and writes them at render time as short HTML attributes for
 * client script to read. At render it either sets Dic="1", so the list reads the page-wide
 * bJSelements object that SetDictionary registers, or it registers a startup call LOV('clientId')
 * for itself. Enabled and SetVisible take strings so markup can set them with plain text flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bJSDropDownList : System.Web.UI.WebControls.DropDownList
    {
        /// <summary>
        /// MinValue, MaxValue, DefaultValue, DefaultText, SpecialAttribute and isUseDictionary all
        /// follow one pattern: they are stored in ViewState under their own name and return "" when
        /// unset.
        /// </summary>
        [Category("Appearance")]
        [Description("MinValue")]
        public string MinValue
        {
            get
            {
                if (ViewState["MinValue"] == null)
                    return "";
                else
                    return ViewState["MinValue"].ToString();
            }
            set
            {
                ViewState["MinValue"] = value;
            }
        }

        [Category("Appearance")]
        [Description("MaxValue")]
        public string MaxValue
        {
            get
            {
                if (ViewState["MaxValue"] == null)
                    return "";
                else
                    return ViewState["MaxValue"].ToString();
            }
            set
            {
                ViewState["MaxValue"] = value;
            }
        }

        [Category("Appearance")]
        [Description("DefaultValue")]
        public string DefaultValue
        {
            get
            {
                if (ViewState["DefaultValue"] == null)
                    return "";
                else
                    return ViewState["DefaultValue"].ToString();
            }
            set
            {
                ViewState["DefaultValue"] = value;
            }
        }

        [Category("Appearance")]
        [Description("DefaultText")]
        public string DefaultText
        {
            get
            {
                if (ViewState["DefaultText"] == null)
                    return "";
                else
                    return ViewState["DefaultText"].ToString();
            }
            set
            {
                ViewState["DefaultText"] = value;
            }
        }

        [Category("Appearance")]
        [Description("SpecialAttribute")]
        public string SpecialAttribute
        {
            get
            {
                if (ViewState["SpecialAttribute"] == null)
                    return "";
                else
                    return ViewState["SpecialAttribute"].ToString();
            }
            set
            {
                ViewState["SpecialAttribute"] = value;
            }
        }

        /// <summary>
        /// Write-only. Only the empty string hides the control; any other text, including "0" or
        /// "false", makes it visible.
        /// </summary>
        [Category("Appearance")]
        [Description("SetVisible")]
        public string SetVisible
        {
            set
            {
                if (value == "")
                    base.Visible = false;
                else
                    base.Visible = true;
            }
        }

        /// <summary>
        /// Maps the base bool to "0" or "1". The setter disables on "0" or "", so "false" or "no"
        /// leave the control enabled.
        /// </summary>
        [Category("Appearance")]
        [Description("Enabled")]
        public string Enabled
        {
            get
            {
                if (base.Enabled == false)
                    return "0";
                else
                    return "1";
            }
            set
            {
                if (value == "0" || value == "")
                    base.Enabled = false;
                else
                    base.Enabled = true;
            }
        }

        /// <summary>
        /// Any non-empty text, even "0", switches Render to dictionary mode and writes Dic="1".
        /// </summary>
        [Category("Appearance")]
        [Description("isUseDictionary")]
        public string isUseDictionary
        {
            get
            {
                if (ViewState["isUseDictionary"] == null)
                    return "";
                else
                    return ViewState["isUseDictionary"].ToString();
            }
            set
            {
                ViewState["isUseDictionary"] = value;
            }
        }

        /// <summary>
        /// Builds one script block of the form var bJSelements = { 'Items':[{'Text':key,
        /// 'Value':value}, ...]}; with entries in key order, and registers it under a fixed key per
        /// page type. ClientScriptManager keeps only the first block for a given type and key, so a
        /// second call in the same request does not replace the data.
        /// </summary>
        public static void SetDictionary(System.Web.UI.Page RegisteredPage, Dictionary<string, string> myDict)
        {
            string jsDict = "";
            List<KeyValuePair<string, string>> kvList = new List<KeyValuePair<string, string>>();
            kvList.AddRange(myDict);
            // Comparer<string>.Default compares strings by the current culture, so the key order
            // can differ between cultures.
            kvList.Sort(delegate(KeyValuePair<string, string> kvp1, KeyValuePair<string, string> kvp2)
            {
                return Comparer<string>.Default.Compare(kvp1.Key, kvp2.Key);
            });

            for (int i = 0; i < kvList.Count; i++)
            {
                if (jsDict == "")
                    jsDict = "var bJSelements =  { 'Items':[";
                else
                    jsDict += ",";
                // Single and double quotes become backticks and line breaks become spaces, so each
                // text stays inside one single-quoted literal on one line; "O'Neil" is written as
                // "O`Neil".
                string skey = kvList[i].Key.Replace("'", "`").Replace((char)34, '`').Replace('\r', ' ').Replace('\n', ' ');
                string svalue = kvList[i].Value.Replace("'", "`").Replace((char)34, '`').Replace('\r', ' ').Replace('\n', ' ');
                jsDict += "{'Text':'" + skey + "',  'Value':'" + svalue + "'}";
            }
            // With an empty dictionary the loop never runs, and this yields var bJSelements =  {
            // 'Items':[]}; so the client still finds the variable.
            if (jsDict == "")
                jsDict = "var bJSelements =  { 'Items':[";
            jsDict += "]};";
            RegisteredPage.ClientScript.RegisterClientScriptBlock(RegisteredPage.GetType(), "BJSDROPDOWNLIST_DICTIONARY", jsDict, true);

        }

        /// <summary>
        /// Sets the default style class before the base load runs, but only when the page has not
        /// set one.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string tmpStr = this.CssClass.ToString();
            if ((tmpStr == "") || (tmpStr == string.Empty))
                this.CssClass = "JSDropDownList";

            base.OnLoad(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            Attributes["Mn"] = MinValue;
            Attributes["Mx"] = MaxValue;
            Attributes["Df"] = DefaultValue;
            Attributes["Dt"] = DefaultText;
            Attributes["Enabled"] = Enabled;
            // Sa is written only when it has text. Mn, Mx, Df and Dt are always written, as ""
            // when unset.
            if (SpecialAttribute != "") Attributes["Sa"] = SpecialAttribute;
            if (isUseDictionary != "") Attributes["Dic"] = "1";
            else
            {
                // The startup script is keyed by ClientID, so each list instance registers its own
                // LOV call only once per request.
                string tmpStr = "LOV('" + ClientID + "');";
                Page.ClientScript.RegisterStartupScript(GetType(), ClientID, tmpStr, true);
                EnableViewState = true;
            }
            base.Render(writer);
        }
    }
}
