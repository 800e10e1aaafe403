/*
 * Brings the database up to date on first load. It reads Revision.xml and finds the row whose
 * VersionNo equals the latest VersionBLL number, then runs, in ascending Order, the resource
 * script of every row whose Order is greater than that row's. Each script text is split on a
 * marker, and all pieces of one resource run in one transaction that is committed or rolled back
 * as a whole. Progress and errors go straight into the response.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;

public class UpgradeFrame : System.Web.UI.Page
{



    protected void Page_Load(object sender, EventArgs e)
    {
        
        

            if (!Page.IsPostBack)
            {
                DataSet xmlDS = new DataSet();
                xmlDS.ReadXml(Server.MapPath("~/scripts/Version/Revision.xml"));
                DataRow[] lastDBVersionRow = xmlDS.Tables[0].Select("[VersionNo] = '" + GetDBVersion() + "'");
                // Rows with Order 0 or less never run, and the sort applies the lowest Order
                // first.
                DataRow[] scriptsToApply = xmlDS.Tables[0].Select("[Order] > 0", "[Order]  ASC");

                // If no row matches the current version, no script is run.
                if (lastDBVersionRow.Length == 0)
                {
                    Response.Write("Current database version was not found in the revision file.");
                    return;
                }

                // Example: the current version at Order 5, with rows of Order 3, 6 and 7, runs the
                // scripts of 6 and then 7.
                int lastVersion = int.Parse(lastDBVersionRow[0]["Order"].ToString());
                int version;

                foreach (DataRow row in scriptsToApply)
                {
                    version = int.Parse(row["Order"].ToString());

                    if (version > lastVersion)
                    {
                        executeVersionText(row["ResourceFile"].ToString());
                    }

                }
            }
        
    }

    /// <summary>
    /// Returns the latest VersionNumber, or string.Empty when GetLatestVersion gives null.
    /// </summary>
    private string GetDBVersion()
    {
        string DBVersion = string.Empty;

        VersionBLL version = new VersionBLL().GetLatestVersion();

        if (version != null)
            DBVersion = version.VersionNumber;

        return DBVersion;
    }

    
    /// <summary>
    /// Runs every piece of one resource's script text; a failure while loading the text writes its
    /// message and ends the response, so later resources are not run.
    /// </summary>
    private void executeVersionText(string dbResourceKey)
    {
        string rawText = string.Empty;

        try
        {
            
            rawText = ResourceManager.GetDatabaseResource(dbResourceKey);
        }
        catch (Exception e)
        {
            Response.Write(e.Message);
            Response.Flush();
            Response.End();
            return;
        }

        // Pieces are separated by the NEW SCRIPT marker, and blank pieces, such as text before the
        // first marker, are skipped.
        string[] versionMainText = rawText.Split(new string[] { "/* NEW SCRIPT */" }, StringSplitOptions.None);

        // One transaction covers every piece of this resource. Any failure rolls all of them back
        // and ends the response, so later rows in the Page_Load loop are not reached.
        DbTransaction trans = VersionBLL.DAL.GetTransaction();

        try
        {
            Response.Write(dbResourceKey);
            
            foreach (string fullScript in versionMainText)
            {
                if (fullScript.Trim() != string.Empty)
                {
                    try
                    {
                        string[] script = parseScript(fullScript);

                        // Flush sends each header before its SQL runs, so progress appears as the
                        // scripts execute.
                        Response.Write(script[0] + "<br>");
                        Response.Flush();

                        DbCommand command = VersionBLL.DAL.DALDatabase.GetSqlStringCommand(script[1]);
                        // A timeout of 0 lets the command run without a time limit.
                        command.CommandTimeout = 0;
                        VersionBLL.DAL.DALDatabase.ExecuteNonQuery(command, trans);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            trans.Commit();
        }
        catch (Exception ex2)
        {
            trans.Rollback();

            Response.Write(ex2.Message);
            Response.Flush();
            Response.End();

            
        }
    }

    

    private string[] parseScript(string fullScript)
    {
        
        
        string[] commandText = new string[2];

        int st = 0;
        int en = 0;

        st = fullScript.IndexOf("/***SQL SCRIPT HEADER **");
        en = fullScript.IndexOf("***/");

        commandText[0] = fullScript.Substring(st + 24, en - (st + 24));
        commandText[1] = fullScript.Substring(en + 4);

        return commandText;
    }
}
