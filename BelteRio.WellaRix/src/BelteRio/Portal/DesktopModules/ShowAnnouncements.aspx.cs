using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.KA.Business;
using BelteRio.KA.Data;

namespace BelteRio.Portal.DesktopModules
{
    /// <summary>
    /// Summary description for ShowAnnouncements.
    /// </summary>
    public class ShowAnnouncements : System.Web.UI.Page
    {
        /// <summary>
        /// Stays -1 when the query string has no "id", which the check below treats as no
        /// announcement to load.
        /// </summary>
        private int id = -1;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Image Image2;
        public string filename="";

        protected void Page_Load(object sender, System.EventArgs e)
        {
			// Convert.ToInt32 throws on a non-numeric "id", so a malformed link fails the page
			// instead of falling through.
			if (Request.Params["id"] != null) 
			{
                id = Convert.ToInt32(Request.Params["id"]);
			}
			if (id > 0) 
            {
                
                AnnouncementsDAL dal = new AnnouncementsDAL();
                System.Data.Common.DbDataReader sqdr = dal.GetSingleAnnouncement(id);
                if (sqdr.HasRows)
                {
                    sqdr.Read();                    
                    // Public so the markup can bind it; it stays empty when the row is missing or
                    // the id is not positive.
                    filename = sqdr["ReadFileName"].ToString();    
                }   
            }
            // Runs last so data-binding expressions in the markup see the filename read above.
            this.Page.DataBind();
        }

		
	#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
        }
		#endregion
    }
}
