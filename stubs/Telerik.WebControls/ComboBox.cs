// Stand-in for Telerik RadComboBox (classic): a drop-down list rendered as an HTML select. Its
// items are kept in view state, the selection posts back with the form, and SelectedIndexChanged
// is raised when it changed (immediately when AutoPostBack is set).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AttributeCollection = System.Web.UI.AttributeCollection;

namespace Telerik.WebControls
{
    public class RadComboBoxItem
    {
        readonly AttributeCollection attributes = new AttributeCollection(new StateBag(true));
        public RadComboBoxItem() : this("", "") { }
        public RadComboBoxItem(string text) : this(text, text) { }
        public RadComboBoxItem(string text, string value) { Text = text; Value = value; Enabled = true; }
        public string Text { get; set; }
        public string Value { get; set; }
        public string ToolTip { get; set; }
        public bool Enabled { get; set; }
        public bool Selected { get; set; }
        public AttributeCollection Attributes { get { return attributes; } }
    }

    public class RadComboBoxItemCollection : RadItemCollection<RadComboBoxItem>
    {
        public RadComboBoxItem FindItemByValue(string value) { return list.Find(i => i.Value == value); }
        public RadComboBoxItem FindItemByText(string text) { return list.Find(i => i.Text == text); }
        public int FindItemIndexByValue(string value) { return list.FindIndex(i => i.Value == value); }
    }

    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        public RadComboBoxSelectedIndexChangedEventArgs(string text, string oldText, string value, string oldValue)
        { Text = text; OldText = oldText; Value = value; OldValue = oldValue; }
        public string Text { get; }
        public string OldText { get; }
        public string Value { get; }
        public string OldValue { get; }
    }

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object o, RadComboBoxSelectedIndexChangedEventArgs e);

    [ParseChildren(true), PersistChildren(false)]
    public class RadComboBox : RadWebControl, IPostBackDataHandler
    {
        static readonly object EventSelectedIndexChanged = new object();
        readonly RadComboBoxItemCollection items = new RadComboBoxItemCollection();
        string oldText, oldValue;

        public RadComboBox() : base(HtmlTextWriterTag.Select) { }

        [PersistenceMode(PersistenceMode.InnerProperty)] public RadComboBoxItemCollection Items { get { return items; } }
        public bool AutoPostBack { get { return ViewState["AutoPostBack"] != null && (bool)ViewState["AutoPostBack"]; } set { ViewState["AutoPostBack"] = value; } }
        [Browsable(false)] public object DataSource { get; set; }
        /// <summary>Kept for the code that sets them; the plain select offers neither typing nor a separate toggle.</summary>
        public bool AllowCustomText { get; set; }
        public bool ShowToggleImage { get; set; }
        public bool ShowDropDownOnTextboxClick { get; set; }
        public string DataTextField { get { return (string)ViewState["DataTextField"] ?? ""; } set { ViewState["DataTextField"] = value; } }
        public string DataValueField { get { return (string)ViewState["DataValueField"] ?? ""; } set { ViewState["DataValueField"] = value; } }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < items.Count; i++) if (items[i].Selected) return i;
                return items.Count > 0 ? 0 : -1;
            }
            set { for (int i = 0; i < items.Count; i++) items[i].Selected = i == value; }
        }

        public RadComboBoxItem SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : items[i]; } }

        public string SelectedValue
        {
            get { RadComboBoxItem i = SelectedItem; return i == null ? "" : i.Value; }
            set { SelectedIndex = items.FindItemIndexByValue(value); }
        }

        public string Text
        {
            get { RadComboBoxItem i = SelectedItem; return i == null ? "" : i.Text; }
            // This selects the last item whose text matches exactly. Text that matches no item
            // clears every selection, so the getter then reports the first item; RadComboBox would
            // show the text that was set.
            set { int i = -1; for (int k = 0; k < items.Count; k++) if (items[k].Text == value) i = k; SelectedIndex = i; }
        }

        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(EventSelectedIndexChanged, value); }
            remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            object ds = DataSource;
            if (ds is DataSet) ds = ((DataSet)ds).Tables.Count > 0 ? ((DataSet)ds).Tables[0] : null;
            if (ds is IListSource) ds = ((IListSource)ds).GetList();
            if (!(ds is IEnumerable)) return;
            items.Clear();
            foreach (object row in (IEnumerable)ds)
            {
                string text = DataTextField.Length > 0 ? Convert.ToString(DataBinder.GetPropertyValue(row, DataTextField)) : Convert.ToString(row);
                string value = DataValueField.Length > 0 ? Convert.ToString(DataBinder.GetPropertyValue(row, DataValueField)) : text;
                items.Add(new RadComboBoxItem(text, value));
            }
        }

        protected override object SaveViewState()
        {
            ArrayList state = new ArrayList();
            foreach (RadComboBoxItem i in items)
            {
                string[] keys = new string[i.Attributes.Count], values = new string[i.Attributes.Count];
                i.Attributes.Keys.CopyTo(keys, 0);
                for (int k = 0; k < keys.Length; k++) values[k] = i.Attributes[keys[k]];
                state.Add(new object[] { i.Text, i.Value, i.Selected, i.Enabled, i.ToolTip, keys, values });
            }
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            items.Clear();
            foreach (object[] s in (ArrayList)p.Second)
            {
                RadComboBoxItem i = new RadComboBoxItem((string)s[0], (string)s[1]);
                i.Selected = (bool)s[2]; i.Enabled = (bool)s[3]; i.ToolTip = (string)s[4];
                string[] keys = (string[])s[5], values = (string[])s[6];
                for (int k = 0; k < keys.Length; k++) i.Attributes[keys[k]] = values[k];
                items.Add(i);
            }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            // Items are matched by Value, so when two items share a value the first of them is
            // taken. A value that matches no item is dropped and raises no event.
            int index = items.FindItemIndexByValue(posted);
            if (index < 0 || index == SelectedIndex) return false;
            oldText = Text;
            oldValue = SelectedValue;
            SelectedIndex = index;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            RadComboBoxSelectedIndexChangedEventHandler h = (RadComboBoxSelectedIndexChangedEventHandler)Events[EventSelectedIndexChanged];
            if (h != null) h(this, new RadComboBoxSelectedIndexChangedEventArgs(Text, oldText, SelectedValue, oldValue));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && AutoPostBack) Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (CssClass.Length == 0) CssClass = SkinClass("RadComboBox");
            if (AutoPostBack && Page != null) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int selected = SelectedIndex;
            for (int k = 0; k < items.Count; k++)
            {
                RadComboBoxItem i = items[k];
                writer.WriteBeginTag("option");
                writer.WriteAttribute("value", i.Value, true);
                if (k == selected) writer.WriteAttribute("selected", "selected");
                if (!i.Enabled) writer.WriteAttribute("disabled", "disabled");
                if (!string.IsNullOrEmpty(i.ToolTip)) writer.WriteAttribute("title", i.ToolTip, true);
                foreach (string key in i.Attributes.Keys) writer.WriteAttribute(key, i.Attributes[key], true);
                writer.Write('>');
                HttpUtility.HtmlEncode(i.Text, writer);
                writer.WriteEndTag("option");
            }
        }
    }
}
