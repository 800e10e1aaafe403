/*
 * Reads and writes HTML content items through five stored procedures: a module-wide list, a
 * single-item read, an update, an insert that returns the new item ID, and a delete. Each call
 * builds its own connection and command, so nothing is shared between methods. The list comes back
 * as a DataSet filled through a data adapter. The single read returns an open reader that closes
 * its connection when the reader is closed. The three writes open the connection inside
 * try/finally, so it is closed even when the procedure throws.
 */
using System.Data;
using System.Data.Common;
using System.Configuration;
namespace BelteRio.GNL.Data
{
    public class HtmlModule1DAL : DAL
    {
        /// <summary>
        /// Returns all rows GetHtmlText gives for moduleId. No Open call is needed, because Fill
        /// opens the closed connection, runs the command and closes it again.
        /// </summary>
        public DataSet GetHtmlText(int moduleId)
        {

            DbConnection myConnection = CreateConnection();
            DbDataAdapter myCommand = GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("GetHtmlText");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;
            DbParameter parameterModuleId = CreateParameter(myCommand.SelectCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleId.Value = moduleId;
            myCommand.SelectCommand.Parameters.Add(parameterModuleId);
            DataSet ds = new DataSet();
            myCommand.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Returns an open reader for one item. Because of CommandBehavior.CloseConnection, closing
        /// the reader also closes the connection, so the caller must close it.
        /// </summary>
        public DbDataReader GetSingleHtmlText(int itemId)
        {
          
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("GetSingleHtmlText");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;
            DbParameter parameterItemId = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);
            
			myConnection.Open();

            DbDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return result;
            
        }

        /// <summary>
        /// Updates the item given by itemId with moduleId, the three NText bodies and a
        /// VarChar(100) title.
        /// </summary>
        public void UpdateHtmlText(int itemId, int moduleId, string desktopHtml, string mobileSummary, string mobileDetails, string title)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("UpdateHtmlText");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterItemId = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);

            DbParameter parameterModuleId = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleId.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleId);

            // The NText parameters carry no size, so the HTML bodies are not cut to a length here.
            DbParameter parameterDesktopHtml = CreateParameter(myCommand, "@DesktopHtml", SqlDbType.NText);
            parameterDesktopHtml.Value = desktopHtml;
            myCommand.Parameters.Add(parameterDesktopHtml);

            DbParameter parameterMobileSummary = CreateParameter(myCommand, "@MobileSummary", SqlDbType.NText);
            parameterMobileSummary.Value = mobileSummary;
            myCommand.Parameters.Add(parameterMobileSummary);

            DbParameter parameterMobileDetails = CreateParameter(myCommand, "@MobileDetails", SqlDbType.NText);
            parameterMobileDetails.Value = mobileDetails;
            myCommand.Parameters.Add(parameterMobileDetails);

            DbParameter parameterTitle = CreateParameter(myCommand, "@Title", SqlDbType.VarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

			try
			{		
				myConnection.Open();
				myCommand.ExecuteNonQuery();
			}
			finally
			{
				// Close runs whether the procedure succeeded or threw. The state check skips it
				// when Open itself failed and the connection never opened.
				if (myConnection.State == ConnectionState.Open)
				{
					myConnection.Close();
				}
			}
        }

        public int AddHtmlText(int moduleId, string desktopHtml, string mobileSummary, string mobileDetails, string title)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("AddHtmlText");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterItemId = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemId.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(parameterItemId);

            DbParameter parameterModuleId = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleId.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleId);

            DbParameter parameterDesktopHtml = CreateParameter(myCommand, "@DesktopHtml", SqlDbType.NText);
            parameterDesktopHtml.Value = desktopHtml;
            myCommand.Parameters.Add(parameterDesktopHtml);

            DbParameter parameterMobileSummary = CreateParameter(myCommand, "@MobileSummary", SqlDbType.NText);
            parameterMobileSummary.Value = mobileSummary;
            myCommand.Parameters.Add(parameterMobileSummary);

            DbParameter parameterMobileDetails = CreateParameter(myCommand, "@MobileDetails", SqlDbType.NText);
            parameterMobileDetails.Value = mobileDetails;
            myCommand.Parameters.Add(parameterMobileDetails);

            DbParameter parameterTitle = CreateParameter(myCommand, "@Title", SqlDbType.VarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);
               
            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }

            // The cast expects an int. If the procedure leaves @ItemID unset, its value is DBNull
            // and the cast throws InvalidCastException, after the connection is already closed.
            return (int) parameterItemId.Value;
        }

        /// <summary>
        /// Deletes the item with itemId. Like the other writes, it closes the connection in finally
        /// even if the procedure throws.
        /// </summary>
        public void DeleteHtmlText(int itemId)
        {
           
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("DeleteHtmlText");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterItemId = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);

            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }
    }
}
