/*
 * A loading panel that, on each load, adds a child Panel holding the ajax loader image with a
 * fixed z-index of 999. Its CSS position is taken from the Position setting. Position and
 * PanelStyle live in ViewState, with defaults of Absolute and Page.
 */
#region

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;

#endregion

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bLoadingPanel : AjaxLoadingPanel
    {
        private bLoadingPanelPosition position;
        private bLoadingPanelStyle panelStyle;

        public bLoadingPanel()
        {
        }

        [Category("Behavior")]
        [Description("Loading Panel Position")]
        [Browsable(true)]
        public bLoadingPanelPosition Position
        {
            get
            {
                if (ViewState["bLPPosition"] == null)
                {
                    // Reading the property when no value exists writes the Absolute default into
                    // ViewState.
                    ViewState["bLPPosition"] = bLoadingPanelPosition.Absolute;
                }
                return (bLoadingPanelPosition) ViewState["bLPPosition"];
            }
            set
            {
                // OnLoad reads the value kept in ViewState, so a value set in an earlier request
                // still affects the layout.
                position = value;
                ViewState["bLPPosition"] = value;
            }
        }
        
        [Category("Behavior")]
        [Description("Loading Panel Style")]
        [Browsable(true)]
        public bLoadingPanelStyle PanelStyle
        {
            get
            {
                if (ViewState["bLPStyle"] == null)
                {
                    // The first read stores Page as the default.
                    ViewState["bLPStyle"] = bLoadingPanelStyle.Page;
                }
                return (bLoadingPanelStyle)ViewState["bLPStyle"];
            }
            set
            {
                panelStyle = value;
                ViewState["bLPStyle"] = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            string pos = "";
            position = Position;
            // Absolute maps to "absolute" and Relative to "relative". Any other value falls
            // through to "static".
            if (position == bLoadingPanelPosition.Absolute)
            {
                pos = "absolute";
            }
            else if (position == bLoadingPanelPosition.Relative)
            {
                pos = "relative";
            }
            else
            {
                pos = "static";
            }

            Image loadingImage = new Image();
            Panel panel = new Panel();
            panel.Style.Add("position", pos);
            panel.Style.Add("z-index", "999");
            // ResolveUrl turns the application-relative path into one the browser can request from
            // the current page.
            loadingImage.ImageUrl = ResolveUrl("~/App_Themes/_Skins/ajax/default/ajaxloader.gif");
            panel.Controls.Add(loadingImage);
            // A new Panel and Image are built and added on every load, before base.OnLoad runs.
            Controls.Add(panel);


            base.OnLoad(e);
        }
    }
}
