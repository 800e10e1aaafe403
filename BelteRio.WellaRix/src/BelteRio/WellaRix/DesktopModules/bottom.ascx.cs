/*
 * Fills the portal footer for a signed-in user with a header, the user's full name, licence text
 * or click handlers that depend on the user's role, and a message from the XmlDocService web
 * service about a newer program version. Nothing is set when the request is not authenticated or
 * currentUser is null, so the labels keep their markup values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using System.Reflection;
using BelteRio.WellaRix;
using BelteRio.WellaRix.ws.k12kds.com;

namespace BelteRio.WellaRix.DesktopModules
{
    public partial class bottom : PortalModuleControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.IsAuthenticated && this.currentUser != null)
            {
                headerLbl.Text = this.currentUser.ALRINIAKodu + "-" + this.currentUser.OkulAdi.ToUpper();
                userLbl.Text = "(" + this.currentUser.Kullanici.Adi + " " + this.currentUser.Kullanici.Soyadi + ")";


                // A non-main institution whose MaxKurumSayisi is above 90 only gets the
                // restricted-version text, and the admin branch below is then skipped even for an
                // admin.
                if (!this.currentUser.isAnaKurum && this.currentUser.MaxKurumSayisi > 90)
                {
                    headerLbl.Text += ResourceManager.GetString("bottom_ascx_KisitliVersion");
                }
                else if (this.currentUser.Kullanici.isInRole(GNL.Enumeration.Roller.KD_ALRINIAAdmin) && this.currentUser.isAnaKurum)
                {

                    // Only an ALRINIAAdmin of the main institution sees the count: 120 gives a
                    // header ending in "(120 ", the resource text and ")". The header and version
                    // label are also wired to the client functions getLicense and getversionTXT.
                    headerLbl.Text = headerLbl.Text + "(" + this.currentUser.MaxKurumSayisi.ToString() + " " + ResourceManager.GetString("bottom_ascx_KurumSayisi") + ")";
                    headerLbl.Attributes.Add("onMouseover", "document.body.style.cursor='hand';");
                    headerLbl.Attributes.Add("onClick", "getLicense('" + this.currentUser.RealKurumID + "','" + ResourceManager.GetString("bottom_ascx_LisansUyarisi") + "');");

                    lblVersionDescription.Attributes.Add("onMouseover", "document.body.style.cursor='hand';");
                    lblVersionDescription.Attributes.Add("onClick", "getversionTXT()");

                }

                XmlDocService xmlDocService = new XmlDocService();
                string str = "";
                try
                {
                    // The running assembly version is sent; if the call throws, str stays empty
                    // and the up-to-date message is shown.
                    str = xmlDocService.GetOpenProgramMessage(this.currentUser.ALRINIAKodu.ToString(), Assembly.GetExecutingAssembly().GetName().Version.ToString());
                }
                catch
                {
                }
                string[] vsns = str.Split('@');
                if (str == string.Empty)
                {
                    literalWebServiceMsg.Text = ResourceManager.GetString("VersiyonGuncelMsg");
                    return;
                }
                Version serverVersion;
                var s = Version.TryParse(vsns[0], out serverVersion) && serverVersion > Assembly.GetExecutingAssembly().GetName().Version;

                if (s)
                {
                    literalWebServiceMsg.Text = string.Format(ResourceManager.GetString("VersionYeniVersiyonGetMsg"), vsns);
                }
                else
                {
                    literalWebServiceMsg.Text = ResourceManager.GetString("VersiyonGuncelMsg");
                }
            }
        }
    }
}
