/*
 * Declares a callback that receives only an ActionBarEventArgs, with no sender argument.
 */
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;

namespace BelteRio.Web.ToolboxControls.Component
{
    public delegate void ActionBarEventHandler(ActionBarEventArgs e);
}
