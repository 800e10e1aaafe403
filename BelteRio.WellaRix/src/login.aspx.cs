/*
 * Login page. On the first request it injects a client script that rejects old browsers and
 * maximizes the window, and drops session entries left by a previous login. It then shows the
 * login control and sends the user to the upgrade page when the stored version differs from this
 * assembly's version. Postbacks skip all of this.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;
using System.Reflection;
using System.Text;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

public class login : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected DesktopModules_login Login1;
    protected Literal Literal1;
    protected LinkButton linkButtonLisans;

    /// <summary>
    /// The theme has to be set in PreInit, since ASP.NET rejects theme changes after that stage.
    /// </summary>
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
        Page.Theme = "Default";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            Login1.Visible = false;

            StringBuilder strScript = new StringBuilder();

            // The script shows the localized message and closes the window when Browser.Version()
            // is below 7. It then moves the top window to the corner and sizes it to the available
            // screen, and any script error is caught and ignored.
            strScript.Append("<script language='JavaScript1.2'>");
            strScript.Append("   try { ");

            strScript.Append("if (Browser.Version() < 7) {");
            strScript.Append("alert('" + ResourceManager.GetString("Login_RequireIE7") + "');");
            strScript.Append("window.close();");
            strScript.Append("}");
            
            strScript.Append("     top.window.moveTo(0,0);");
            strScript.Append("     if (document.all) {");
            strScript.Append("         top.window.resizeTo(screen.availWidth,screen.availHeight);");
            strScript.Append("     }");
            strScript.Append("     else if (document.layers||document.getElementById) {");
            strScript.Append("         if (top.window.outerHeight<screen.availHeight||top.window.outerWidth<screen.availWidth){");
            strScript.Append("             top.window.outerHeight = screen.availHeight;");
            strScript.Append("             top.window.outerWidth = screen.availWidth;");
            strScript.Append("         }");
            strScript.Append("     }");            
            
            strScript.Append("   } catch(err) {};");
            strScript.Append("</script>");
            Literal1.Text = strScript.ToString();

            //Login işlemi için session lar temizleniyor
            if (Session["SESSION_KEY_SORU_BANKASI"] != null)
            {
                Session.Remove("SESSION_KEY_SORU_BANKASI");
            }
            if (Session["currentUser"] != null)
            {
                Session.Remove("currentUser");
            }
            
            Login1.Visible = true;
            if (!VersionIsUpToDate())
            {
                Page.Response.Redirect("~/INSTALL/Upgrade.aspx");
            }
        }
    }

    private bool VersionIsUpToDate()
    {
        return new VersionBLL().GetLatestVersion().VersionNumber == Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
    protected void Language_SelectedIndexChanged(object o, Telerik.WebControls.RadComboBoxSelectedIndexChangedEventArgs e)
    {
    }



}
