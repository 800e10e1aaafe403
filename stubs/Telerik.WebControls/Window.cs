// Stand-in for Telerik RadWindow / RadWindowManager (classic): pop-up windows drawn by a small
// script as a positioned box with an iframe. The client API the portal's scripts use is kept:
// GetRadWindowManager().GetWindowByName(name), radopen(url, name), and on a window SetSize, SetUrl,
// Show, Close; a page inside the window finds it as window.frameElement.radWindow.
using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [Flags]
    public enum RadWindowBehaviorFlags { None = 0, Resize = 1, Minimize = 2, Close = 4, Pin = 8, Maximize = 16, Move = 32, Reload = 64, Default = 127 }

    public class RadWindow : RadWebControl
    {
        public string NavigateUrl { get { return (string)ViewState["NavigateUrl"] ?? ""; } set { ViewState["NavigateUrl"] = value; } }
        public string Title { get { return (string)ViewState["Title"] ?? ""; } set { ViewState["Title"] = value; } }
        public bool Modal { get { return ViewState["Modal"] != null && (bool)ViewState["Modal"]; } set { ViewState["Modal"] = value; } }
        /// <summary>
        /// Top and Left are stored but never sent to the page: the stub's script always centres the
        /// window in the browser view, while in Telerik they set where the window opens.
        /// </summary>
        public Unit Top { get { return ViewState["Top"] == null ? Unit.Empty : (Unit)ViewState["Top"]; } set { ViewState["Top"] = value; } }
        public Unit Left { get { return ViewState["Left"] == null ? Unit.Empty : (Unit)ViewState["Left"]; } set { ViewState["Left"] = value; } }
        /// <summary>
        /// Both flags are ignored: the stub always draws a title bar with the title and a close
        /// link and never a status bar, while in Telerik these show or hide those bars.
        /// </summary>
        public bool VisibleTitlebar { get { return ViewState["VisibleTitlebar"] == null || (bool)ViewState["VisibleTitlebar"]; } set { ViewState["VisibleTitlebar"] = value; } }
        public bool VisibleStatusbar { get { return ViewState["VisibleStatusbar"] == null || (bool)ViewState["VisibleStatusbar"]; } set { ViewState["VisibleStatusbar"] = value; } }
        public bool VisibleOnPageLoad { get { return ViewState["VisibleOnPageLoad"] != null && (bool)ViewState["VisibleOnPageLoad"]; } set { ViewState["VisibleOnPageLoad"] = value; } }
        /// <summary>Client id of an element whose click opens the window.</summary>
        public string OpenerElementId { get { return (string)ViewState["OpenerElementId"] ?? ""; } set { ViewState["OpenerElementId"] = value; } }
        /// <summary>Name of a page script function called with (window, argument) when the window closes.</summary>
        public string ClientCallBackFunction { get { return (string)ViewState["ClientCallBackFunction"] ?? ""; } set { ViewState["ClientCallBackFunction"] = value; } }
        /// <summary>
        /// The flags are stored but not passed to the client, so the stub's windows can only be
        /// closed, never moved, resized, minimized, maximized, pinned or reloaded from their title
        /// bar, whatever is set; in Telerik these flags pick the title-bar buttons and actions.
        /// </summary>
        public RadWindowBehaviorFlags Behavior { get { return ViewState["Behavior"] == null ? RadWindowBehaviorFlags.Default : (RadWindowBehaviorFlags)ViewState["Behavior"]; } set { ViewState["Behavior"] = value; } }

        static string Js(string s) { return "'" + (s ?? "").Replace("\\", "\\\\").Replace("'", "\\'") + "'"; }
        static string Px(Unit u) { return u.Type == UnitType.Pixel ? ((int)u.Value).ToString() : "0"; }

        internal string ClientConfig(Control resolver)
        {
            return "{name:" + Js(ID ?? "") + ",url:" + Js(NavigateUrl.Length > 0 && NavigateUrl != "N/A" ? resolver.ResolveClientUrl(NavigateUrl) : "") + ",title:" + Js(Title)
                + ",width:" + Px(Width) + ",height:" + Px(Height) + ",modal:" + (Modal ? "true" : "false") + ",opener:" + Js(OpenerElementId)
                + ",visible:" + (VisibleOnPageLoad ? "true" : "false") + ",callback:" + Js(ClientCallBackFunction) + "}";
        }

        internal static void RegisterScript(Page page)
        {
            page.ClientScript.RegisterClientScriptBlock(typeof(RadWindow), "RadWindowStub", ClientScript, true);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page == null) return;
            RegisterScript(Page);
            Page.ClientScript.RegisterStartupScript(typeof(RadWindow), ClientID, "RadWindowStub.add(" + ClientConfig(this) + ");", true);
        }

        protected override void Render(HtmlTextWriter writer) { }

        const string ClientScript = @"
var RadWindowStub={wins:{},
add:function(c){var w=RadWindowStub.wins[c.name];if(!w){w=RadWindowStub.make(c);RadWindowStub.wins[c.name]=w;}
if(c.opener){var o=document.getElementById(c.opener);if(o)o.onclick=function(){w.Show();return false;};}if(c.visible)w.Show();return w;},
make:function(c){return{Name:c.name,Url:c.url,Title:c.title,Width:c.width||720,Height:c.height||420,Modal:c.modal,BrowserWindow:window,Argument:null,ClientCallBackFunction:c.callback,
SetUrl:function(u){this.Url=u;if(this.frame)this.frame.src=u;},GetUrl:function(){return this.Url;},
SetTitle:function(t){this.Title=t;if(this.bar)this.bar.firstChild.innerHTML=t;},
SetSize:function(a,b){this.Width=a||this.Width;this.Height=b||this.Height;if(this.box){this.box.style.width=this.Width+'px';this.frame.style.height=(this.Height-28)+'px';this.Center();}},
Center:function(){if(this.box){this.box.style.left=Math.max(0,(window.innerWidth||document.documentElement.clientWidth)/2-this.Width/2)+'px';this.box.style.top=Math.max(0,(window.innerHeight||document.documentElement.clientHeight)/2-this.Height/2)+'px';}},
Show:function(){var w=this;if(!w.box){if(w.Modal){w.cover=document.createElement('div');w.cover.style.cssText='position:fixed;left:0;top:0;width:100%;height:100%;background:#000;opacity:.3;z-index:9000';document.body.appendChild(w.cover);}
w.box=document.createElement('div');w.box.className='RadWindow';w.box.style.cssText='position:fixed;z-index:9001;background:#fff;border:1px solid #555';
w.bar=document.createElement('div');w.bar.style.cssText='padding:4px;background:#ddd;height:20px';w.bar.innerHTML='<span>'+(w.Title||'')+'</span><a href=""#"" style=""float:right"">X</a>';
w.bar.lastChild.onclick=function(){w.Close();return false;};w.frame=document.createElement('iframe');w.frame.frameBorder='0';w.frame.style.cssText='width:100%;border:0';w.frame.radWindow=w;
w.box.appendChild(w.bar);w.box.appendChild(w.frame);document.body.appendChild(w.box);}
if(w.cover)w.cover.style.display='';w.box.style.display='';w.SetSize(w.Width,w.Height);if(w.Url&&w.frame.src!==w.Url)w.frame.src=w.Url;},
Hide:function(){if(this.box)this.box.style.display='none';if(this.cover)this.cover.style.display='none';},
Close:function(arg){this.Hide();if(this.frame)this.frame.src='about:blank';if(this.ClientCallBackFunction&&window[this.ClientCallBackFunction])window[this.ClientCallBackFunction](this,arg);},
IsVisible:function(){return !!this.box&&this.box.style.display!=='none';},Reload:function(){if(this.frame)this.frame.src=this.Url;},GetContentFrame:function(){return this.frame;}};},
GetWindowByName:function(n){return RadWindowStub.wins[n]||null;},GetWindowById:function(n){return RadWindowStub.wins[n]||null;},
Open:function(u,n){return radopen(u,n);}};
function GetRadWindowManager(){return RadWindowStub;}
function radopen(u,n){var w=(n&&RadWindowStub.wins[n])||RadWindowStub.add({name:n||('RadWindow'+new Date().getTime())});if(u)w.SetUrl(u);w.Show();return w;}";
    }

    public class RadWindowCollection : RadItemCollection<RadWindow> { }

    /// <summary>Holds the page's windows and writes their client definitions.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadWindowManager : RadWebControl
    {
        readonly RadWindowCollection windows = new RadWindowCollection();
        [PersistenceMode(PersistenceMode.InnerProperty)] public RadWindowCollection Windows { get { return windows; } }
        /// <summary>
        /// Like a window's Behavior, this is ignored by the stub.
        /// </summary>
        public RadWindowBehaviorFlags Behavior { get { return ViewState["Behavior"] == null ? RadWindowBehaviorFlags.Default : (RadWindowBehaviorFlags)ViewState["Behavior"]; } set { ViewState["Behavior"] = value; } }
        public string Language { get { return (string)ViewState["Language"] ?? ""; } set { ViewState["Language"] = value; } }
        public bool EnableStandardPopups { get { return ViewState["EnableStandardPopups"] != null && (bool)ViewState["EnableStandardPopups"]; } set { ViewState["EnableStandardPopups"] = value; } }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page == null) return;
            RadWindow.RegisterScript(Page);
            StringBuilder sb = new StringBuilder();
            foreach (RadWindow w in windows) sb.Append("RadWindowStub.add(" + w.ClientConfig(this) + ");");
            Page.ClientScript.RegisterStartupScript(typeof(RadWindowManager), ClientID, sb.ToString(), true);
        }

        protected override void Render(HtmlTextWriter writer) { }
    }
}
