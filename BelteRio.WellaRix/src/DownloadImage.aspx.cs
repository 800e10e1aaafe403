/*
 * Streams a stored file straight from the SB_Images table to the response, looked up by the fileid
 * query string value. It runs in OnInit, opens its own connection and sends only the raw bytes
 * with a Content-Length header. It then ends the response before the rest of the page runs.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BelteRio.GNL.Business;
public partial class DesktopModules_SB_DownloadImage : System.Web.UI.Page
{
    protected override void OnInit(EventArgs e)
    {
        using (DbConnection cn = DatabaseFactory.CreateDatabase().CreateConnection())
        {
            cn.Open();

            // Throws if the fileid parameter is missing from the query string.
            String fileid = Request.QueryString["fileid"].ToString();

            using (DbCommand cmd = DatabaseFactory.CreateDatabase().GetSqlStringCommand(
                "select * from SB_Images where id=@p0"))
            {
                cmd.Connection = cn;
                // The ID is passed as a parameter, not joined into the SQL text.
                DatabaseFactory.CreateDatabase().AddInParameter(cmd, "@p0", DbType.String, fileid);
                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    // If no row matches, nothing is written and the method returns.
                    if (!dr.Read()) return;

                    DateTime createDt = dr.GetDateTime(dr.GetOrdinal("createdt"));
                    string fileName = dr.GetString(dr.GetOrdinal("filename"));
                    int fileSz = dr.GetInt32(dr.GetOrdinal("filesize"));
                    byte[] fileBdy = (byte[])dr["filedata"];

                    Response.ClearHeaders();
                    // Content-Length comes from the filesize column, not from the length of the
                    // byte array.
                    Response.AddHeader("Content-Length", fileSz.ToString());
                    Response.BinaryWrite(fileBdy);
                    Response.End();
                }
            }
        }
    }
}
