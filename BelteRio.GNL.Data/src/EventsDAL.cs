/*
 * Adds, updates, deletes and reads portal events by calling Portal_ stored procedures. Each method
 * builds its own command and parameters on a fresh connection from CreateConnection. The write
 * methods open the connection themselves and close it in a finally block. GetEvents and
 * GetEventsAll let the data adapter's Fill open and close the connection. GetSingleEvent and
 * Portal_GetEvents_All_Count hand back an open reader that owns its connection. No method takes a
 * transaction; all values arrive as method arguments.
 */
namespace BelteRio.GNL.Data
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Portal event storage that opens its own connection per call from the database
    /// (DALDatabase).
    /// </summary>
    public class EventsDAL : DAL
    {
        public int AddEvent(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string wherewhen)
        {
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            DbConnection connection = CreateConnection();
            DbCommand command = GetStoredProcCommand("Portal_AddEvent");
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            // @ItemID is output only and gets no value here. It is read after the connection
            // closes, which works because the output value stays on the parameter object.
            DbParameter parameter = CreateParameter(command, "@ItemID", SqlDbType.Int, 4);
            parameter.Direction = ParameterDirection.Output;
            command.Parameters.Add(parameter);
            DbParameter parameter2 = CreateParameter(command, "@ModuleID", SqlDbType.Int, 4);
            parameter2.Value = moduleId;
            command.Parameters.Add(parameter2);
            DbParameter parameter3 = CreateParameter(command, "@UserName", SqlDbType.NVarChar, 100);
            parameter3.Value = userName;
            command.Parameters.Add(parameter3);
            DbParameter parameter4 = CreateParameter(command, "@Title", SqlDbType.NVarChar, 100);
            parameter4.Value = title;
            command.Parameters.Add(parameter4);
            DbParameter parameter5 = CreateParameter(command, "@WhereWhen", SqlDbType.NVarChar, 100);
            parameter5.Value = wherewhen;
            command.Parameters.Add(parameter5);
            DbParameter parameter6 = CreateParameter(command, "@ExpireDate", SqlDbType.DateTime, 8);
            parameter6.Value = expireDate;
            command.Parameters.Add(parameter6);
            DbParameter parameter7 = CreateParameter(command, "@Description", SqlDbType.NVarChar, 0x7d0);
            parameter7.Value = description;
            command.Parameters.Add(parameter7);
            try
            {
                // Open sits inside the try so that the finally can close the connection even when
                // the procedure fails. The State check skips Close when Open itself failed.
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
            // The cast to int requires the procedure to set @ItemID; a DBNull value there would
            // throw InvalidCastException.
            return (int)parameter.Value;
        }

        /// <summary>
        /// The only value sent is the ItemID.
        /// </summary>
        public void DeleteEvent(int itemID)
        {
            DbConnection connection = CreateConnection();
            DbCommand command = GetStoredProcCommand("Portal_DeleteEvent");
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            DbParameter parameter = CreateParameter(command, "@ItemID", SqlDbType.Int, 4);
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
        /// Fill opens the closed connection for the query and closes it afterwards, so no explicit
        /// Open or Close is needed. The DataSet holds whatever tables the procedure returns.
        /// </summary>
        public DataSet GetEvents(int moduleId)
        {
            DbConnection connection = CreateConnection();
            DbDataAdapter adapter = GetDataAdapter();
            adapter.SelectCommand = GetStoredProcCommand("Portal_GetEvents");
            adapter.SelectCommand.Connection = connection;
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            DbParameter parameter = CreateParameter(adapter.SelectCommand, "@ModuleID", SqlDbType.Int, 4);
            parameter.Value = moduleId;
            adapter.SelectCommand.Parameters.Add(parameter);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Same as GetEvents, but calls Portal_GetEvents_All for the given moduleId.
        /// </summary>
        public DataSet GetEventsAll(int moduleId)
        {
            DbConnection connection = CreateConnection();
            DbDataAdapter adapter = GetDataAdapter();
            adapter.SelectCommand = GetStoredProcCommand("Portal_GetEvents_All");
            adapter.SelectCommand.Connection = connection;
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            DbParameter parameter = CreateParameter(adapter.SelectCommand, "@ModuleID", SqlDbType.Int, 4);
            parameter.Value = moduleId;
            adapter.SelectCommand.Parameters.Add(parameter);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        /// <summary>
        /// Returns an open reader created with CommandBehavior.CloseConnection. The connection
        /// closes only when the caller closes or disposes the reader, so every caller must do so or
        /// the connection stays open.
        /// </summary>
        public DbDataReader GetSingleEvent(int itemId)
        {
            DbConnection connection = CreateConnection();
            DbCommand command = GetStoredProcCommand("Portal_GetSingleEvent");
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            DbParameter parameter = CreateParameter(command, "@ItemID", SqlDbType.Int, 4);
            parameter.Value = itemId;
            command.Parameters.Add(parameter);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Also returns a reader tied to its connection by CloseConnection, so the caller must
        /// close it to release the connection.
        /// </summary>
        public DbDataReader Portal_GetEvents_All_Count(int moduleId)
        {
            DbConnection connection = CreateConnection();
            DbCommand command = GetStoredProcCommand("Portal_GetEvents_All_Count");
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            DbParameter parameter = CreateParameter(command, "@ModuleID", SqlDbType.Int, 4);
            parameter.Value = moduleId;
            command.Parameters.Add(parameter);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Sends itemId and the edited fields to Portal_UpdateEvent. The userName rule is the same
        /// as in AddEvent: an empty name becomes unknown.
        /// </summary>
        public void UpdateEvent(int moduleId, int itemId, string userName, string title, DateTime expireDate, string description, string wherewhen)
        {
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            DbConnection connection = CreateConnection();
            DbCommand command = GetStoredProcCommand("Portal_UpdateEvent");
            command.Connection = connection;
            command.CommandType = CommandType.StoredProcedure;
            DbParameter parameter = CreateParameter(command, "@ItemID", SqlDbType.Int, 4);
            parameter.Value = itemId;
            command.Parameters.Add(parameter);
            DbParameter parameter2 = CreateParameter(command, "@UserName", SqlDbType.NVarChar, 100);
            parameter2.Value = userName;
            command.Parameters.Add(parameter2);
            DbParameter parameter3 = CreateParameter(command, "@Title", SqlDbType.NVarChar, 100);
            parameter3.Value = title;
            command.Parameters.Add(parameter3);
            DbParameter parameter4 = CreateParameter(command, "@WhereWhen", SqlDbType.NVarChar, 100);
            parameter4.Value = wherewhen;
            command.Parameters.Add(parameter4);
            DbParameter parameter5 = CreateParameter(command, "@ExpireDate", SqlDbType.DateTime, 8);
            parameter5.Value = expireDate;
            command.Parameters.Add(parameter5);
            DbParameter parameter6 = CreateParameter(command, "@Description", SqlDbType.NVarChar, 0x7d0);
            parameter6.Value = description;
            command.Parameters.Add(parameter6);
            // Uses the same open-in-try, close-if-open pattern as AddEvent, and returns nothing.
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
