/*
 * A list box that can render its items inside optgroup elements and fill itself from a Lookup or
 * an enum type. DataSourceObject clears the list, adds the items and stores each item's group in
 * ViewState under ClientID plus "_" plus value. RenderContents reads those entries back to open
 * and close the groups. The enum path builds a Lookup from the members' int values and their
 * localized Description or name, then assigns it through DataSourceObject.
 */
#region

using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System;
using System.Reflection;
using BelteRio.GNL.Business;

#endregion

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bListBox : ListBox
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
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Walks the items in order and opens an optgroup the first time a group name appears,
            // closing the previous one first. Items that share a group appear together only when
            // they are adjacent. E.g. A(g1), B(g1), C(none), D(g2), E(g1) renders A, B and C
            // inside g1, and D and E inside g2, because E's group was already created and C has no
            // group of its own.
            ListBox lb = this;
            List<string> groupcreated = new List<string>();
            string stroup;

            foreach (ListItem li in lb.Items)
            {
                if (ViewState[this.ClientID + "_" + li.Value] != null)
                {
                    stroup = ViewState[this.ClientID + "_" + li.Value].ToString();
                    if (groupcreated.Contains(stroup) == true)
                        this.RenderListItem(li, writer);
                    else
                    {
                        if (groupcreated.Count > 0) this.RenderOptionGroupEndTag(writer);
                        this.RenderOptionGroupBeginTag(stroup, writer);
                        groupcreated.Add(stroup);
                        this.RenderListItem(li, writer);
                    }
                }
                else
                    this.RenderListItem(li, writer);
            }

            // Closes the last open group. A list with no grouped items writes no optgroup tags at
            // all.
            if (groupcreated.Count > 0) this.RenderOptionGroupEndTag(writer);
        }

        public override void DataBind()
        {
            base.DataBind();
            // Inserts the empty item only when the list is empty or its first value is not "", so
            // repeated DataBind calls add at most one.
            if (AllowEmptyItem && (Items.Count == 0 || Items[0].Value != ""))
            {
                this.Items.Insert(0, "");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Applies bListBoxClass only when no CssClass has been set.
            string _CssClass = base.CssClass.ToString();
            if (_CssClass == "" || _CssClass == string.Empty)
            {
                base.CssClass = "bListBoxClass";
            }
        }

        public void Clear()
        {
            Items.Clear();
            SelectedValue = null;
        }

        public int SelectedValueInt32
        {
            get
            {
                // An empty or whitespace selection yields -1. Otherwise the trimmed value is
                // parsed, e.g. " 12 " gives 12, and a non-numeric value throws FormatException.
                if (SelectedValue.Trim() == "")
                {
                    return -1;
                }
                else
                {
                    return Convert.ToInt32(SelectedValue.Trim());
                }
            }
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
                            // The key e.g. "lb1_3" is what RenderContents reads to place the item
                            // with value "3" in its group.
                            ViewState[this.ClientID + "_" + li.Value] = li.Group;
                        }
                        Items.Add(item);
                    }
                    if (AllowEmptyItem)
                    {
                        // The empty item is added again on each assignment while the flag is set;
                        // DataBind adds it only when position 0 is not already empty.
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

                    // GetFields also returns the instance value__ field, and the IsSpecialName
                    // check drops it.
                    FieldInfo[] enumVals = _Enum.GetFields();
                    foreach (FieldInfo enumVal in enumVals)
                    {
                        if (enumVal.IsSpecialName == false)
                        {
                            object enumoOut = enumVal.GetValue(0);
                            // The unboxing cast requires an int-based enum. Other underlying types
                            // throw InvalidCastException.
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
                            // The Description text, or else the member name, is used as the
                            // resource key for the displayed text.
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
            // The group label is attribute-encoded.
            writer.WriteAttribute("label", name, true);
            writer.Write('>');
            writer.WriteLine();
        }

        private void RenderOptionGroupEndTag(HtmlTextWriter writer)
        {
            writer.WriteEndTag("optgroup");
            writer.WriteLine();
        }

        private void RenderListItem(ListItem item, HtmlTextWriter writer)
        {
            // RenderContents does not call the base rendering, so each rendered value is
            // registered here. This lets a postback carrying that value pass event validation.
            if (Page != null) Page.ClientScript.RegisterForEventValidation(UniqueID, item.Value);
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
            // The text is HTML-encoded straight into the writer, while the value is
            // attribute-encoded.
            HttpUtility.HtmlEncode(item.Text, writer);
            writer.WriteEndTag("option");
            writer.WriteLine();
        }
    }
}
