/*
 * A LoginStatus subclass whose load step only calls the base LoginStatus load.
 */
using System;

namespace BelteRio.Web.ToolboxControls.Component
{
    public class bLoginStatus : System.Web.UI.WebControls.LoginStatus
    {
        public bLoginStatus()
        {
        }
        protected  override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
