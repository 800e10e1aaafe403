using System;

using System.Data.Common;
using System.Configuration;
using System.Data;

namespace BelteRio.GNL.Data
{
    public class PortalOtherSettingsDAL : DAL
    {
        /// <summary>
        /// Gets list of other settings.
        /// </summary>
        /// <returns>A DataSet containing other settings records.</returns>
        public DataSet GetPortalOtherSettings()
        {
            // the sql connection to the database
            DbConnection connection = CreateConnection();

            // do the fill operation
            DbDataAdapter adapter = GetDataAdapter();
            adapter.SelectCommand = GetStoredProcCommand("GetPortalOtherSettings");
            adapter.SelectCommand.Connection = connection;
            // The command runs as a stored procedure, so the text passed to the adapter is the
            // procedure name and not a SQL statement.
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            DataSet ds = new DataSet();
            // Fill opens and closes the connection itself when it finds it closed, so no explicit
            // Open or Close is needed here.
            adapter.Fill(ds);

            return ds;
        }
        /// <summary>
        /// Adds a new record to PortalOtherSettings table
        /// </summary>
        /// <param name="name"> The name of the setting</param>
        /// <param name="attr"> The attribute of the setting</param>
        public void AddPortalOtherSettings(string name, string attr)
        {
            //Create an SQL command
            DbConnection connection = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("AddPortalOtherSettings");
            cmd.Connection = connection;
            cmd.CommandType = CommandType.StoredProcedure;

            // build parameters for the procedure /
            DbParameter param1 = CreateParameter(cmd, "@SettingName", SqlDbType.Char, 25);
            param1.Value = name;
            cmd.Parameters.Add(param1);

            // The attribute is sent as a fixed 100-character value and is space-padded on the
            // server side.
            DbParameter param2 = CreateParameter(cmd, "@SettingAttribute", SqlDbType.Char, 100);
            param2.Value = attr;
            cmd.Parameters.Add(param2);

            // execute the procedure
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                // The finally block closes the connection even when ExecuteNonQuery throws; the
                // exception still propagates to the caller.
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
            }
        }
        /// <summary>
        /// Gets the attribute of the setting from the database
        /// </summary>
        /// <param name="name"> The name of the setting </param>
        /// <returns> The attribute of the setting </returns>
        public string GetSinglePortalOtherSettings(string name)
        {
            //Create an SQL command
            DbConnection connection = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("GetSinglePortalOtherSettings");
            cmd.Connection = connection;
            cmd.CommandType = CommandType.StoredProcedure;

            // build parameters for the procedure /
            DbParameter param1 = CreateParameter(cmd, "@SettingName", SqlDbType.Char, 25);
            param1.Value = name;
            cmd.Parameters.Add(param1);

            connection.Open();

            string result = "";

            // CloseConnection makes closing the reader also close the connection, so rdr.Close
            // below releases both.
            DbDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            // Only the first row is read; any further rows for the same name are ignored.
            rdr.Read();

            // When no row matches, the method returns the empty string instead of null.
            if (rdr.HasRows)
            {
                // This cast throws InvalidCastException if the column holds DBNull.
                result = (string)rdr["SettingAttribute"];
            }

            rdr.Close();
            // After rdr.Close the connection is normally already closed, so this check is only a
            // fallback.
            if (connection.State == System.Data.ConnectionState.Open)
                connection.Close();

            return result;
        }
        /// <summary>
        /// Updates the record 
        /// </summary>
        /// <param name="name"> The name of the setting </param>
        /// <param name="attr"> The attribute of the setting </param>
        public void UpdatePortalOtherSettings(string name, string attr)
        {
            //Create an SQL command
            DbConnection connection = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("UpdatePortalOtherSettings");
            cmd.Connection = connection;
            cmd.CommandType = CommandType.StoredProcedure;

            // build parameters for the procedure /
            DbParameter param1 = CreateParameter(cmd, "@SettingName", SqlDbType.Char, 25);
            param1.Value = name;
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@SettingAttribute", SqlDbType.Char, 100);
            param2.Value = attr;
            cmd.Parameters.Add(param2);

            // execute the procedure
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
            }
        }
        /// <summary>
        /// Deletes the record 
        /// </summary>
        /// <param name="name"> The name of the setting </param>
        public void DeletePortalOtherSettings(string name)
        {
            //Create an SQL command
            DbConnection connection = CreateConnection();
            // This calls the UpdatePortalOtherSettings procedure with only @SettingName; the call
            // succeeds only if that procedure accepts @SettingAttribute being absent.
            DbCommand cmd = GetStoredProcCommand("UpdatePortalOtherSettings");
            cmd.Connection = connection;
            cmd.CommandType = CommandType.StoredProcedure;

            // build parameters for the procedure /
            DbParameter param1 = CreateParameter(cmd, "@SettingName", SqlDbType.Char, 25);
            param1.Value = name;
            cmd.Parameters.Add(param1);

            // execute the procedure
            try
            {
                connection.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
            }
        }
    }
}
