// Stand-in for the classic Telerik RadControls (Telerik.WebControls): the skin settings that every
// Rad control of this replacement shares. Skins are not shipped; the names only end up in CSS class
// names, so a site's own style sheet can style the plain HTML these controls write.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public abstract class RadWebControl : WebControl
    {
        protected RadWebControl() { }
        protected RadWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public virtual string Skin
        {
            get { return (string)ViewState["Skin"] ?? ""; }
            set { ViewState["Skin"] = value; }
        }

        public virtual string SkinsPath
        {
            get { return (string)ViewState["SkinsPath"] ?? ""; }
            set { ViewState["SkinsPath"] = value; }
        }

        /// <summary>Classic Rad controls could switch their own Ajax mode; here every request is a plain postback.</summary>
        public bool EnableAJAX
        {
            get { return ViewState["EnableAJAX"] != null && (bool)ViewState["EnableAJAX"]; }
            set { ViewState["EnableAJAX"] = value; }
        }

        /// <summary>CSS class built from a base name and the skin, e.g. "MasterTable_Telerik".</summary>
        protected internal string SkinClass(string name)
        {
            return Skin.Length > 0 ? name + "_" + Skin : name;
        }
    }
}

namespace Telerik.WebControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>List of a control's items (combo items, menu items, tabs, windows...); markup adds to it through IList.Add.</summary>
    public class RadItemCollection<T> : IList where T : class
    {
        protected readonly List<T> list = new List<T>();
        public T this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        public virtual void Add(T item) { list.Add(item); }
        public virtual void Insert(int index, T item) { list.Insert(index, item); }
        public void Remove(T item) { list.Remove(item); }
        public void RemoveAt(int index) { list.RemoveAt(index); }
        public void Clear() { list.Clear(); }
        public int IndexOf(T item) { return list.IndexOf(item); }
        public bool Contains(T item) { return list.Contains(item); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        object IList.this[int index] { get { return list[index]; } set { list[index] = (T)value; } }
        int IList.Add(object value) { Add((T)value); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as T); }
        int IList.IndexOf(object value) { return list.IndexOf(value as T); }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { list.Remove(value as T); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return list; } }
    }
}
