using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Builds JavaScript alert and confirm snippets from resource keys. Each method looks up the
    /// text through ResourceManager, then replaces single quotes with backticks and double quotes
    /// with spaces, because the snippets place the text inside quoted JavaScript strings. Only
    /// showMessage registers its script on the page; the other methods return strings for the
    /// caller to place.
    /// </summary>
    public class bMessageBox
    {
        /// <summary>
        /// Used only by showMessage, to reach the page and its type.
        /// </summary>
        Control control;

        public bMessageBox(Control webControl)
        {
            control = webControl;
        }

        public string getInformationMessage(string message)
        {
            message = ResourceManager.GetString(message);
            // For example, It's "ok" becomes It`s  ok  .
            message = message.Replace("'", "`").Replace('"', ' ');
            message = message.Replace("\"", "`");
            string msg = "alert('" + message + "');";
            return msg;
        }

        /// <summary>
        /// Setting isAddScriptTabs wraps the alert in script tags so it can be written straight
        /// into the page output.
        /// </summary>
        public string getInformationMessage(string message, bool isAddScriptTabs)
        {
            string msg = "";
            if (isAddScriptTabs)
            {
                msg = "<script type='text/javascript'>";
            }

            string tmp = ResourceManager.GetString(message);
            tmp = tmp.Replace("'", "`");
            tmp = tmp.Replace('"', ' ');
            msg += "alert('" + tmp + "');";

            if (isAddScriptTabs)
                msg += "</script>";

            return msg;
        }

        public void showMessage(string message)
        {
            string tmp = message.Replace("'", "`");
            tmp = tmp.Replace('"', ' ');

            // Only the text before the first newline is looked up, and the rest is appended
            // unchanged. For example, "Saved\n3 rows" gives the lookup of "Saved" followed by "3
            // rows". Quotes are replaced before the lookup, so the key must match that replaced
            // form.
            int index = tmp.IndexOf("\n");

            if (index < 0)
                tmp = ResourceManager.GetString(tmp);
            else
                tmp = ResourceManager.GetString(tmp.Substring(0, index)) + tmp.Substring(index+1);

            tmp = tmp.Replace("'", "`").Replace('"', ' ');

            string script = "<script type='text/javascript'>alert('" + tmp + "');</script>";

            // Registered as a startup script under the key showMessage_Message.
            if (!control.Page.ClientScript.IsStartupScriptRegistered("showMessage_Message"))
                control.Page.ClientScript.RegisterStartupScript(control.GetType(), "showMessage_Message", script);
        }

        public string getWarningMessageWithoutReturn(string message, string title, WarningMessageType messageType, int buttonEnableDuration)
        {
            message = ResourceManager.GetString(message);
            message = message.Replace("'", "`").Replace('"', ' ');

             title = ResourceManager.GetString(title);
            title = title.Replace("'", "`").Replace('"', ' ');

            // Returns a bare confirm expression whose result is left for the caller to use.
            string msg = "confirm(\"" + message + "\");";

            return msg;
        }

        public string getConfirmMessage(string message, string title, int buttonEnableDuration)
        {
            message = ResourceManager.GetString(message);
            message = message.Replace("'", "`").Replace('"', ' ');

            title = ResourceManager.GetString(title);
            title = title.Replace("'", "`").Replace('"', ' ');


            // Placed first in an onclick handler, a cancelled dialog returns false and stops the
            // click.
            string msg = "if(!confirm(\"" + message + "\")) return false;" ;

            return msg;
        }

        /// <summary>
        /// Both overloads forward to the three-argument version with a duration of 0.
        /// </summary>
        public string getConfirmMessage(string message, string title)
        {
            return getConfirmMessage(message, title, 0);
        }

        public string getConfirmMessage(string message, string title, MessageBoxType messageBoxType)
        {
            return getConfirmMessage(message, title, 0);
        }
    }
}
