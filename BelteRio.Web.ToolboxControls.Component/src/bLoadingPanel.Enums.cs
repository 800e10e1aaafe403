/*
 * Two option sets for a loading panel: a position mode, and whether the panel covers the page or a
 * single control.
 */
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
namespace BelteRio.Web.ToolboxControls.Component
{
    public enum bLoadingPanelPosition
    {
        Absolute, Relative, Static 
    }

    public enum bLoadingPanelStyle
    {
        Page, Control
    }
}
