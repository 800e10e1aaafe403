using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public enum WarningMessageType
    {
        Low, Medium, High, UYARI, Warning
    }

    /// <summary>
    /// Kind of confirm box a page asks bMessageBox.getConfirmMessage for; the browser confirm has one
    /// look, so the kind does not change the script.
    /// </summary>
    public enum MessageBoxType
    {
        Default, CONFIRM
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
