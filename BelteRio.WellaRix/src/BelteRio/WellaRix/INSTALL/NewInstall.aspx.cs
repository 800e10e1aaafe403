/*
 * Shows two license institution editors, one for the primary and one for the secondary school
 * group, and reloads both whenever either one saves. The groups are set and loaded only on the
 * first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;

namespace BelteRio.WellaRix.INSTALL
{
    public partial class NewInstall : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                lKurumBilgileriIO.KurumGrubu = OkulGrup.IlkOgretim;
                lKurumBilgileriLise.KurumGrubu = OkulGrup.Ortaogretim;

                lKurumBilgileriIO.load();
                lKurumBilgileriLise.load();
            }

            // Event subscriptions do not survive a postback, so they are attached on every request
            // so that a save raised during the postback reaches the handler.
            lKurumBilgileriIO.kurumSaved += new LisansKurumBilgileri.saveDelegate(lKurumBilgileriIOLise_kurumSaved);
            lKurumBilgileriLise.kurumSaved += new LisansKurumBilgileri.saveDelegate(lKurumBilgileriIOLise_kurumSaved);
        }

        /// <summary>
        /// Both editors are reloaded, not just the one that saved.
        /// </summary>
        void lKurumBilgileriIOLise_kurumSaved()
        {
            lKurumBilgileriIO.load();
            lKurumBilgileriLise.load();
        }
    }
}
