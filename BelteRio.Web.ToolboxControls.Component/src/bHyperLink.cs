/*
 * A hyperlink that translates its Text, and its ToolTip when one is set, through ResourceManager
 * during Render, so values changed at any earlier stage are still translated.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bHyperLink : HyperLink
    {
        public bHyperLink() { }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Text = ResourceManager.GetString(base.Text);
            if (!string.IsNullOrEmpty(base.ToolTip))
                base.ToolTip = ResourceManager.GetString(base.ToolTip);
            base.Render(writer);
        }
    }
}
