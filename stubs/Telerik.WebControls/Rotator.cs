// Stand-in for Telerik RadRotator (classic): one frame per data row, built from FrameTemplate and
// raising ItemDataBound; the frames are shown one at a time, changing every FrameTimeout ms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class RadRotatorFrame : WebControl, INamingContainer, IDataItemContainer
    {
        public RadRotatorFrame(int itemIndex) : base(HtmlTextWriterTag.Div) { ItemIndex = itemIndex; }
        public int ItemIndex { get; }
        public object DataItem { get; set; }
        int IDataItemContainer.DataItemIndex { get { return ItemIndex; } }
        int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }
    }

    public class RadRotatorItemEventArgs : EventArgs
    {
        public RadRotatorItemEventArgs(RadRotatorFrame item) { Item = item; }
        public RadRotatorFrame Item { get; }
    }

    public delegate void RadRotatorItemEventHandler(object sender, RadRotatorItemEventArgs e);

    [ParseChildren(true), PersistChildren(false)]
    public class RadRotator : RadWebControl, INamingContainer
    {
        static readonly object EventItemDataBound = new object(), EventItemCreated = new object();

        public RadRotator() : base(HtmlTextWriterTag.Div) { }

        [Browsable(false)] public object DataSource { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(RadRotatorFrame)), Browsable(false)] public ITemplate FrameTemplate { get; set; }
        public int FrameTimeout { get { return ViewState["FrameTimeout"] == null ? 2000 : (int)ViewState["FrameTimeout"]; } set { ViewState["FrameTimeout"] = value; } }

        public event RadRotatorItemEventHandler ItemDataBound { add { Events.AddHandler(EventItemDataBound, value); } remove { Events.RemoveHandler(EventItemDataBound, value); } }
        public event RadRotatorItemEventHandler ItemCreated { add { Events.AddHandler(EventItemCreated, value); } remove { Events.RemoveHandler(EventItemCreated, value); } }

        void Raise(object key, RadRotatorFrame frame)
        {
            RadRotatorItemEventHandler h = (RadRotatorItemEventHandler)Events[key];
            if (h != null) h(this, new RadRotatorItemEventArgs(frame));
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            object ds = DataSource;
            if (ds is DataSet) ds = ((DataSet)ds).Tables.Count > 0 ? ((DataSet)ds).Tables[0] : null;
            if (ds is IListSource) ds = ((IListSource)ds).GetList();
            ArrayList rows = new ArrayList();
            if (ds is IEnumerable) foreach (object o in (IEnumerable)ds) rows.Add(o);
            ViewState["_n"] = rows.Count;
            ChildControlsCreated = true;
            CreateFrames(rows);
        }

        protected override void CreateChildControls()
        {
            if (ViewState["_n"] != null) CreateFrames(new ArrayList(new object[(int)ViewState["_n"]]));
        }

        void CreateFrames(ArrayList rows)
        {
            Controls.Clear();
            for (int i = 0; i < rows.Count; i++)
            {
                RadRotatorFrame frame = new RadRotatorFrame(i);
                frame.DataItem = rows[i];
                if (FrameTemplate != null) FrameTemplate.InstantiateIn(frame);
                Controls.Add(frame);
                Raise(EventItemCreated, frame);
                if (rows[i] != null)
                {
                    frame.DataBind();
                    Raise(EventItemDataBound, frame);
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Frames change only when there are at least two, and only by switching each frame's
            // display on and off; unlike the Telerik rotator, this stub has no scrolling or
            // animated transition.
            if (Page != null && Controls.Count > 1)
                Page.ClientScript.RegisterStartupScript(typeof(RadRotator), ClientID, "(function(){var r=document.getElementById('" + ClientID + "'),i=0;if(!r)return;var f=[];"
                    + "for(var k=0;k<r.childNodes.length;k++)if(r.childNodes[k].nodeType===1)f.push(r.childNodes[k]);"
                    + "setInterval(function(){f[i].style.display='none';i=(i+1)%f.length;f[i].style.display='';}," + FrameTimeout + ");})();", true);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                WebControl frame = Controls[i] as WebControl;
                if (frame != null && i > 0) frame.Style["display"] = "none";
                Controls[i].RenderControl(writer);
            }
        }
    }
}
