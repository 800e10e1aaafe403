/*
 * A RadWindowManager that presets its skin and a modal window named MasterWindow, adds windows
 * tied to an opener element through newRadWindow, and registers the client functions RadShowWindow
 * and RefreshPage. RadShowWindow reuses MasterWindow, resizing it and setting its URL before
 * showing it. RefreshPage posts back with the target "RadWindow" and the argument "Page.Refresh";
 * RefreshPage is also the name bStaticWindow passes for CloseAndPostPack.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bWindow : RadWindowManager
    {
        public bWindow()
        {
            this.Behavior = RadWindowBehaviorFlags.Close;
            this.SkinsPath = "~/App_Themes/_Skins/window";
            this.Skin = "Mac";

            // RadShowWindow looks this window up by the name MasterWindow, so the ID must stay as
            // it is.
            RadWindow mw = new RadWindow();
            mw.Modal = true;
            mw.ID = "MasterWindow";
            mw.NavigateUrl = "N/A";
            mw.Title = "-";
            mw.VisibleTitlebar = true;
            mw.VisibleStatusbar = true;
            mw.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            this.Windows.Add(mw);
        }

        /// <summary>
        /// Uses a default size of 720 by 420 pixels.
        /// </summary>
        public RadWindow newRadWindow(string URL, string openElementClientID)
        {
            return this.newRadWindow(URL, openElementClientID, Unit.Pixel(720), Unit.Pixel(420)); 
        }

        public RadWindow newRadWindow(string URL, string openElementClientID, Unit width, Unit height)
        {
            RadWindow mw = new RadWindow();
            // The ID comes from the opener's ClientID. The window opens at a fixed position of 500
            // pixels from the top and 250 from the left.
            mw.ID = "radWindow_" + openElementClientID;
            mw.Title = "";
            mw.Modal = true;
            mw.Top = Unit.Pixel(500);
            mw.Left = Unit.Pixel(250);
            mw.Height = height;
            mw.Width = width;
            mw.NavigateUrl = URL;
            mw.VisibleStatusbar = false;
            mw.OpenerElementId = openElementClientID;
            this.Windows.Add(mw);
            return mw;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }


        /// <summary>
        /// The skin and skins path are set again during load, along with the tr-TR language and
        /// with standard popups turned off.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.Language = "tr-TR";            

            this.Skin = "Mac";
            this.SkinsPath = "~/App_Themes/_Skins/window";
            this.EnableStandardPopups = false;

            string popup = "<script language=\"JavaScript\">" +
                  "function RadShowWindow(url, mwidth, mheight)" +
                  "{" +
                  "var oManager = GetRadWindowManager();" +
                  "var oWnd = oManager.GetWindowByName('MasterWindow');" +
                  "oWnd.SetSize(mwidth,mheight);" +
                  "oWnd.SetUrl(url);" +
                  "oWnd.Show();" +
                  "return false;" +
              "}" +
              "function RefreshPage(){__doPostBack(\"RadWindow\",\"Page.Refresh\");}" +
              "</script>";

            // The script block is registered under the key RadWindowShow, so a page gets it once
            // however many managers it has.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("RadWindowShow"))
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "RadWindowShow", popup);
                
            base.OnLoad(e);
        }
    }
}
