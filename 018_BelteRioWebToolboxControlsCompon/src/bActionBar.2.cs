using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public enum ActionBarAlignment
    {
        Vertical, Horizontal
    }

    /// <summary>
    /// Custom1 to Custom6 let a bar carry page-specific buttons alongside the standard ones.
    /// </summary>
    public enum ActionBarButtonType
    {
        New, Edit, Delete, Save, Cancel, Ok, Print
        , Custom1, Custom2, Custom3, Custom4, Custom5, Custom6
        , Exit, Gizle
    }

    /// <summary>
    /// Handlers receive only the event arguments, with no sender parameter.
    /// </summary>
    public delegate void ActionBarEventHandler(ActionBarEventArgs e);
}
