using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace BelteRio.GNL.Data
{
	/// <summary>
	/// Each method opens its own connection from the "connectionString" app setting. No connection
	/// or command is shared between calls, so instances hold no state.
	/// </summary>
	public class AnnouncementsDAL
	{
        /// <summary>
        /// Returns every result set that Portal_GetAnnouncements produces for the module, each as
        /// its own DataTable in the DataSet.
        /// </summary>
        public DataSet GetAnnouncements(int moduleId)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter myCommand = new SqlDataAdapter("Portal_GetAnnouncements", myConnection);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterModuleID = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.SelectCommand.Parameters.Add(parameterModuleID);

            // Fill opens and closes the connection itself, so no explicit Open or Close is needed
            // on the adapter paths.
            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        public DataSet GetAnnouncementsAll(int moduleId)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter myCommand = new SqlDataAdapter("Portal_GetAnnouncements_All", myConnection);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterModuleID = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.SelectCommand.Parameters.Add(parameterModuleID);

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        /// <summary>
        /// Takes no parameters, so whatever Portal_GetAnnouncements_Son selects is decided entirely
        /// on the server.
        /// </summary>
        public DataSet GetAnnouncementsSon()
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter myCommand = new SqlDataAdapter("Portal_GetAnnouncements_Son", myConnection);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        /// <summary>
        /// The date is sent as SqlDbType.DateTime, so it must fall within the SQL Server datetime
        /// range; DateTime.MinValue, for example, is rejected when the command runs.
        /// </summary>
        public DataSet GetAnnouncementsUserLastInfoByDate(DateTime date)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter myCommand = new SqlDataAdapter("GetAnnouncementsUserLastInfoByDate", myConnection);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterModuleID = new SqlParameter("@date", SqlDbType.DateTime);
            parameterModuleID.Value = date;
            myCommand.SelectCommand.Parameters.Add(parameterModuleID);

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return result;
        }

        /// <summary>
        /// The reader owns the open connection through CommandBehavior.CloseConnection. The caller
        /// must close or dispose the reader, or the pooled connection stays checked out.
        /// </summary>
        public SqlDataReader GetSingleAnnouncement(int itemId)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_GetSingleAnnouncement", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemID.Value = itemId;
            myCommand.Parameters.Add(parameterItemID);

            myConnection.Open();
            SqlDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        /// <summary>
        /// Despite the count in its name, this hands back a live reader rather than an int. The
        /// caller reads the count from the first row and must close the reader to release the
        /// connection.
        /// </summary>
        public SqlDataReader Portal_GetAnnouncements_All_Count(int moduleId)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_GetAnnouncements_All_Count", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterModuleID = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);

            myConnection.Open();
            SqlDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

		public void DeleteAnnouncement(int itemID)
		{
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
			SqlCommand myCommand = new SqlCommand("Portal_DeleteAnnouncement", myConnection);
			myCommand.CommandType = CommandType.StoredProcedure;

			SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
			parameterItemID.Value = itemID;
			myCommand.Parameters.Add(parameterItemID);

			// The finally block closes the connection even when ExecuteNonQuery throws, and the
			// exception still reaches the caller.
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
            if (userName.Length < 1)
            {
                userName = "unknown";
            }

            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
			SqlCommand myCommand = new SqlCommand("Portal_AddAnnouncement", myConnection);
			myCommand.CommandType = CommandType.StoredProcedure;

			// The output parameter needs no Value. SQL Server fills it, and it is readable only
			// after ExecuteNonQuery returns.
			SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
			parameterItemID.Direction = ParameterDirection.Output;
			myCommand.Parameters.Add(parameterItemID);

            SqlParameter parameterModuleID = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);
 
			SqlParameter parameterUserName = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
			parameterUserName.Value = userName;
			myCommand.Parameters.Add(parameterUserName);
  
            SqlParameter parameterTitle = new SqlParameter("@Title", SqlDbType.NVarChar, 150);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

            SqlParameter parameterMoreLink = new SqlParameter("@MoreLink", SqlDbType.NVarChar, 150);
            parameterMoreLink.Value = moreLink;
            myCommand.Parameters.Add(parameterMoreLink);

             SqlParameter parameterMobilMoreLink = new SqlParameter("@MobileMoreLink", SqlDbType.NVarChar, 150);
            parameterMobilMoreLink.Value = mobileMoreLink;
            myCommand.Parameters.Add(parameterMobilMoreLink);
 
			SqlParameter parameterExpireDate = new SqlParameter("@ExpireDate", SqlDbType.DateTime, 8);
            parameterExpireDate.Value = expireDate;
			myCommand.Parameters.Add(parameterExpireDate);

			// With a fixed Size, strings longer than the limit are truncated on the way out, not
			// rejected. For example, a 2500-character description arrives as its first 2000
			// characters.
			SqlParameter parameterDescription = new SqlParameter("@Description", SqlDbType.NVarChar, 2000);
			parameterDescription.Value = description;
			myCommand.Parameters.Add(parameterDescription);

			// Char is fixed length, so the server stores the file name padded with trailing spaces
			// up to 100 characters. Readers may need to trim it before comparing.
			SqlParameter parameterFileName = new SqlParameter("@ReadFileName", SqlDbType.Char, 100);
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

			// This cast throws InvalidCastException if the procedure leaves @ItemID as NULL, since
			// the value is then DBNull rather than an int.
			return (int)parameterItemID.Value;
		}

		public void UpdateAnnouncement(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string moreLink,string mobileMoreLink, string fileName)
		{
            if (userName.Length < 1)
            {
                userName = "unknown";
            }

            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
			SqlCommand myCommand = new SqlCommand("Portal_UpdateAnnouncement", myConnection);
			myCommand.CommandType = CommandType.StoredProcedure;

			SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
			parameterItemID.Value = itemId;
			myCommand.Parameters.Add(parameterItemID);

			SqlParameter parameterUserName = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
			parameterUserName.Value = userName;
			myCommand.Parameters.Add(parameterUserName);

			SqlParameter parameterTitle = new SqlParameter("@Title", SqlDbType.NVarChar, 150);
			parameterTitle.Value = title;
			myCommand.Parameters.Add(parameterTitle);

            SqlParameter parameterMoreLink = new SqlParameter("@MoreLink", SqlDbType.NVarChar, 150);
            parameterMoreLink.Value = moreLink;
            myCommand.Parameters.Add(parameterMoreLink);

            SqlParameter parameterMobileMoreLink = new SqlParameter("@MobileMoreLink", SqlDbType.NVarChar, 150);
            parameterMobileMoreLink.Value = mobileMoreLink;
            myCommand.Parameters.Add(parameterMobileMoreLink);

			SqlParameter parameterExpireDate = new SqlParameter("@ExpireDate", SqlDbType.DateTime, 8);
			parameterExpireDate.Value = expireDate;
			myCommand.Parameters.Add(parameterExpireDate);

			SqlParameter parameterContent = new SqlParameter("@Description", SqlDbType.NVarChar, 2000);
			parameterContent.Value = description;
			myCommand.Parameters.Add(parameterContent);

			SqlParameter parameterFileName = new SqlParameter("@ReadFileName", SqlDbType.Char, 100);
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
