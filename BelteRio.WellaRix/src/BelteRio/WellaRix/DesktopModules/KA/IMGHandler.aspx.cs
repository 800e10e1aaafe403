/*
 * Serves a stored image as the raw response body: OnInit takes the id query value, loads the
 * matching record through the business object, writes its OzellikImage bytes with a matching
 * Content-Length header and ends the response, so the page markup is never rendered.
 */
using BelteRio.KA.Business.Entities;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BelteRio.WellaRix.DesktopModules.KA
{
    public partial class DownloadImage : System.Web.UI.Page
    {
        protected HtmlForm form1;

        protected override void OnInit(EventArgs e)
        {
            string ozellikID = this.Request.QueryString["id"];

            OgretimProgramiIcerikOzellikleriBLL bll = new OgretimProgramiIcerikOzellikleriBLL();
            bll.Get(ozellikID);


            Response.ClearHeaders();
            Response.AddHeader("Content-Length", bll.OzellikImage.Length.ToString());
            Response.BinaryWrite(bll.OzellikImage);
            Response.End();
        }
    }
}
