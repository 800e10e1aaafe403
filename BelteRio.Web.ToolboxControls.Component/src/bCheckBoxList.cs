/*
 * A check box list that fills its items either from a Lookup or from an enum type. The enum path
 * builds a Lookup, with each value's int as the item value and its Description or name, localized,
 * as the text. It then assigns that Lookup through DataSourceObject, which clears the list, adds
 * the items and records each group in ViewState. Before rendering, every item text and the tooltip
 * are replaced by their localized strings.
 */
#region

using System;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using BelteRio.GNL.Business;

#endregion

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bCheckBoxList : CheckBoxList
    {
        private Type _Enum = null;
        private Lookup _Object = null;

        [Category("Behavior"), Description("First item is empty.")]
        public bool AllowEmptyItem
        {
            get
            {
                if (ViewState["AllowEmptyItem"] == null)
                {
                    return false;
                }
                else
                {
                    return Convert.ToBoolean(ViewState["AllowEmptyItem"]);
                }
            }
            set
            {
                ViewState["AllowEmptyItem"] = value;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            foreach (ListItem li in Items)
            {
                // Each item's text is used as a resource key, and the translated text is written
                // back into the item itself.
                li.Text = ResourceManager.GetString(li.Text);
            }
            if(!string.IsNullOrEmpty(this.ToolTip)) 
            {
                this.ToolTip = ResourceManager.GetString(this.ToolTip);
            }
            base.Render(writer);
        }

        public void Clear()
        {
            Items.Clear();
            SelectedValue = null;
        }

        public Lookup DataSourceObject
        {
            get
            {
                return _Object;
            }

            set
            {
                // Clear runs first, so each assignment replaces the current items. Assigning null
                // leaves the list empty.
                Clear();
                _Object = value;
                if (_Object != null)
                {
                    foreach (LookupType li in _Object)
                    {
                        ListItem item;
                        item = new ListItem(li.Text, li.Value);
                        if (!string.IsNullOrEmpty(li.Group))
                        {
                            // The group is keyed by ClientID plus "_" plus the value, e.g.
                            // ClientID "cbl1" and value "3" give "cbl1_3". Items sharing a value
                            // share one entry.
                            ViewState[this.ClientID + "_" + li.Value] = li.Group;
                        }
                        Items.Add(item);
                    }
                    if (AllowEmptyItem)
                    {
                        // The empty item is inserted at position 0 after all lookup items are
                        // added, and only when the lookup is not null.
                        this.Items.Insert(0, "");
                    }
                }
            }
        }

        public Type DataSourceEnum
        {
            get
            {
                return _Enum;
            }
            set
            {
                _Enum = value;
                if (_Enum != null)
                {
                    Lookup _lkup = new Lookup();
                    string strOut;

                    // For an enum type, GetFields also returns the instance value__ field. The
                    // IsSpecialName check skips it, leaving only the named members.
                    FieldInfo[] enumVals = _Enum.GetFields();
                    foreach (FieldInfo enumVal in enumVals)
                    {
                        if (enumVal.IsSpecialName == false)
                        {
                            object enumoOut = enumVal.GetValue(0);
                            // The unboxing cast requires an enum whose underlying type is int; for
                            // example, a byte-based enum throws InvalidCastException here.
                            int key = (int)(enumoOut);

                            // To display user-friendly name in listbox, write the enum with a DescriptionAttribute for each enum value
                            object[] att = enumVal.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true);
                            if (att == null || att.Length == 0)
                            {
                                strOut = enumoOut.ToString();
                            }
                            else
                            {
                                strOut = ((System.ComponentModel.DescriptionAttribute)(att[0])).Description;
                            }
                            // E.g. a member Blue = 2 marked Description("Dark blue") looks up
                            // "Dark blue" and becomes an item with value "2". A member without the
                            // attribute looks up its own name.
                            strOut = ResourceManager.GetString(strOut);
                            _lkup.Add(strOut, key.ToString());
                        }
                    }
                    this.DataSourceObject = _lkup;
                }
            }
        }

        private void RenderOptionGroupBeginTag(string name, HtmlTextWriter writer)
        {
            writer.WriteBeginTag("optgroup");
            writer.WriteAttribute("label", name);
            writer.Write('>');
            writer.WriteLine();
        }

        private void RenderOptionGroupEndTag(HtmlTextWriter writer)
        {
            writer.WriteEndTag("optgroup");
            writer.WriteLine();
        }

        /// <summary>
        /// Writes one option element: the value is attribute-encoded, selected is added when set,
        /// custom attributes are copied, and the text is HTML-encoded.
        /// </summary>
        private void RenderListItem(ListItem item, HtmlTextWriter writer)
        {
            writer.WriteBeginTag("option");
            writer.WriteAttribute("value", item.Value, true);
            if (item.Selected)
            {
                writer.WriteAttribute("selected", "selected", false);
            }
            foreach (string key in item.Attributes.Keys)
            {
                writer.WriteAttribute(key, item.Attributes[key]);
            }
            writer.Write('>');
            HttpUtility.HtmlEncode(item.Text, writer);
            writer.WriteEndTag("option");
            writer.WriteLine();
        }
    }
}
