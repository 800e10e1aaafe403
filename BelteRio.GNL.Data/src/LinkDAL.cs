/*
 * Reads and writes link items through the Portal_ link procedures: a per-module list, a
 * single-item read, a delete, an insert that returns the new ItemID, and an update. Every call
 * builds a fresh connection and command, so methods share no state and can be called in any order.
 * Reads return an open reader that closes its connection when the reader is closed. Writes open
 * the connection inside try/finally, so it is closed even if the procedure throws. Insert and
 * update send the same text fields and first replace an empty userName with "unknown".
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;
namespace BelteRio.GNL.Data
{
    /// <summary>
    /// Portal link data access; each method opens its own connection from the database
    /// (DALDatabase).
    /// </summary>
    public class LinkDAL : DAL
    {
        public LinkDAL()
        {
        }

        /// <summary>
        /// Returns an open reader over the links of moduleId. The caller must close it, and with
        /// CommandBehavior.CloseConnection that also closes the connection.
        /// </summary>
        public DbDataReader GetLinks(int moduleId)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_GetLinks");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterModuleID = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);

            // The connection is opened here and left open on return, since the reader streams from
            // it after the method exits.
            myConnection.Open();

            DbDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        /// <summary>
        /// Follows the same pattern as GetLinks, keyed by a single itemId instead of the module.
        /// </summary>
        public DbDataReader GetSingleLink(int itemId)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_GetSingleLink");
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
        /// Deletes the link with itemID. The finally block closes the connection even when the
        /// procedure throws, and the state check skips Close when Open failed.
        /// </summary>
        public void DeleteLink(int itemID)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_DeleteLink");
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

        /// <summary>
        /// Inserts a link under moduleId and returns the new ItemID from the procedure's output
        /// parameter.
        /// </summary>
        public int AddLink(int moduleId, int itemId, string userName, string title, string url, string mobileUrl, int viewOrder, string description, string target)
        {
            // An empty userName becomes "unknown" before it is stored, so "" is sent as "unknown"
            // while any non-empty name is sent as given. userName must not be null, since its
            // Length is read first and would throw before any connection is made.
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            
	        DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_AddLink");
            myCommand.Connection = myConnection;
            
            myCommand.CommandType = CommandType.StoredProcedure;

            // @ItemID is an output parameter with no input value. Its Value is only meaningful
            // after ExecuteNonQuery has completed.
            DbParameter parameterItemID = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemID.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(parameterItemID);

            DbParameter parameterModuleID = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);

            DbParameter parameterUserName = CreateParameter(myCommand, "@UserName", SqlDbType.NVarChar, 100);
            parameterUserName.Value = userName;
            myCommand.Parameters.Add(parameterUserName);

            DbParameter parameterTitle = CreateParameter(myCommand, "@Title", SqlDbType.NVarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

            DbParameter parameterDescription = CreateParameter(myCommand, "@Description", SqlDbType.NVarChar, 100);
            parameterDescription.Value = description;
            myCommand.Parameters.Add(parameterDescription);

            DbParameter parameterUrl = CreateParameter(myCommand, "@Url", SqlDbType.NVarChar, 100);
            parameterUrl.Value = url;
            myCommand.Parameters.Add(parameterUrl);

            DbParameter parameterMobileUrl = CreateParameter(myCommand, "@MobileUrl", SqlDbType.NVarChar, 100);
            parameterMobileUrl.Value = mobileUrl;
            myCommand.Parameters.Add(parameterMobileUrl);

            DbParameter parameterViewOrder = CreateParameter(myCommand, "@ViewOrder", SqlDbType.Int, 4);
            parameterViewOrder.Value = viewOrder;
            myCommand.Parameters.Add(parameterViewOrder);

            // target goes in as a fixed-length Char(10), while the other text fields are
            // NVarChar(100).
            DbParameter parameterTarget = CreateParameter(myCommand, "@Target", SqlDbType.Char,10);
            parameterTarget.Value = target;
            myCommand.Parameters.Add(parameterTarget);
               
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

            // The cast expects an int. A DBNull output, left when the procedure does not set it,
            // throws InvalidCastException here after the connection has been closed.
            return (int) parameterItemID.Value;
        }

        /// <summary>
        /// Updates the link found by itemId with the same text fields, view order and target as
        /// AddLink. Keep the two parameter lists in step when a column changes.
        /// </summary>
        public void UpdateLink(int moduleId, int itemId, string userName, string title, string url, string mobileUrl, int viewOrder, string description, string target)
        {
            // Same rule as AddLink: "" becomes "unknown", and null throws on the Length check.
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            
	        DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_UpdateLink");
            myCommand.Connection = myConnection;
            
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterItemID = CreateParameter(myCommand, "@ItemID", SqlDbType.Int, 4);
            parameterItemID.Value = itemId;
            myCommand.Parameters.Add(parameterItemID);

            DbParameter parameterUserName = CreateParameter(myCommand, "@UserName", SqlDbType.NVarChar, 100);
            parameterUserName.Value = userName;
            myCommand.Parameters.Add(parameterUserName);

            DbParameter parameterTitle = CreateParameter(myCommand, "@Title", SqlDbType.NVarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

            DbParameter parameterDescription = CreateParameter(myCommand, "@Description", SqlDbType.NVarChar, 100);
            parameterDescription.Value = description;
            myCommand.Parameters.Add(parameterDescription);

            DbParameter parameterUrl = CreateParameter(myCommand, "@Url", SqlDbType.NVarChar, 100);
            parameterUrl.Value = url;
            myCommand.Parameters.Add(parameterUrl);

            DbParameter parameterMobileUrl = CreateParameter(myCommand, "@MobileUrl", SqlDbType.NVarChar, 100);
            parameterMobileUrl.Value = mobileUrl;
            myCommand.Parameters.Add(parameterMobileUrl);

            DbParameter parameterViewOrder = CreateParameter(myCommand, "@ViewOrder", SqlDbType.Int, 4);
            parameterViewOrder.Value = viewOrder;
            myCommand.Parameters.Add(parameterViewOrder);

            DbParameter parameterTarget = CreateParameter(myCommand, "@Target", SqlDbType.Char,10);
            parameterTarget.Value = target;
            myCommand.Parameters.Add(parameterTarget);


            // Close runs even when the procedure throws, so the connection does not stay open on
            // failure.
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
