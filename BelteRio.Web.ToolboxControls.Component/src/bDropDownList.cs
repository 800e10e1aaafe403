/*
 * Drop-down list that keeps its settings in ViewState and is filled from a Lookup, either directly
 * or built by reflection from an enum. Filling records each item's group in ViewState under
 * ClientID plus "_" plus the item value. RenderContents reads those entries back to wrap items in
 * optgroup tags, and registers each value for event validation itself. The enum setters fill the
 * list as soon as they are assigned, so EnumCategory, EnumAmbient, addDataSourceWithBlankCategory
 * and AllowEmptyItem must be set before them.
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
    /// <summary>
    /// Drop-down list that can render items inside option groups and be filled from a lookup or an
    /// enum (optionally only the enum members of one category), as bListBox does for list boxes.
    /// </summary>
    public class bDropDownList : DropDownList
    {
        /// <summary>
        /// These are plain fields rather than ViewState entries, so they are null again on each
        /// request; the items come back through the list's own view state.
        /// </summary>
        private Type _Enum = null;
        private Type _EnumCategory = null;
        private Lookup _Object = null;

        /// <summary>
        /// AllowEmptyItem affects both DataBind and DataSourceObject. It must be set before a
        /// source is assigned, because the setters add the empty item only at the moment they fill
        /// the list.
        /// </summary>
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

        /// <summary>
        /// A read-only list is rendered disabled.
        /// </summary>
        [Category("Behavior"), Description("ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                if (ViewState["ReadOnly"] == null)
                    return false;
                return Convert.ToBoolean(ViewState["ReadOnly"]);
            }
            set
            {
                ViewState["ReadOnly"] = value;
            }
        }

        /// <summary>
        /// Category (CategoryAttribute, as ResourceManager.GetEnumCategory returns it) of the enum
        /// members DataSourceEnumCategory lists; a member's category may name several, ';'-separated, in
        /// any case (an enum name such as Roller.Admin's may come back as its alias ADMIN).
        /// </summary>
        public string EnumCategory
        {
            get
            {
                if (ViewState["EnumCategory"] == null)
                    return "";
                return ViewState["EnumCategory"].ToString();
            }
            set
            {
                ViewState["EnumCategory"] = value;
            }
        }

        /// <summary>
        /// When set, enum members whose AmbientValue is another value are left out.
        /// </summary>
        public string EnumAmbient
        {
            get
            {
                if (ViewState["EnumAmbient"] == null)
                    return "";
                return ViewState["EnumAmbient"].ToString();
            }
            set
            {
                ViewState["EnumAmbient"] = value;
            }
        }

        /// <summary>
        /// Whether DataSourceEnumCategory also lists the members that have no category.
        /// </summary>
        public bool addDataSourceWithBlankCategory
        {
            get
            {
                if (ViewState["addDataSourceWithBlankCategory"] == null)
                    return false;
                return Convert.ToBoolean(ViewState["addDataSourceWithBlankCategory"]);
            }
            set
            {
                ViewState["addDataSourceWithBlankCategory"] = value;
            }
        }

        /// <summary>
        /// With ReadOnly the select is rendered with the disabled attribute, and browsers do not
        /// post the value of a disabled control.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (ReadOnly)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// Groups are written in the order items arrive. Example: items a(G1), b(G1), c(no group),
        /// d(G2), e(G1) give G1 holding a, b and c, then G2 holding d and e. A group is opened only
        /// on its first sighting, so items must be ordered by group for the tags to match the
        /// groups.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            List<string> groupcreated = new List<string>();
            string stroup;

            foreach (ListItem li in this.Items)
            {
                // Uses the same key that DataSourceObject wrote, so ClientID must be the same when
                // the list is filled and when it renders.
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

            // Closes the last group that was opened, if any group was opened.
            if (groupcreated.Count > 0) this.RenderOptionGroupEndTag(writer);
        }

        /// <summary>
        /// The empty item is added only when the first item is not already empty, so a list filled
        /// by DataSourceObject gets only one empty item when it is bound again.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            if (AllowEmptyItem && (Items.Count == 0 || Items[0].Value != ""))
            {
                this.Items.Insert(0, "");
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            string _CssClass = base.CssClass.ToString();
            if (_CssClass == "" || _CssClass == string.Empty)
            {
                base.CssClass = "bDropDownListClass";
            }
            base.OnLoad(e);
        }

        public void Clear()
        {
            Items.Clear();
            SelectedValue = null;
        }

        /// <summary>
        /// An empty selection reads as -1. A selection that is not a number makes Convert.ToInt32
        /// throw a FormatException.
        /// </summary>
        public int SelectedValueInt32
        {
            get
            {
                if (SelectedValue.Trim() == "")
                {
                    return -1;
                }
                else
                {
                    return Convert.ToInt32(SelectedValue.Trim());
                }
            }
            set
            {
                SelectedValue = value.ToString();
            }
        }

        public Lookup DataSourceObject
        {
            get
            {
                return _Object;
            }

            // Clears the list and rebuilds it from the lookup, with the empty item put on top.
            // Assigning null leaves the list empty, and no group is recorded for an item whose
            // Group is empty.
            set
            {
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
                            ViewState[this.ClientID + "_" + li.Value] = li.Group;
                        }
                        Items.Add(item);
                    }
                    if (AllowEmptyItem)
                    {
                        this.Items.Insert(0, "");
                    }
                }
            }
        }

        /// <summary>
        /// Lists every member of the enum, whatever its category.
        /// </summary>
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
                    this.DataSourceObject = enumLookup(_Enum, false);
            }
        }

        /// <summary>
        /// Lists the members of the enum whose category is EnumCategory (and, with
        /// addDataSourceWithBlankCategory, those with none); set EnumCategory first.
        /// </summary>
        public Type DataSourceEnumCategory
        {
            get
            {
                return _EnumCategory;
            }
            set
            {
                _EnumCategory = value;
                if (_EnumCategory != null)
                    this.DataSourceObject = enumLookup(_EnumCategory, true);
            }
        }

        /// <summary>
        /// Builds the lookup from the enum's public fields. The instance field value__ is marked as
        /// a special name and skipped, so only the members remain. GetValue ignores its argument
        /// for these static fields, and unboxing to int works only for enums based on int.
        /// </summary>
        private Lookup enumLookup(Type enumType, bool byCategory)
        {
            Lookup _lkup = new Lookup();
            string strOut;

            FieldInfo[] enumVals = enumType.GetFields();
            foreach (FieldInfo enumVal in enumVals)
            {
                if (enumVal.IsSpecialName == false)
                {
                    object enumoOut = enumVal.GetValue(0);
                    int key = (int)(enumoOut);

                    if (byCategory)
                    {
                        // The member's own category: a value several members share names only one of them.
                        object[] cat = enumVal.GetCustomAttributes(typeof(CategoryAttribute), true);
                        // A member without a category is kept only with
                        // addDataSourceWithBlankCategory. Otherwise the category is looked up in
                        // ResourceManager, split on ';', and compared with EnumCategory ignoring
                        // case. Example: a category that resolves to "Kat;Mekan" matches
                        // EnumCategory "mekan".
                        if (cat.Length == 0 ? !addDataSourceWithBlankCategory
                            : !Array.Exists(ResourceManager.GetString(((CategoryAttribute)cat[0]).Category).Split(';'),
                                c => string.Equals(c, EnumCategory, StringComparison.OrdinalIgnoreCase)))
                            continue;
                    }
                    // Members without an AmbientValue are always kept, and the comparison is
                    // case-sensitive. For SinavListeTurleri with EnumAmbient "LISE", only 2 and 3
                    // remain.
                    if (EnumAmbient != "")
                    {
                        object[] amb = enumVal.GetCustomAttributes(typeof(AmbientValueAttribute), true);
                        if (amb.Length > 0 && Convert.ToString(((AmbientValueAttribute)amb[0]).Value) != EnumAmbient)
                            continue;
                    }

                    // To display user-friendly name in listbox, write the enum with a DescriptionAttribute for each enum value
                    object[] att = enumVal.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true);
                    // Without a Description the text comes from the value's ToString, which for a
                    // value shared by several names can give another member's name.
                    if (att == null || att.Length == 0)
                    {
                        strOut = enumoOut.ToString();
                    }
                    else
                    {
                        strOut = ((System.ComponentModel.DescriptionAttribute)(att[0])).Description;
                    }
                    // Every text, whether a member name or a Description key, goes through
                    // ResourceManager before it is shown.
                    strOut = ResourceManager.GetString(strOut);
                    // Aliases each add their own entry, so the lookup can hold several entries
                    // with the same value.
                    _lkup.Add(strOut, key.ToString());
                }
            }
            return _lkup;
        }

        /// <summary>
        /// The third argument, true, HTML-encodes the group label.
        /// </summary>
        private void RenderOptionGroupBeginTag(string name, HtmlTextWriter writer)
        {
            writer.WriteBeginTag("optgroup");
            writer.WriteAttribute("label", name, true);
            writer.Write('>');
            writer.WriteLine();
        }

        private void RenderOptionGroupEndTag(HtmlTextWriter writer)
        {
            writer.WriteEndTag("optgroup");
            writer.WriteLine();
        }

        /// <summary>
        /// Overriding RenderContents skips the base list's event-validation registration, so each
        /// value is registered here; without it a posted value would fail event validation.
        /// </summary>
        private void RenderListItem(ListItem item, HtmlTextWriter writer)
        {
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
            // The item text is HTML-encoded as it is written.
            HttpUtility.HtmlEncode(item.Text, writer);
            writer.WriteEndTag("option");
            writer.WriteLine();
        }
    }
}
