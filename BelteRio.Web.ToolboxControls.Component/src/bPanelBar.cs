/*
 * A panel bar whose load step is an empty override, so the base OnLoad never runs.
 */
namespace BelteRio.Web.ToolboxControls.Component
{
    using Telerik.WebControls;

    public class bPanelBar : RadPanelbar
    {
        public bPanelBar()
        {
        }

        protected override void OnLoad(System.EventArgs e)
        {
        }
    }
}
