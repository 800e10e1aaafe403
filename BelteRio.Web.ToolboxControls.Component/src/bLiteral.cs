/*
 * A Literal subclass with no added behaviour; its OnLoad only calls the base.
 */
using System;
using System.Web.UI.WebControls;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bLiteral : Literal
    {
        public bLiteral()
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

    }

}
