using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using BelteRio.GNL.Business;
public partial class DesktopModules_SB_DownloadImage : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        using (SqlConnection cn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
        {
            cn.Open();

            String fileid = Request.QueryString["fileid"].ToString();

            using (SqlCommand cmd = new SqlCommand(
                "select * from SB_Images where id=@p0", cn))
            {
                cmd.Parameters.AddWithValue("@p0", fileid);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (!dr.Read()) return;

                    DateTime createDt = dr.GetDateTime(dr.GetOrdinal("createdt"));
                    string fileName = dr.GetString(dr.GetOrdinal("filename"));
                    int fileSz = dr.GetInt32(dr.GetOrdinal("filesize"));
                    byte[] fileBdy = (byte[])dr["filedata"];

                    Response.ClearHeaders();
                    Response.AddHeader("Content-Length", fileSz.ToString());
                    Response.BinaryWrite(fileBdy);
                    Response.End();
                }
            }
        }
    }
}
