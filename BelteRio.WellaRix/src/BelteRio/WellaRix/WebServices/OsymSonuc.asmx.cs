using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.Script.Services;
using System.Xml.Serialization;
using System.ComponentModel;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.Portal;
using BelteRio.Enumeration;
using BelteRio.GNL.Enumeration;



namespace BelteRio.WellaRix.WebServices
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class OsymSonuc : System.Web.Services.WebService
    {
        [WebMethod]
        public bool Login(string userName, string password)
        {
            // No institution code comes with the user name: the T.C. number and password, as the site's T.C. number log-in checks them.
            long tcKimlikNo;
            return long.TryParse(userName, out tcKimlikNo) && PortalUsersBLL.FindByTcKimlikNoPassword(tcKimlikNo, PortalSecurity.Encrypt(password)).Tables[0].Rows.Count > 0;
        }
    }
}
