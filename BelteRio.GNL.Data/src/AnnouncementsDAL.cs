/*
 * Runs announcement stored procedures for a portal module. Four queries fill and return a DataSet,
 * two queries return an open DbDataReader, and three write methods delete, add or update one
 * announcement. Every method follows the same steps: build a connection and a stored-procedure
 * command with the DAL base helpers, attach typed parameters, then execute. The DataSet methods
 * let DbDataAdapter.Fill open and close the connection. The reader methods open it and hand it to
 * the reader through CommandBehavior.CloseConnection. The write methods open it and close it in a
 * finally block.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;

namespace BelteRio.GNL.Data
{
	/// <summary>
	/// Each method opens its own connection from the database (DALDatabase). No connection
	/// or command is shared between calls, so instances hold no state.
	/// </summary>
	public class AnnouncementsDAL : DAL
	{
        /// <summary>
        /// Fills a new DataSet with every result set Portal_GetAnnouncements returns for the
        /// module. There is no explicit Open or Close because Fill opens a closed connection itself
        /// and closes it again when it finishes.
        /// </summary>
        public DataSet GetAnnouncements(int moduleId)
        {
            DbConnection myConnection = CreateConnection();
            DbDataAdapter myCommand = GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("Portal_GetAnnouncements");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterModuleID = CreateParameter(myCommand.SelectCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.SelectCommand.Parameters.Add(parameterModuleID);

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        /// <summary>
        /// Same steps as GetAnnouncements; only the procedure name differs, so whatever sets the
        /// two result sets apart is decided inside the database.
        /// </summary>
        public DataSet GetAnnouncementsAll(int moduleId)
        {
            DbConnection myConnection = CreateConnection();
            DbDataAdapter myCommand = GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("Portal_GetAnnouncements_All");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterModuleID = CreateParameter(myCommand.SelectCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.SelectCommand.Parameters.Add(parameterModuleID);

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        /// <summary>
        /// Sends no parameters, so the procedure alone decides which rows come back.
        /// </summary>
        public DataSet GetAnnouncementsSon()
        {
            DbConnection myConnection = CreateConnection();
            DbDataAdapter myCommand = GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("Portal_GetAnnouncements_Son");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        public DataSet GetAnnouncementsUserLastInfoByDate(DateTime date)
        {
            DbConnection myConnection = CreateConnection();
            DbDataAdapter myCommand = GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("GetAnnouncementsUserLastInfoByDate");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            // The local is named parameterModuleID but binds @date to the caller's DateTime, and
            // it uses the CreateParameter overload without a size argument.
            DbParameter parameterModuleID = CreateParameter(myCommand.SelectCommand, "@date", SqlDbType.DateTime);
            parameterModuleID.Value = date;
            myCommand.SelectCommand.Parameters.Add(parameterModuleID);

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        /// <summary>
        /// Returns a reader positioned before the first row. The connection stays open until the
        /// caller closes or disposes the reader, which CommandBehavior.CloseConnection ties to
        /// closing the connection.
        /// </summary>
        public DbDataReader GetSingleAnnouncement(int itemId)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_GetSingleAnnouncement");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterItemID = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemID.Value = itemId;
            myCommand.Parameters.Add(parameterItemID);

            // Open must come before ExecuteReader because, unlike Fill, ExecuteReader does not
            // open the connection itself.
            myConnection.Open();
            DbDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        /// <summary>
        /// Returns a reader rather than a number, so the caller reads whatever the procedure
        /// selects and must dispose the reader to release the connection.
        /// </summary>
        public DbDataReader Portal_GetAnnouncements_All_Count(int moduleId)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_GetAnnouncements_All_Count");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterModuleID = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);

            myConnection.Open();
            DbDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

		/// <summary>
		/// Deletes by item id. The finally block closes the connection whether or not
		/// ExecuteNonQuery throws, and the State check skips Close when Open itself failed.
		/// </summary>
		public void DeleteAnnouncement(int itemID)
		{
            DbConnection myConnection = CreateConnection();
			DbCommand myCommand = GetStoredProcCommand("Portal_DeleteAnnouncement");
			myCommand.Connection = myConnection;
			myCommand.CommandType = CommandType.StoredProcedure;

			DbParameter parameterItemID = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
			parameterItemID.Value = itemID;
			myCommand.Parameters.Add(parameterItemID);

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

        public int AddAnnouncement(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string moreLink,string mobileMoreLink, string fileName)
		{
            // userName must not be null, since its Length is read before any check. An empty name
            // is stored as "unknown".
            if (userName.Length < 1)
            {
                userName = "unknown";
            }

            DbConnection myConnection = CreateConnection();
			DbCommand myCommand = GetStoredProcCommand("Portal_AddAnnouncement");
			myCommand.Connection = myConnection;
			myCommand.CommandType = CommandType.StoredProcedure;

			DbParameter parameterItemID = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
			// Output direction with no value set: the procedure assigns the id, which is read back
			// from this same parameter object after execution.
			parameterItemID.Direction = ParameterDirection.Output;
			myCommand.Parameters.Add(parameterItemID);

            DbParameter parameterModuleID = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);
 
			DbParameter parameterUserName = CreateParameter(myCommand, "@UserName", SqlDbType.NVarChar, 100);
			parameterUserName.Value = userName;
			myCommand.Parameters.Add(parameterUserName);
  
            DbParameter parameterTitle = CreateParameter(myCommand, "@Title", SqlDbType.NVarChar, 150);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

            DbParameter parameterMoreLink = CreateParameter(myCommand, "@MoreLink", SqlDbType.NVarChar, 150);
            parameterMoreLink.Value = moreLink;
            myCommand.Parameters.Add(parameterMoreLink);

             DbParameter parameterMobilMoreLink = CreateParameter(myCommand, "@MobileMoreLink", SqlDbType.NVarChar, 150);
            parameterMobilMoreLink.Value = mobileMoreLink;
            myCommand.Parameters.Add(parameterMobilMoreLink);
 
			DbParameter parameterExpireDate = CreateParameter(myCommand, "@ExpireDate", SqlDbType.DateTime, 8);
            parameterExpireDate.Value = expireDate;
			myCommand.Parameters.Add(parameterExpireDate);

			DbParameter parameterDescription = CreateParameter(myCommand, "@Description", SqlDbType.NVarChar, 2000);
			parameterDescription.Value = description;
			myCommand.Parameters.Add(parameterDescription);

			// Bound as fixed-length, non-Unicode Char(100), unlike the NVarChar text fields around
			// it.
			DbParameter parameterFileName = CreateParameter(myCommand, "@ReadFileName", SqlDbType.Char, 100);
            parameterFileName.Value = fileName;
			myCommand.Parameters.Add(parameterFileName);
 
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

			// Read after the connection is closed, because output values stay on the parameter
			// once ExecuteNonQuery returns. The cast expects the procedure to have assigned an
			// int.
			return (int)parameterItemID.Value;
		}

		/// <summary>
		/// Overwrites the announcement identified by itemId with the given fields through
		/// Portal_UpdateAnnouncement. It returns nothing, so callers cannot tell from here how many
		/// rows changed.
		/// </summary>
		public void UpdateAnnouncement(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string moreLink,string mobileMoreLink, string fileName)
		{
            // Same empty-name substitution as AddAnnouncement, so insert and update store the same
            // placeholder.
            if (userName.Length < 1)
            {
                userName = "unknown";
            }

            DbConnection myConnection = CreateConnection();
			DbCommand myCommand = GetStoredProcCommand("Portal_UpdateAnnouncement");
			myCommand.Connection = myConnection;
			myCommand.CommandType = CommandType.StoredProcedure;

			DbParameter parameterItemID = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
			parameterItemID.Value = itemId;
			myCommand.Parameters.Add(parameterItemID);

			DbParameter parameterUserName = CreateParameter(myCommand, "@UserName", SqlDbType.NVarChar, 100);
			parameterUserName.Value = userName;
			myCommand.Parameters.Add(parameterUserName);

			DbParameter parameterTitle = CreateParameter(myCommand, "@Title", SqlDbType.NVarChar, 150);
			parameterTitle.Value = title;
			myCommand.Parameters.Add(parameterTitle);

            DbParameter parameterMoreLink = CreateParameter(myCommand, "@MoreLink", SqlDbType.NVarChar, 150);
            parameterMoreLink.Value = moreLink;
            myCommand.Parameters.Add(parameterMoreLink);

            DbParameter parameterMobileMoreLink = CreateParameter(myCommand, "@MobileMoreLink", SqlDbType.NVarChar, 150);
            parameterMobileMoreLink.Value = mobileMoreLink;
            myCommand.Parameters.Add(parameterMobileMoreLink);

			DbParameter parameterExpireDate = CreateParameter(myCommand, "@ExpireDate", SqlDbType.DateTime, 8);
			parameterExpireDate.Value = expireDate;
			myCommand.Parameters.Add(parameterExpireDate);

			DbParameter parameterContent = CreateParameter(myCommand, "@Description", SqlDbType.NVarChar, 2000);
			parameterContent.Value = description;
			myCommand.Parameters.Add(parameterContent);

			DbParameter parameterFileName = CreateParameter(myCommand, "@ReadFileName", SqlDbType.Char, 100);
			parameterFileName.Value = fileName;
			myCommand.Parameters.Add(parameterFileName);
 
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
