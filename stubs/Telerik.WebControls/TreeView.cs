// Stand-in for Telerik RadTreeView (classic): a tree rendered as nested HTML lists. Nodes are
// controls (so a NodeTemplate's controls live in each node and FindControl finds them); the tree
// and its nodes rebuild themselves from view state. Selection, checked boxes and client-side
// expansion post back in hidden fields; NodeClick and server-side NodeExpand post back to the tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AttributeCollection = System.Web.UI.AttributeCollection;

namespace Telerik.WebControls
{
    public enum ExpandMode { ClientSide, ServerSide, ServerSideCallBack }

    public class RadTreeNodeEventArgs : EventArgs
    {
        public RadTreeNodeEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
        public RadTreeNode NodeClicked { get { return Node; } }
        public RadTreeNode NodeBound { get { return Node; } }
        public RadTreeNode NodeExpanded { get { return Node; } }
        public RadTreeNode NodeChecked { get { return Node; } }
    }

    public delegate void RadTreeViewEventHandler(object o, RadTreeNodeEventArgs e);

    /// <summary>The child nodes of a tree or node: the RadTreeNode controls among its child controls.</summary>
    public class RadTreeNodeCollection : IList
    {
        readonly Control owner;
        public RadTreeNodeCollection(Control owner) { this.owner = owner; }

        List<RadTreeNode> Nodes()
        {
            List<RadTreeNode> nodes = new List<RadTreeNode>();
            foreach (Control c in owner.Controls) if (c is RadTreeNode) nodes.Add((RadTreeNode)c);
            return nodes;
        }

        public RadTreeNode this[int index] { get { return Nodes()[index]; } }
        public int Count { get { return Nodes().Count; } }
        public void Add(RadTreeNode node) { owner.Controls.Add(node); node.EnsureTemplates(); }
        public void Insert(int index, RadTreeNode node)
        {
            List<RadTreeNode> nodes = Nodes();
            owner.Controls.AddAt(index < nodes.Count ? owner.Controls.IndexOf(nodes[index]) : owner.Controls.Count, node);
            node.EnsureTemplates();
        }
        public void Remove(RadTreeNode node) { owner.Controls.Remove(node); }
        public void RemoveAt(int index) { owner.Controls.Remove(this[index]); }
        public void Clear() { foreach (RadTreeNode n in Nodes()) owner.Controls.Remove(n); }
        public int IndexOf(RadTreeNode node) { return Nodes().IndexOf(node); }
        public bool Contains(RadTreeNode node) { return Nodes().Contains(node); }
        public IEnumerator GetEnumerator() { return Nodes().GetEnumerator(); }

        /// <summary>Searches these nodes and all their descendants.</summary>
        public RadTreeNode FindNodeByValue(string value) { return Find(n => n.Value == value); }
        public RadTreeNode FindNodeByText(string text) { return Find(n => n.Text == text); }

        internal RadTreeNode Find(Predicate<RadTreeNode> match)
        {
            foreach (RadTreeNode n in Nodes())
            {
                if (match(n)) return n;
                RadTreeNode found = n.Nodes.Find(match);
                if (found != null) return found;
            }
            return null;
        }

        internal void Collect(ArrayList all)
        {
            foreach (RadTreeNode n in Nodes()) { all.Add(n); n.Nodes.Collect(all); }
        }

        object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        int IList.Add(object value) { Add((RadTreeNode)value); return Count - 1; }
        bool IList.Contains(object value) { return Contains(value as RadTreeNode); }
        int IList.IndexOf(object value) { return IndexOf(value as RadTreeNode); }
        void IList.Insert(int index, object value) { Insert(index, (RadTreeNode)value); }
        void IList.Remove(object value) { Remove((RadTreeNode)value); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Nodes()).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadTreeNode : Control, INamingContainer, IDataItemContainer
    {
        readonly Control templateContainer = new PlaceHolder();
        readonly StateBag attributeBag = new StateBag(true);
        AttributeCollection attributes;
        RadTreeNodeCollection nodes;
        bool templated;

        public RadTreeNode() { Controls.Add(templateContainer); }
        public RadTreeNode(string text) : this() { Text = text; }
        public RadTreeNode(string text, string value) : this(text) { Value = value; }
        public RadTreeNode(string text, string value, string navigateUrl) : this(text, value) { NavigateUrl = navigateUrl; }

        string Str(string key) { return (string)ViewState[key] ?? ""; }
        bool Flag(string key, bool dflt) { return ViewState[key] == null ? dflt : (bool)ViewState[key]; }

        public string Text { get { return Str("Text"); } set { ViewState["Text"] = value; } }
        public string Value { get { return Str("Value"); } set { ViewState["Value"] = value; } }
        public string ToolTip { get { return Str("ToolTip"); } set { ViewState["ToolTip"] = value; } }
        public string NavigateUrl { get { return Str("NavigateUrl"); } set { ViewState["NavigateUrl"] = value; } }
        public string Target { get { return Str("Target"); } set { ViewState["Target"] = value; } }
        public string ImageUrl { get { return Str("ImageUrl"); } set { ViewState["ImageUrl"] = value; } }
        public string Category { get { return Str("Category"); } set { ViewState["Category"] = value; } }
        public string CssClass { get { return Str("CssClass"); } set { ViewState["CssClass"] = value; } }
        public bool Expanded { get { return Flag("Expanded", false); } set { ViewState["Expanded"] = value; } }
        public bool Checked { get { return Flag("Checked", false); } set { ViewState["Checked"] = value; } }
        public bool Checkable { get { return Flag("Checkable", true); } set { ViewState["Checkable"] = value; } }
        public bool Enabled { get { return Flag("Enabled", true); } set { ViewState["Enabled"] = value; } }
        public bool Selected { get { return Flag("Selected", false); } set { ViewState["Selected"] = value; } }
        public ExpandMode ExpandMode { get { return ViewState["ExpandMode"] == null ? ExpandMode.ClientSide : (ExpandMode)ViewState["ExpandMode"]; } set { ViewState["ExpandMode"] = value; } }
        public AttributeCollection Attributes { get { return attributes ?? (attributes = new AttributeCollection(attributeBag)); } }
        /// <summary>The data row the node was made from; set only while the tree is data-binding.</summary>
        [Browsable(false)] public object DataItem { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadTreeNodeCollection Nodes { get { return nodes ?? (nodes = new RadTreeNodeCollection(this)); } }
        public new RadTreeNode Parent { get { return base.Parent as RadTreeNode; } }
        public RadTreeView TreeView { get { Control c = base.Parent; while (c != null && !(c is RadTreeView)) c = c.Parent; return (RadTreeView)c; } }
        RadTreeNodeCollection Siblings { get { return Parent != null ? Parent.Nodes : TreeView != null ? TreeView.Nodes : null; } }
        public int Index { get { return Siblings == null ? 0 : Siblings.IndexOf(this); } }
        public int Level { get { int l = 0; for (RadTreeNode p = Parent; p != null; p = p.Parent) l++; return l; } }
        public RadTreeNode Next { get { RadTreeNodeCollection s = Siblings; int i = Index; return s != null && i + 1 < s.Count ? s[i + 1] : null; } }
        public RadTreeNode Prev { get { RadTreeNodeCollection s = Siblings; int i = Index; return s != null && i > 0 ? s[i - 1] : null; } }
        internal string Path { get { return (Parent == null ? "" : Parent.Path + "_") + Index; } }

        public void Remove() { if (base.Parent != null) base.Parent.Controls.Remove(this); }

        public RadTreeNode Clone()
        {
            RadTreeNode copy = new RadTreeNode();
            foreach (string key in ViewState.Keys) if (key != "_n") copy.ViewState[key] = ViewState[key];
            foreach (string key in Attributes.Keys) copy.Attributes[key] = Attributes[key];
            foreach (RadTreeNode child in Nodes) copy.Nodes.Add(child.Clone());
            return copy;
        }

        /// <summary>Puts the tree's NodeTemplate into this node and its descendants once they are in a tree.</summary>
        internal void EnsureTemplates()
        {
            RadTreeView tree = TreeView;
            if (tree == null) return;
            if (!templated && tree.NodeTemplate != null) { templated = true; tree.NodeTemplate.InstantiateIn(templateContainer); }
            foreach (RadTreeNode child in Nodes) child.EnsureTemplates();
        }

        internal Control TemplateContainer { get { return templateContainer; } }

        public override Control FindControl(string id)
        {
            EnsureTemplates();
            return base.FindControl(id);
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            ViewState.SetDirty(true);
            ((IStateManager)attributeBag).TrackViewState();
            attributeBag.SetDirty(true);
        }

        protected override object SaveViewState()
        {
            ViewState["_n"] = Nodes.Count;
            return new Pair(base.SaveViewState(), ((IStateManager)attributeBag).SaveViewState());
        }

        /// <summary>Recreates the child nodes, whose own state then loads into them.</summary>
        protected override void LoadViewState(object savedState)
        {
            Pair p = (Pair)savedState;
            base.LoadViewState(p.First);
            ((IStateManager)attributeBag).LoadViewState(p.Second);
            RadTreeView.RecreateNodes(Nodes, ViewState["_n"]);
        }

        object IDataItemContainer.DataItem { get { return DataItem; } }
        int IDataItemContainer.DataItemIndex { get { return Index; } }
        int IDataItemContainer.DisplayIndex { get { return Index; } }

        protected override void Render(HtmlTextWriter writer) { }
    }

    [ParseChildren(true), PersistChildren(false)]
    /// <summary>A list of nodes (RadTreeView.CheckedNodes), read as nodes.</summary>
    public class RadTreeNodeList : ArrayList
    {
        public new RadTreeNode this[int index] { get { return (RadTreeNode)base[index]; } }
    }

    public class RadTreeView : RadWebControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        static readonly object EventNodeClick = new object(), EventNodeExpand = new object(), EventNodeBound = new object(), EventNodeCheck = new object();
        RadTreeNodeCollection nodes;

        public RadTreeView() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)] public RadTreeNodeCollection Nodes { get { return nodes ?? (nodes = new RadTreeNodeCollection(this)); } }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadTreeNode)), Browsable(false)] public ITemplate NodeTemplate { get; set; }
        public bool CheckBoxes { get { return ViewState["CheckBoxes"] != null && (bool)ViewState["CheckBoxes"]; } set { ViewState["CheckBoxes"] = value; } }
        public bool MultipleSelect { get { return ViewState["MultipleSelect"] != null && (bool)ViewState["MultipleSelect"]; } set { ViewState["MultipleSelect"] = value; } }
        /// <summary>
        /// LoadingMessage is only stored here and is never written to the page. Telerik's tree
        /// shows it while a node's children are loading on demand.
        /// </summary>
        public string LoadingMessage { get { return (string)ViewState["LoadingMessage"] ?? ""; } set { ViewState["LoadingMessage"] = value; } }
        /// <summary>Name of a page script function called with {Checked, Value, Text} when a box is clicked.</summary>
        public string AfterClientCheck { get { return (string)ViewState["AfterClientCheck"] ?? ""; } set { ViewState["AfterClientCheck"] = value; } }
        /// <summary>Name of a page script function called with {Value, Text} before a node is selected; returning false cancels the click.</summary>
        public string BeforeClientClick { get { return (string)ViewState["BeforeClientClick"] ?? ""; } set { ViewState["BeforeClientClick"] = value; } }
        [Browsable(false)] public object DataSource { get; set; }
        public string DataFieldID { get { return (string)ViewState["DataFieldID"] ?? ""; } set { ViewState["DataFieldID"] = value; } }
        public string DataFieldParentID { get { return (string)ViewState["DataFieldParentID"] ?? ""; } set { ViewState["DataFieldParentID"] = value; } }
        public string DataTextField { get { return (string)ViewState["DataTextField"] ?? ""; } set { ViewState["DataTextField"] = value; } }
        public string DataValueField { get { return (string)ViewState["DataValueField"] ?? ""; } set { ViewState["DataValueField"] = value; } }

        public event RadTreeViewEventHandler NodeClick { add { Events.AddHandler(EventNodeClick, value); } remove { Events.RemoveHandler(EventNodeClick, value); } }
        public event RadTreeViewEventHandler NodeExpand { add { Events.AddHandler(EventNodeExpand, value); } remove { Events.RemoveHandler(EventNodeExpand, value); } }
        public event RadTreeViewEventHandler NodeBound { add { Events.AddHandler(EventNodeBound, value); } remove { Events.RemoveHandler(EventNodeBound, value); } }
        /// <summary>
        /// NodeCheck handlers can be attached, but this stub never raises the event: LoadPostData
        /// sets Checked from the posted boxes and returns false, and RaisePostDataChangedEvent is
        /// empty. Telerik's tree raises NodeCheck on the postback that follows a node being
        /// checked.
        /// </summary>
        public event RadTreeViewEventHandler NodeCheck { add { Events.AddHandler(EventNodeCheck, value); } remove { Events.RemoveHandler(EventNodeCheck, value); } }

        void Raise(object key, RadTreeNode node)
        {
            RadTreeViewEventHandler h = (RadTreeViewEventHandler)Events[key];
            if (h != null) h(this, new RadTreeNodeEventArgs(node));
        }

        public ArrayList GetAllNodes() { ArrayList all = new ArrayList(); Nodes.Collect(all); return all; }

        ArrayList NodesWhere(Predicate<RadTreeNode> match)
        {
            ArrayList found = new ArrayList();
            foreach (RadTreeNode n in GetAllNodes()) if (match(n)) found.Add(n);
            return found;
        }

        public RadTreeNodeList CheckedNodes { get { RadTreeNodeList l = new RadTreeNodeList(); l.AddRange(NodesWhere(n => n.Checked)); return l; } }
        public ArrayList SelectedNodes { get { return NodesWhere(n => n.Selected); } }
        public RadTreeNode SelectedNode { get { ArrayList s = SelectedNodes; return s.Count > 0 ? (RadTreeNode)s[0] : null; } }
        public RadTreeNode FindNodeByValue(string value) { return Nodes.FindNodeByValue(value); }
        public RadTreeNode FindNodeByText(string text) { return Nodes.FindNodeByText(text); }
        public void ExpandAllNodes() { foreach (RadTreeNode n in GetAllNodes()) n.Expanded = true; }
        public void CollapseAllNodes() { foreach (RadTreeNode n in GetAllNodes()) n.Expanded = false; }
        public void ClearSelectedNodes() { foreach (RadTreeNode n in GetAllNodes()) n.Selected = false; }
        public void UncheckAllNodes() { foreach (RadTreeNode n in GetAllNodes()) n.Checked = false; }

        RadTreeNode FindByPath(string path)
        {
            RadTreeNodeCollection level = Nodes;
            RadTreeNode node = null;
            foreach (string part in path.Split('_'))
            {
                int i;
                if (!int.TryParse(part, out i) || i < 0 || i >= level.Count) return null;
                node = level[i];
                level = node.Nodes;
            }
            return node;
        }

        /// <summary>Builds the nodes from DataSource: one node per row, hung under the row whose DataFieldID equals its DataFieldParentID.</summary>
        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            object ds = DataSource;
            if (ds is DataSet) ds = ((DataSet)ds).Tables.Count > 0 ? ((DataSet)ds).Tables[0] : null;
            if (ds is IListSource) ds = ((IListSource)ds).GetList();
            if (!(ds is IEnumerable)) return;
            Nodes.Clear();
            List<RadTreeNode> made = new List<RadTreeNode>();
            List<object> parents = new List<object>();
            Dictionary<string, RadTreeNode> byId = new Dictionary<string, RadTreeNode>();
            foreach (object row in (IEnumerable)ds)
            {
                RadTreeNode node = new RadTreeNode();
                node.DataItem = row;
                node.Text = Convert.ToString(Field(row, DataTextField));
                node.Value = DataValueField.Length > 0 ? Convert.ToString(Field(row, DataValueField)) : node.Text;
                object id = Field(row, DataFieldID);
                if (id != null && id != DBNull.Value) byId[id.ToString()] = node;
                made.Add(node);
                parents.Add(Field(row, DataFieldParentID));
            }
            for (int i = 0; i < made.Count; i++)
            {
                object pid = parents[i];
                RadTreeNode parent;
                if (pid != null && pid != DBNull.Value && byId.TryGetValue(pid.ToString(), out parent) && parent != made[i]) parent.Nodes.Add(made[i]);
                else Nodes.Add(made[i]);
            }
            foreach (RadTreeNode root in Nodes) root.DataBind();
            foreach (RadTreeNode node in made) Raise(EventNodeBound, node);
        }

        static object Field(object row, string field)
        {
            return string.IsNullOrEmpty(field) ? null : DataBinder.GetPropertyValue(row, field);
        }

        internal static void RecreateNodes(RadTreeNodeCollection collection, object count)
        {
            if (count == null) return;
            collection.Clear();
            for (int i = 0; i < (int)count; i++) collection.Add(new RadTreeNode());
        }

        protected override object SaveViewState()
        {
            ViewState["_n"] = Nodes.Count;
            return base.SaveViewState();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            RecreateNodes(Nodes, ViewState["_n"]);
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            ViewState.SetDirty(true);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string sel = postCollection[UniqueID + "$sel"], ex = postCollection[UniqueID + "$ex"];
            if (sel == null) return false;
            ArrayList selected = new ArrayList(sel.Split(',')), expanded = new ArrayList((ex ?? "").Split(','));
            ArrayList boxes = new ArrayList(postCollection.GetValues(UniqueID + "$cb") ?? new string[0]);
            foreach (RadTreeNode n in GetAllNodes())
            {
                string path = n.Path;
                n.Selected = selected.Contains(path);
                n.Expanded = expanded.Contains(path);
                if (CheckBoxes && n.Checkable && n.Enabled) n.Checked = boxes.Contains(path);
            }
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        /// <summary>"Click:path" selects the node and raises NodeClick; "Expand:path" raises NodeExpand.</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            int colon = eventArgument == null ? -1 : eventArgument.IndexOf(':');
            if (colon < 0) return;
            RadTreeNode node = FindByPath(eventArgument.Substring(colon + 1));
            if (node == null) return;
            if (eventArgument.StartsWith("Click:"))
            {
                if (!MultipleSelect) ClearSelectedNodes();
                node.Selected = true;
                Raise(EventNodeClick, node);
            }
            else if (eventArgument.StartsWith("Expand:"))
            {
                node.Expanded = true;
                Raise(EventNodeExpand, node);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page == null) return;
            Page.RegisterRequiresPostBack(this);
            Page.ClientScript.GetPostBackEventReference(this, "");
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadTreeView), "RadTreeStub", ClientScript, true);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadTreeView");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            StringBuilder sel = new StringBuilder(), ex = new StringBuilder();
            foreach (RadTreeNode n in GetAllNodes())
            {
                if (n.Selected) sel.Append(sel.Length > 0 ? "," : "").Append(n.Path);
                if (n.Expanded) ex.Append(ex.Length > 0 ? "," : "").Append(n.Path);
            }
            RenderNodes(writer, Nodes, true);
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$sel\" id=\"" + ClientID + "_sel\" value=\"" + sel + "\" />");
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$ex\" id=\"" + ClientID + "_ex\" value=\"" + ex + "\" />");
        }

        void RenderNodes(HtmlTextWriter writer, RadTreeNodeCollection list, bool visible)
        {
            if (list.Count == 0) return;
            writer.Write("<ul class=\"rtUL\"" + (visible ? "" : " style=\"display:none\"") + ">");
            bool postBackOnClick = Events[EventNodeClick] != null;
            foreach (RadTreeNode n in list)
            {
                if (!n.Visible) continue;
                string path = n.Path;
                writer.Write("<li class=\"rtLI" + (n.CssClass.Length > 0 ? " " + n.CssClass : "") + "\">");
                // A childless node whose ExpandMode is ServerSideCallBack gets the same
                // full-postback "Expand:" link as ServerSide in this stub. Telerik's tree fetches
                // such children by a callback, without a full page postback.
                if (n.Nodes.Count > 0)
                    writer.Write("<span class=\"rtPlus\" onclick=\"RadTreeStub.toggle(this,'" + ClientID + "','" + path + "')\">" + (n.Expanded ? "-" : "+") + "</span> ");
                else if (n.ExpandMode != ExpandMode.ClientSide)
                    writer.Write("<a class=\"rtPlus\" href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, "Expand:" + path) + "\">+</a> ");
                if (CheckBoxes && n.Checkable)
                    writer.Write("<input type=\"checkbox\" name=\"" + UniqueID + "$cb\" value=\"" + path + "\"" + (n.Checked ? " checked=\"checked\"" : "")
                        + (n.Enabled ? "" : " disabled=\"disabled\"") + " data-value=\"" + HttpUtility.HtmlAttributeEncode(n.Value) + "\" data-text=\"" + HttpUtility.HtmlAttributeEncode(n.Text)
                        + "\" onclick=\"RadTreeStub.check(this,'" + AfterClientCheck + "')\" /> ");
                if (n.ImageUrl.Length > 0) writer.Write("<img src=\"" + ResolveUrl(n.ImageUrl) + "\" alt=\"\" /> ");
                string open = n.NavigateUrl.Length > 0
                    ? "<a class=\"rtIn\" href=\"" + HttpUtility.HtmlAttributeEncode(ResolveUrl(n.NavigateUrl)) + "\"" + (n.Target.Length > 0 ? " target=\"" + n.Target + "\"" : "")
                    : "<span class=\"rtIn" + (n.Selected ? " rtSelected" : "") + (n.Enabled ? "" : " rtDisabled") + "\""
                        + (n.Enabled ? " onclick=\"RadTreeStub.select(this,'" + ClientID + "','" + path + "'," + (MultipleSelect ? "true" : "false") + ",event," + (postBackOnClick ? "'" + UniqueID + "'" : "null") + ",'" + BeforeClientClick + "','" + HttpUtility.HtmlAttributeEncode(n.Value.Replace("\\", "\\\\").Replace("'", "\\'")) + "')\"" : "");
                writer.Write(open + (n.ToolTip.Length > 0 ? " title=\"" + HttpUtility.HtmlAttributeEncode(n.ToolTip) + "\"" : "") + ">");
                if (n.TemplateContainer.Controls.Count > 0) n.TemplateContainer.RenderControl(writer);
                else writer.Write(n.Text);
                writer.Write(n.NavigateUrl.Length > 0 ? "</a>" : "</span>");
                RenderNodes(writer, n.Nodes, n.Expanded);
                writer.Write("</li>");
            }
            writer.Write("</ul>");
        }

        const string ClientScript = @"
var RadTreeStub={
select:function(s,id,path,multi,e,uid,before,value){if(before&&window[before]&&window[before]({Value:value,Text:s.innerText||s.textContent})===false)return;var hf=document.getElementById(id+'_sel');if(!(multi&&e&&e.ctrlKey)){var all=document.getElementById(id).getElementsByTagName('span');
for(var i=0;i<all.length;i++)all[i].className=all[i].className.replace(/ ?rtSelected/,'');hf.value='';}
s.className+=' rtSelected';hf.value=(hf.value?hf.value+',':'')+path;if(uid)__doPostBack(uid,'Click:'+path);},
toggle:function(b,id,path){var ul=null,c=b.parentNode.childNodes;for(var i=0;i<c.length;i++)if(c[i].tagName==='UL')ul=c[i];if(!ul)return;
var open=ul.style.display==='none';ul.style.display=open?'':'none';b.innerHTML=open?'-':'+';var hf=document.getElementById(id+'_ex');
var v=hf.value?hf.value.split(','):[],k=v.indexOf(path);if(open&&k<0)v.push(path);if(!open&&k>=0)v.splice(k,1);hf.value=v.join(',');},
check:function(cb,fn){if(fn&&window[fn])window[fn]({Checked:cb.checked,Value:cb.getAttribute('data-value'),Text:cb.getAttribute('data-text'),CheckBoxElement:cb});}
};";
    }
}
