// Stand-in for Telerik RadAjax (classic): RadAjaxManager, RadAjaxPanel, AjaxLoadingPanel and
// RadAjaxTimer without Ajax. Every request is a plain postback: the client call
// AjaxRequest(argument) posts the page back to the control, which raises AjaxRequest with the
// argument; ResponseScripts are written as startup script of the page that comes back.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class AjaxRequestEventArgs : EventArgs
    {
        public AjaxRequestEventArgs(string argument) { Argument = argument; }
        public string Argument { get; }
    }

    public delegate void AjaxRequestEventHandler(object sender, AjaxRequestEventArgs e);

    public class AjaxUpdatedControl
    {
        public AjaxUpdatedControl() { }
        public AjaxUpdatedControl(string controlID, string loadingPanelID) { ControlID = controlID; LoadingPanelID = loadingPanelID; }
        public string ControlID { get; set; }
        public string LoadingPanelID { get; set; }
    }

    /// <summary>Which control updates which: kept only for the code and markup that declare it (every postback updates the whole page).</summary>
    public class AjaxSetting
    {
        readonly RadItemCollection<AjaxUpdatedControl> updated = new RadItemCollection<AjaxUpdatedControl>();
        public string AjaxControlID { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public RadItemCollection<AjaxUpdatedControl> UpdatedControls { get { return updated; } }
    }

    public class AjaxSettingsCollection : RadItemCollection<AjaxSetting>
    {
        public void AddAjaxSetting(Control ajaxifiedControl, Control updatedControl) { AddAjaxSetting(ajaxifiedControl, updatedControl, null); }

        public void AddAjaxSetting(Control ajaxifiedControl, Control updatedControl, AjaxLoadingPanel loadingPanel)
        {
            AjaxSetting s = new AjaxSetting();
            s.AjaxControlID = ajaxifiedControl.ID;
            s.UpdatedControls.Add(new AjaxUpdatedControl(updatedControl.ID, loadingPanel == null ? "" : loadingPanel.ID));
            Add(s);
        }
    }

    public class AjaxClientEvents
    {
        public string OnRequestStart { get; set; }
        public string OnResponseEnd { get; set; }
    }

    /// <summary>Shared part of the manager and the panel: the AjaxRequest postback and the response scripts.</summary>
    internal static class AjaxPostBack
    {
        internal static void Register(WebControl c, StringCollection scripts)
        {
            if (c.Page == null) return;
            string call = c.Page.ClientScript.GetPostBackEventReference(c, "__ARG__").Replace("'__ARG__'", "a");
            StringBuilder sb = new StringBuilder();
            sb.Append("window['" + c.ClientID + "']={AjaxRequest:function(a){" + call + ";},AjaxRequestWithTarget:function(t,a){__doPostBack(t,a);}};");
            foreach (string s in scripts) sb.Append(s).Append('\n');
            c.Page.ClientScript.RegisterStartupScript(c.GetType(), c.ClientID, sb.ToString(), true);
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadAjaxManager : RadWebControl, IPostBackEventHandler
    {
        static readonly object EventAjaxRequest = new object();
        readonly AjaxSettingsCollection settings = new AjaxSettingsCollection();
        readonly StringCollection scripts = new StringCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)] public AjaxSettingsCollection AjaxSettings { get { return settings; } }
        /// <summary>
        /// ClientEvents are kept but never written to the page, unlike RadAjax, which calls the
        /// named client functions when a request starts and when its response ends.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public AjaxClientEvents ClientEvents { get { return clientEvents; } }
        readonly AjaxClientEvents clientEvents = new AjaxClientEvents();
        /// <summary>Script run in the browser when the page comes back.</summary>
        public StringCollection ResponseScripts { get { return scripts; } }
        public bool EnableOutsideScripts { get; set; }
        /// <summary>
        /// EnablePageHeadUpdate and DefaultLoadingPanelID are stored and read nowhere here, so no
        /// loading panel ever appears.
        /// </summary>
        public bool EnablePageHeadUpdate { get; set; }
        public string DefaultLoadingPanelID { get; set; }

        public event AjaxRequestEventHandler AjaxRequest { add { Events.AddHandler(EventAjaxRequest, value); } remove { Events.RemoveHandler(EventAjaxRequest, value); } }

        public void Alert(string text) { scripts.Add("alert('" + (text ?? "").Replace("\\", "\\\\").Replace("'", "\\'") + "');"); }
        /// <summary>
        /// This is a plain server redirect, and Response.Redirect ends the current response;
        /// RadAjax redirects from within an Ajax request instead.
        /// </summary>
        public void Redirect(string url) { Page.Response.Redirect(url); }

        public void RaisePostBackEvent(string eventArgument)
        {
            AjaxRequestEventHandler h = (AjaxRequestEventHandler)Events[EventAjaxRequest];
            if (h != null) h(this, new AjaxRequestEventArgs(eventArgument));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            AjaxPostBack.Register(this, scripts);
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadAjaxPanel : WebControl, IPostBackEventHandler
    {
        static readonly object EventAjaxRequest = new object();
        readonly StringCollection scripts = new StringCollection();
        readonly AjaxClientEvents clientEvents = new AjaxClientEvents();

        public RadAjaxPanel() : base(HtmlTextWriterTag.Div) { }
        public StringCollection ResponseScripts { get { return scripts; } }
        public AjaxClientEvents ClientEvents { get { return clientEvents; } }
        /// <summary>
        /// LoadingPanelID is stored only and shows nothing.
        /// </summary>
        public string LoadingPanelID { get; set; }
        /// <summary>
        /// EnableAJAX has no effect: the panel posts the whole page back whether it is true or
        /// false, which RadAjaxPanel does only when it is false.
        /// </summary>
        public bool EnableAJAX { get; set; }
        public bool EnableOutsideScripts { get; set; }
        public string HorizontalAlign { get; set; }

        public event AjaxRequestEventHandler AjaxRequest { add { Events.AddHandler(EventAjaxRequest, value); } remove { Events.RemoveHandler(EventAjaxRequest, value); } }

        public void Alert(string text) { scripts.Add("alert('" + (text ?? "").Replace("\\", "\\\\").Replace("'", "\\'") + "');"); }

        public void RaisePostBackEvent(string eventArgument)
        {
            AjaxRequestEventHandler h = (AjaxRequestEventHandler)Events[EventAjaxRequest];
            if (h != null) h(this, new AjaxRequestEventArgs(eventArgument));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            AjaxPostBack.Register(this, scripts);
            base.Render(writer);
        }
    }

    /// <summary>What the page shows while an Ajax request runs; with plain postbacks it stays hidden.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class AjaxLoadingPanel : WebControl
    {
        public AjaxLoadingPanel() : base(HtmlTextWriterTag.Div) { }
        public int Transparency { get; set; }
        public bool IsSticky { get; set; }
        public int InitialDelayTime { get; set; }
        public int MinDisplayTime { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }

    public class TickEventArgs : EventArgs { }
    public delegate void TickEventHandler(object sender, TickEventArgs e);

    /// <summary>Posts the page back every Interval milliseconds while started and raises Tick.</summary>
    public class RadAjaxTimer : WebControl, IPostBackEventHandler
    {
        static readonly object EventTick = new object();

        public int Interval { get { return ViewState["Interval"] == null ? 1000 : (int)ViewState["Interval"]; } set { ViewState["Interval"] = value; } }
        public bool AutoStart { get { return ViewState["AutoStart"] == null || (bool)ViewState["AutoStart"]; } set { ViewState["AutoStart"] = value; } }
        bool Running { get { return ViewState["Running"] == null ? AutoStart : (bool)ViewState["Running"]; } }

        public void Start() { ViewState["Running"] = true; }
        public void Stop() { ViewState["Running"] = false; }

        public event TickEventHandler Tick { add { Events.AddHandler(EventTick, value); } remove { Events.RemoveHandler(EventTick, value); } }

        public void RaisePostBackEvent(string eventArgument)
        {
            TickEventHandler h = (TickEventHandler)Events[EventTick];
            if (h != null) h(this, new TickEventArgs());
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && Running)
                Page.ClientScript.RegisterStartupScript(typeof(RadAjaxTimer), ClientID,
                    "setTimeout(function(){" + Page.ClientScript.GetPostBackEventReference(this, "Tick") + ";}," + Interval + ");", true);
        }

        protected override void Render(HtmlTextWriter writer) { }
    }
}
