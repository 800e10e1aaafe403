/*
 * Renders a Panel inside a two-row table. The header cell shows the panel's title and tooltip,
 * both looked up through the resource manager, and the content cell holds the panel's children.
 * OnPreRender does the lookups, applies PanelCSS as the CSS class and, when Draggable is set,
 * registers the client scripts. RenderContents then writes the table opening and the children, and
 * RenderEndTag closes the table before the panel's own end tag. Dragging uses a script function
 * that binds the panel to its header cell, whose id is the panel's ClientID plus _header.
 */
using System;
using System.Text;

namespace BelteRio.Web.ToolboxControls.Component
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Text;
    using BelteRio.GNL.Business;

    public class bPanel : System.Web.UI.WebControls.Panel
    {
        /// <summary>
        /// Client function that makes the element with id objId draggable by its objId_header
        /// element. It relies on the drag object provided by the script files registered in
        /// OnPreRender.
        /// </summary>
        private const string C_DRAGGABLE_REGISTRATION = "function DraggableScript(objId)\n" +
                                                        "{\n" +
                                                        "\tvar group;\n" +
                                                        "\tvar drag = ToolMan.drag();\n" +
                                                        "\tvar boxHandle = document.getElementById(objId);\n" +
                                                        "\tgroup = drag.createSimpleGroup(boxHandle, document.getElementById(objId + \"_header\"));\n" +
                                                        "\t}\n" +
                                                        "";

        #region "Designer Properties"
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string Text
        {
            get
            {
                // Title text; unset reads as an empty string. OnPreRender replaces it with its
                // resource lookup.
                object o = ViewState["text"];
                if (o != null)
                    return o.ToString();
                else
                    return string.Empty;
            }
            set
            {
                ViewState["text"] = value;
            }
        }

        [
        DefaultValue(false),
        Description("Script Files Path"),
        Category("Behavior"),
        Bindable(true)
        ]
        public string ScriptPath
        {
            // Folder holding core.js, events.js, css.js, coordinates.js and drag.js. OnPreRender
            // resolves it to a client URL.
            get
            {
                object o = ViewState["scriptPath"];
                if (o == null)
                    return string.Empty;
                else
                    return o.ToString();

            }
            set
            {
                ViewState["scriptPath"] = value;
            }
        }

        [
        Category("Behavior"),
        Bindable(true),
        DefaultValue(false),
        Description("Make the panel draggable using scripts provided at http://tool-man.org/. Work only in IE6, Firefox 1.0, and Safari 1.3. Check http://tool-man.org/ for updated scripts")
        ]
        public bool Draggable
        {
            get
            {
                object o = ViewState["draggable"];
                if (o == null)
                    return false;
                else
                    return Convert.ToBoolean(o);
            }
            set
            {
                ViewState["draggable"] = value;
            }
        }

        [
        Description("Stylesheet class to apply for the container area"),
        Bindable(true),
        Category("Appearance"),
        DefaultValue("")
        ]
        public string PanelCSS
        {
            get
            {
                // Unset reads as panel. createLayout copies any non-empty value over CssClass, so
                // a CssClass set on the control is replaced unless PanelCSS is set to an empty
                // string.
                object o = ViewState["panelCSS"];
                if (o == null)
                    return "panel";
                else
                    return o.ToString();
            }
            set
            {
                ViewState["panelCSS"] = value;
            }
        }
        #endregion "Designer Properties"

        public bPanel()
        {
            // Sets the default script folder on every construction.
            ScriptPath = "~/Scripts/Panel";
        }
        protected override void OnPreRender(EventArgs e)
        {
            // Text and ToolTip are treated as resource keys and replaced by the looked-up strings
            // before rendering.
            if(Text!=null)
                Text = BelteRio.GNL.Business.ResourceManager.GetString(Text);
            if (this.ToolTip != null)
                this.ToolTip = BelteRio.GNL.Business.ResourceManager.GetString(this.ToolTip);

            if (Draggable)
            {
                // A draggable panel is taken out of normal flow with absolute position and a left
                // float before its scripts are added.
                Style.Add(HtmlTextWriterStyle.Position, "absolute");
                Style.Add("float", "left");
                // The DraggableScript function is registered once per page under the key dragInit,
                // however many draggable panels there are.
                if (!Page.ClientScript.IsStartupScriptRegistered(this.GetType(), "dragInit"))
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "dragInit", C_DRAGGABLE_REGISTRATION, true);
                // Each panel registers its own call under dragScript plus its ClientID. The call
                // runs on window load, through attachEvent where that exists and addEventListener
                // otherwise.
                string startup = "if(window.attachEvent != null) window.attachEvent('onload',function(){DraggableScript('" + this.ClientID + "');})\n" +
                                    "else window.addEventListener('load',function(){DraggableScript('" + this.ClientID + "');},false)\n";

                Page.ClientScript.RegisterStartupScript(this.GetType(), "dragScript" + this.ClientID, startup, true);
                // The five library files are registered once per page, guarded by the first of
                // their keys.
                if (!Page.ClientScript.IsStartupScriptRegistered(this.GetType(), "dragScripts"))
                {
                    string physPath = Page.ResolveClientUrl(ScriptPath);
                    // A missing trailing slash is added, so Scripts/Panel becomes Scripts/Panel/
                    // and the first tag loads Scripts/Panel/core.js. An empty path stays empty,
                    // and the files then load relative to the page.
                    if (physPath != string.Empty)
                        physPath += physPath[physPath.Length - 1] == '/'
                                        ? string.Empty
                                        : "/";
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "dragScripts", "<script src=\"" + physPath + "core.js\" type=\"text/javascript\"></script>");
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "dragScripts_2", "<script src=\"" + physPath + "events.js\" type=\"text/javascript\"></script>");
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "dragScripts_3", "<script src=\"" + physPath + "css.js\" type=\"text/javascript\"></script>");
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "dragScripts_4", "<script src=\"" + physPath + "coordinates.js\" type=\"text/javascript\"></script>");
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "dragScripts_5", "<script src=\"" + physPath + "drag.js\" type=\"text/javascript\"></script>");
                }
            }

            // createLayout runs before base.OnPreRender, so the PanelCSS class is in place for
            // rendering.
            createLayout();
            base.OnPreRender(e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Holds an inline cursor style, not a class name, and it is added only to the header
            // cell of a draggable panel.
            string cssClass = Draggable ? " style=\"cursor: move;\"" :
                                          "";
            // DraggableScript looks up the header cell by its id, ClientID plus _header. The
            // content cell is left open for base.RenderContents and is closed in RenderEndTag.
            string startTable = "<table cellPadding=\"0\" cellSpacing=\"0\" class=\"pnltbl\">" +
                                "   <tr>" +
                                "       <td id=\"" + this.ClientID + "_header\" class=\"pnlhdr\"" + cssClass + ">" +
                                "           <span title=\"" + this.ToolTip + "\">" + Text + "</span>" +
                                "       </td>" +
                                "   </tr>" +
                                "   <tr>" +
                                "       <td class=\"pnlcnt\">";
            writer.Write(startTable);
            base.RenderContents(writer);
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            // Closes the content cell, row and table opened in RenderContents, before the panel's
            // own end tag.
            string endTable = "</td></tr></table>";
            writer.Write(endTable);
            base.RenderEndTag(writer);
        }
        private void createLayout()
        {
            if (PanelCSS != string.Empty)
                this.CssClass = PanelCSS;
        }
    }
}
