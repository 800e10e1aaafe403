namespace BelteRio.GNL.Data
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Portal event storage that opens its own SqlConnection per call from the "connectionString"
    /// app setting.
    /// </summary>
    public class EventsDAL
    {
        /// <summary>
        /// Adds an event and returns the new ItemID from the output parameter.
        /// </summary>
        public int AddEvent(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string wherewhen)
        {
            // A null userName throws here; an empty one is stored as "unknown".
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand command = new SqlCommand("Portal_AddEvent", connection);
            command.CommandType = CommandType.StoredProcedure;
            // @ItemID is Output only, so its value is readable only after ExecuteNonQuery
            // completes.
            SqlParameter parameter = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameter.Direction = ParameterDirection.Output;
            command.Parameters.Add(parameter);
            SqlParameter parameter2 = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameter2.Value = moduleId;
            command.Parameters.Add(parameter2);
            SqlParameter parameter3 = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
            parameter3.Value = userName;
            command.Parameters.Add(parameter3);
            SqlParameter parameter4 = new SqlParameter("@Title", SqlDbType.NVarChar, 100);
            parameter4.Value = title;
            command.Parameters.Add(parameter4);
            SqlParameter parameter5 = new SqlParameter("@WhereWhen", SqlDbType.NVarChar, 100);
            parameter5.Value = wherewhen;
            command.Parameters.Add(parameter5);
            SqlParameter parameter6 = new SqlParameter("@ExpireDate", SqlDbType.DateTime, 8);
            parameter6.Value = expireDate;
            command.Parameters.Add(parameter6);
            // 0x7d0 is 2000 characters.
            SqlParameter parameter7 = new SqlParameter("@Description", SqlDbType.NVarChar, 0x7d0);
            parameter7.Value = description;
            command.Parameters.Add(parameter7);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            // The cast throws if the procedure leaves @ItemID as DBNull.
            return (int)parameter.Value;
        }

        public void DeleteEvent(int itemID)
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand command = new SqlCommand("Portal_DeleteEvent", connection);
            command.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameter.Value = itemID;
            command.Parameters.Add(parameter);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// SqlDataAdapter.Fill opens and closes the connection itself when it is closed, so no
        /// explicit Open is needed.
        /// </summary>
        public DataSet GetEvents(int moduleId)
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter adapter = new SqlDataAdapter("Portal_GetEvents", connection);
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameter.Value = moduleId;
            adapter.SelectCommand.Parameters.Add(parameter);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        public DataSet GetEventsAll(int moduleId)
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter adapter = new SqlDataAdapter("Portal_GetEvents_All", connection);
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameter.Value = moduleId;
            adapter.SelectCommand.Parameters.Add(parameter);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// The reader owns the connection through CommandBehavior.CloseConnection; the caller must
        /// close or dispose the reader to release it.
        /// </summary>
        public SqlDataReader GetSingleEvent(int itemId)
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand command = new SqlCommand("Portal_GetSingleEvent", connection);
            command.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameter.Value = itemId;
            command.Parameters.Add(parameter);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Returns an open reader the same way as GetSingleEvent, so the caller must close it.
        /// </summary>
        public SqlDataReader Portal_GetEvents_All_Count(int moduleId)
        {
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand command = new SqlCommand("Portal_GetEvents_All_Count", connection);
            command.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameter.Value = moduleId;
            command.Parameters.Add(parameter);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void UpdateEvent(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string wherewhen)
        {
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            SqlConnection connection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand command = new SqlCommand("Portal_UpdateEvent", connection);
            command.CommandType = CommandType.StoredProcedure;
            SqlParameter parameter = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameter.Value = itemId;
            command.Parameters.Add(parameter);
            SqlParameter parameter2 = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
            parameter2.Value = userName;
            command.Parameters.Add(parameter2);
            SqlParameter parameter3 = new SqlParameter("@Title", SqlDbType.NVarChar, 100);
            parameter3.Value = title;
            command.Parameters.Add(parameter3);
            SqlParameter parameter4 = new SqlParameter("@WhereWhen", SqlDbType.NVarChar, 100);
            parameter4.Value = wherewhen;
            command.Parameters.Add(parameter4);
            SqlParameter parameter5 = new SqlParameter("@ExpireDate", SqlDbType.DateTime, 8);
            parameter5.Value = expireDate;
            command.Parameters.Add(parameter5);
            SqlParameter parameter6 = new SqlParameter("@Description", SqlDbType.NVarChar, 0x7d0);
            parameter6.Value = description;
            command.Parameters.Add(parameter6);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }
    }
}
