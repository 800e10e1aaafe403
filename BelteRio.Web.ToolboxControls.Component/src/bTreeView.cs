/*
 * A Telerik RadTreeView whose loading message is the resource key Menu_Yukleniyor and whose skin
 * falls back to Vista when none is set. It renders into a buffer, removes "javascript:false" and
 * empty src and alt attribute pairs, and writes the trimmed markup.
 */
using System;
using Telerik.WebControls;
using System.Web.UI;
using System.IO;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bTreeView : RadTreeView
    {
        public bTreeView()
        {
            LoadingMessage = "Menu_Yukleniyor";
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Skin == "")
                Skin = "Vista";
            base.OnLoad(e);
        }

        protected override void Render(HtmlTextWriter output)
        {
            using (HtmlTextWriter writer = new HtmlTextWriter(new StringWriter()))
            {
                base.Render(writer);
                string response = writer.InnerWriter.ToString();
                // These are plain text replacements over the whole markup, so a matching string
                // inside node text is removed as well.
                response = response.Replace("javascript:false", "").Replace("src=\"\" alt=\"\" ", "");
                output.Write(response.Trim());
            }


        }
    }
}
