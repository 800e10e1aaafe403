using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public enum WarningMessageType
    {
        Low, Medium, High
    }

    /// <summary>
    /// Says what happens to the caller after a window closes: nothing, a reload, a postback, or a
    /// function call.
    /// </summary>
    public enum WindowCloseType
    {
        Close, CloseAndReload, CloseAndPostPack, CloseAndRunFunction
    }
}
