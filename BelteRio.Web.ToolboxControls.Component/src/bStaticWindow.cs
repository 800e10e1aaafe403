/*
 * Closes a Telerik RadWindow from server code by appending a bLabel that holds a script block as
 * the page's last control. The WindowCloseType chooses which client function the script calls:
 * radCloseNoReloadWindow, radCloseWindow, or radCallFunctionAndClose with RefreshPage or a given
 * function name. Those functions must be defined on the client page.
 */
using System.Web.UI;

namespace BelteRio.Web.ToolboxControls.Component
{
    public static class bStaticWindow
    {
        public static void closeRadWindow(Page page, WindowCloseType closeType)
        {
            closeRadWindow(page, closeType, "");
        }

        public static void closeRadWindow(Page page, WindowCloseType closeType, string funcName)
        {
            bLabel label = new bLabel();
            label.ID = "scriptLabel";
            switch (closeType)
            {
                case WindowCloseType.Close:
                    label.Text = "<script language='JavaScript'>radCloseNoReloadWindow();</script>";
                    break;
                case WindowCloseType.CloseAndReload:
                    label.Text = "<script language='JavaScript'>radCloseWindow();</script>";
                    break;
                case WindowCloseType.CloseAndPostPack:
                    label.Text = "<script language='JavaScript'>radCallFunctionAndClose('RefreshPage');</script>";
                    break;
                case WindowCloseType.CloseAndRunFunction:
                    // funcName is placed inside single quotes in the script exactly as given.
                    label.Text = "<script language='JavaScript'>radCallFunctionAndClose('" + funcName + "');</script>";
                    break;
            }
            // Adding at index Count appends the label after all existing controls, so its script
            // comes after the page content. A type that matches no case still adds the label, with
            // empty text.
            page.Controls.AddAt(page.Controls.Count, label);
        }
    }
}
