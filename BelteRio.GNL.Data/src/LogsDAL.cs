/*
 * Records visitor sessions and reads them back. AddLOG inserts a session and returns a numeric ID,
 * LogKISI links a KisiID to a log, and EndLOG writes the end time. The Get methods return a
 * DataSet or open readers. The ID is handled as a type that differs by path: a Guid in Save and
 * LogKISI, a BigInt in AddLOG and GetSingleLOG, and a VarChar in EndLOG. Save and EndLOG swallow
 * failures, while the other methods let them propagate.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// Visitor session logs, reached two ways. Save and Find go through the base-class helpers and
    /// can join the caller's transaction. The AddLOG through GetPortalCount methods each open their
    /// own connection from the database (DALDatabase), outside any transaction.
    /// </summary>
    public class LogsDAL : MaintainableDAL
    {
        #region Constants

        private const string TABLE_NAME = "LOGS";

        public readonly string FIELD_LOG_ID = "LogID";
        public readonly string FIELD_KISI_ID = "KisiID";
        public readonly string FIELD_SESSIONIP = "SessionIP";
        public readonly string FIELD_SESSIONSTART = "SessionStart";
        public readonly string FIELD_SESSIONEND = "SessionEnd";
        public readonly string FIELD_PLATFORM = "Platform";
        public readonly string FIELD_BROWSER = "Browser";
        public readonly string FIELD_HOST = "Host";
        private const string PROCEDURE_SAVE = "PRC_LOGS_Save";
        private const string PROCEDURE_FIND = "PRC_GNL_Logs_Find";
        #endregion

        #region Stored Procedure Constants and Methods
        /// <summary>
        /// Parameters are built before the try block, so a bad dictionary entry still throws; for
        /// example, a null LogID, KisiID or Browser makes .ToString() fail. Only failures during
        /// execution or while reading the output are caught, and these return string.Empty instead
        /// of an ID. Callers must treat an empty result as a save that failed.
        /// </summary>
        public override String Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // LogID is InputOutput: the dictionary value is sent, and the value the procedure
            // leaves in it is returned.
            AddParameter(dbCommand, FIELD_LOG_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_LOG_ID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_LOG_ID].ToString()));
            AddParameter(dbCommand, FIELD_KISI_ID, DbType.Guid, ParameterDirection.Input, FIELD_KISI_ID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KISI_ID].ToString()));
            AddInParameter(dbCommand, FIELD_SESSIONIP, DbType.String, parameterArray[FIELD_SESSIONIP]);
            AddInParameter(dbCommand, FIELD_SESSIONSTART, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_SESSIONSTART]));
            AddInParameter(dbCommand, FIELD_PLATFORM, DbType.String, parameterArray[FIELD_PLATFORM]);
            AddInParameter(dbCommand, FIELD_BROWSER, DbType.String, parameterArray[FIELD_BROWSER].ToString());
            AddInParameter(dbCommand, FIELD_HOST, DbType.String, parameterArray[FIELD_HOST]);

            try
            {
                ExecuteNonQuery(dbCommand, transaction);
                return GetParameterValue(dbCommand, FIELD_LOG_ID).ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
		#endregion

		#region Abstract Method Implementations

		/// <summary>
		/// Reading either this property or GetGetProcedureName always throws an Exception.
		/// </summary>
		public override string GetDeleteProcedureName
		{
			get{ throw new Exception("The method or operation is not implemented."); }
		}

		public override string GetGetProcedureName
		{
			get{ throw new Exception("The method or operation is not implemented."); }
		}

		public override string GetIDFieldName
		{
			get{ return FIELD_LOG_ID; }
		}

		public override string GetTableName
		{
			get{ return TABLE_NAME; }
		}
		#endregion
 
        #region my logs function
        /// <summary>
        /// Builds the command by hand. LogID is a BigInt output, SessionIP is Char(20) and the
        /// other strings are Char(100). The connection is opened only inside the try and closed in
        /// finally, so it is released even when execution throws, and the exception still
        /// propagates.
        /// </summary>
        public long AddLOG(string SessionIP, DateTime SessionStart, string Platform, string Browser, string Host)
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("AddLOG");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;

            DbParameter parLogID = CreateParameter(objCmd, "@LogID", SqlDbType.BigInt);
            parLogID.Direction = ParameterDirection.Output;
            objCmd.Parameters.Add(parLogID);
            DbParameter parSessionIP = CreateParameter(objCmd, "@SessionIP", SqlDbType.Char, 20);
            parSessionIP.Value = SessionIP;
            objCmd.Parameters.Add(parSessionIP);
            DbParameter parSessionStart = CreateParameter(objCmd, "@SessionStart", SqlDbType.DateTime);
            parSessionStart.Value = SessionStart;
            objCmd.Parameters.Add(parSessionStart);
            DbParameter parPlatform = CreateParameter(objCmd, "@Platform", SqlDbType.Char, 100);
            parPlatform.Value = Platform;
            objCmd.Parameters.Add(parPlatform);
            DbParameter parBrowser = CreateParameter(objCmd, "@Browser", SqlDbType.Char, 100);
            parBrowser.Value = Browser;
            objCmd.Parameters.Add(parBrowser);
            DbParameter parHost = CreateParameter(objCmd, "@Host", SqlDbType.Char, 100);
            parHost.Value = Host;
            objCmd.Parameters.Add(parHost);

            try
            {
                objConn.Open();
                objCmd.ExecuteNonQuery();
            }
            finally
            {
                // The State check skips Close when Open itself threw and the connection never
                // opened.
                if (objConn.State == ConnectionState.Open)
                {
                    objConn.Close();
                }
            }
            // A DBNull output yields 1 rather than failing the cast. Otherwise the boxed value is
            // unboxed as a long; for example, an output of 42 returns 42L.
            if (parLogID.Value== System.DBNull.Value)
            {
                return (long)1;
            }
            return (long)parLogID.Value;
        }

        /// <summary>
        /// Sends both IDs as UniqueIdentifier values produced by Converter.ConvertFromString. Any
        /// exception propagates, and the connection is closed in finally.
        /// </summary>
        public void LogKISI(string LogID, string kisiID)
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("PRC_LOGS_Log");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;

            DbParameter parLogID = CreateParameter(objCmd, "@LogID", SqlDbType.UniqueIdentifier);
            parLogID.Value = Converter.ConvertFromString(LogID);
            objCmd.Parameters.Add(parLogID);
            DbParameter parKisiID = CreateParameter(objCmd, "@KisiID", SqlDbType.UniqueIdentifier);
            parKisiID.Value = Converter.ConvertFromString(kisiID);
            objCmd.Parameters.Add(parKisiID);
            try
            {
                objConn.Open();
                objCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (objConn.State == ConnectionState.Open)
                {
                    objConn.Close();
                }
            }
        }

        /// <summary>
        /// Every exception from opening or executing is caught and ignored, so a failed update
        /// leaves the caller with no sign of failure. The connection is still closed in finally.
        /// </summary>
        public void EndLOG(string LogID,DateTime? SessionEnd)
        {
            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("EndLOG");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;

            DbParameter parLogID = CreateParameter(objCmd, "@LogID", SqlDbType.VarChar);
            parLogID.Value = LogID;
            objCmd.Parameters.Add(parLogID);
            DbParameter parSessionEnd= CreateParameter(objCmd, "@SessionEnd", SqlDbType.DateTime);
            // SessionEnd is a nullable DateTime, so a null argument puts a plain null, not
            // DBNull.Value, into the parameter.
            parSessionEnd.Value = SessionEnd;
            objCmd.Parameters.Add(parSessionEnd);
            try
            {

                objConn.Open();
                objCmd.ExecuteNonQuery();
            }
            catch
            {
            }
            finally
            {

                if (objConn.State == ConnectionState.Open)
                {
                    objConn.Close();
                }
            }


        }
        /// <summary>
        /// DbDataAdapter.Fill opens the closed connection itself and closes it again, so no
        /// explicit Open or Close is needed. The CommandType set after SelectCommand still applies
        /// because the adapter holds the same command object.
        /// </summary>
        public DataSet GetLOG()
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetLog");
            objCmd.Connection = objConn;
            DbDataAdapter objDa = GetDataAdapter();
            objDa.SelectCommand = objCmd;
            objCmd.CommandType = CommandType.StoredProcedure;
            DataSet ds = new DataSet();
            objDa.Fill(ds);
            return ds;


        }
        /// <summary>
        /// Opens the connection and returns a reader created with CommandBehavior.CloseConnection.
        /// The connection stays open until the caller closes or disposes the reader, so every
        /// caller must do so. The int id is sent as a BigInt.
        /// </summary>
        public DbDataReader GetSingleLOG(int id)
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetSingleLog");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;


            DbParameter parLogID = CreateParameter(objCmd, "@LogID", SqlDbType.BigInt);
            parLogID.Value = id;
            objCmd.Parameters.Add(parLogID);
            objConn.Open();
            return objCmd.ExecuteReader(CommandBehavior.CloseConnection);


        }
        /// <summary>
        /// Uses the same open-reader pattern as GetSingleLOG. The IP is sent as Char(20), the width
        /// AddLOG uses for SessionIP.
        /// </summary>
        public DbDataReader GetLOGbyIP(string ip)
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetLogByIP");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;


            DbParameter parip = CreateParameter(objCmd, "@IP", SqlDbType.Char, 20);
            parip.Value = ip;
            objCmd.Parameters.Add(parip);
            objConn.Open();
            return objCmd.ExecuteReader(CommandBehavior.CloseConnection);


        }
        /// <summary>
        /// This method and the next three take no parameters and differ only in the procedure they
        /// run. Each returns a reader that the caller must close to release its connection.
        /// </summary>
        public DbDataReader GetLOGBugun()
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetLogBugun");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;
            objConn.Open();
            return objCmd.ExecuteReader(CommandBehavior.CloseConnection);


        }
        public DbDataReader GetLOGBugunUser()
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetLogBugunUser");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;
            objConn.Open();
            return objCmd.ExecuteReader(CommandBehavior.CloseConnection);

        }
        public DbDataReader GetLOGBugunMisafir()
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetLogBugunMisafir");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;
            objConn.Open();
            return objCmd.ExecuteReader(CommandBehavior.CloseConnection);

        }
        public DbDataReader GetPortalCount()
        {

            DbConnection objConn = CreateConnection();
            DbCommand objCmd = GetStoredProcCommand("GetPortalCount");
            objCmd.Connection = objConn;
            objCmd.CommandType = CommandType.StoredProcedure;
            objConn.Open();
            return objCmd.ExecuteReader(CommandBehavior.CloseConnection);

        }
        #endregion

        /// <summary>
        /// Unlike the hand-built methods above, this one uses the inherited helpers and sends
        /// KisiID as a Guid through GuidIDConverter.
        /// </summary>
        public DataSet Find(string kisiID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(dbCommand, FIELD_KISI_ID, DbType.Guid, GuidIDConverter(kisiID));

            return ExecuteDataSet(dbCommand);
        }
    }
}
