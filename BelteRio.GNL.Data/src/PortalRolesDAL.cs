/*
 * Data access for portal roles and for the rows that link users to roles, built on
 * MaintainableDAL. One group of methods builds each stored-procedure command by hand on a fresh
 * connection. In that group, writes open the connection and close it in a finally block, readers
 * return with CommandBehavior.CloseConnection so that closing the reader closes the connection,
 * and DataTable variants load those readers into tables. A second group uses base helpers that
 * bind parameters by the FIELD_ names: Save, SaveForOgrenciYakinlari, Delete and DeleteByUserId
 * run under a caller-supplied transaction, and FindByUserIdUseReader returns a reader. Property
 * overrides at the end report the table, key field and delete procedure names to the base class.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.GNL.Data
{
    public class PortalRolesDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "Portal_UserRoles";
        /// <summary>
        /// Procedure names used by the base-helper methods; PROCEDURE_DELETE is also exposed
        /// through GetDeleteProcedureName.
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_Portal_UserRoles_Delete";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "PRC_Portal_UserRoles_Save";
        private const string PROCEDURE_SAVEFOROGRENCIYAKINLARI = "PRC_Portal_UserRoles_Save_For_OgrenciYakinlari";
        private const string PROCEDURE_SAVE_XML = "PRC_Portal_UserRoles_Save_Xml";
        private const string PROCEDURE_DELETE_BYUSERID = "PRC_Portal_UserRoles_Delete_ByUserID";
        private const string PROCEDURE_FIND_BYUSERID = "PRC_Portal_UserRoles_Find_ByUserID";

        /// <summary>
        /// Each FIELD_ value has two uses: it is the key looked up in the caller's parameter
        /// dictionary and the parameter name bound on the command. Dictionary keys must match these
        /// strings exactly.
        /// </summary>
        public readonly string FIELD_USERROLEID = "UserRoleID";
        public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_ROLEID = "RoleID";
        /// <summary>
        /// Only the Save override sends IlceID; SaveForOgrenciYakinlari and Delete do not.
        /// </summary>
        public readonly string FIELD_ILCEID = "IlceID";

        public PortalRolesDAL()
        {
        }

        #region 웍chStored Procedure
        public int AddPortal_Roles(int portalID, string roleName)
        {
            int _return = -1;
            DbConnection myConnection =
                CreateConnection();

            DbCommand myCommand = GetStoredProcCommand("AddPortal_Roles");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter paramRoleID = myCommand.CreateParameter();
            paramRoleID.ParameterName = "@RoleID";
            paramRoleID.DbType = DbType.Int32;
            paramRoleID.Direction = System.Data.ParameterDirection.Output;
            myCommand.Parameters.Add(paramRoleID);

            DbParameter paramPortalID = myCommand.CreateParameter();
            paramPortalID.ParameterName = "@PortalID";
            paramPortalID.DbType = DbType.Int32;
            paramPortalID.Value = portalID;
            myCommand.Parameters.Add(paramPortalID);

            DbParameter paramRoleName = myCommand.CreateParameter();
            paramRoleName.ParameterName = "@RoleName";
            paramRoleName.DbType = DbType.String;
            paramRoleName.Value = roleName;
            myCommand.Parameters.Add(paramRoleName);

            try
            {

                myConnection.Open();
                _return = myCommand.ExecuteNonQuery();
                // The row count from ExecuteNonQuery is overwritten. The result is the output id
                // converted through ToString and Int32.Parse, so a DBNull output gives an empty
                // string and Parse throws FormatException.
                _return = Int32.Parse(paramRoleID.Value.ToString());
                return _return;
            }
            catch (DbException e)
            {
                throw e;
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        public void UpdatePortal_Roles(
            int roleID, 
            int portalID, 
            string roleName, 
            int degisikligiYapanKisiId, 
            int? degisikliktenEtkilenenKisiId, 
            string ipNumarasi
        )
        {
        }

        /// <summary>
        /// Returns the count that ExecuteNonQuery reports for the delete. A failure to open or
        /// execute propagates after the finally block closes any open connection.
        /// </summary>
        public int DeletePortal_Roles(int roleID)
        {
            int _return = -1;
            DbConnection myConnection =
                CreateConnection();

            DbCommand myCommand = GetStoredProcCommand("DeletePortal_Roles");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter paramRoleID = myCommand.CreateParameter();
            paramRoleID.ParameterName = "@RoleID";
            paramRoleID.DbType = DbType.Int32;
            paramRoleID.Value = roleID;
            myCommand.Parameters.Add(paramRoleID);

            try
            {
                myConnection.Open();
                _return = myCommand.ExecuteNonQuery();
                return _return;
            }
            catch (DbException e)
            {
                throw e;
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
        /// Returns an open reader that owns its connection, and the caller must dispose it.
        /// GetSinglePortal_RolesDataTable reads it into a table for callers that want a detached
        /// copy.
        /// </summary>
        public DbDataReader GetSinglePortal_RolesSqlDataReader(int roleID)
        {
            DbDataReader _return = null;
            DbConnection myConnection =
                CreateConnection();

            DbCommand myCommand = GetStoredProcCommand("GetSinglePortal_Roles");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter paramRoleID = myCommand.CreateParameter();
            paramRoleID.ParameterName = "@RoleID";
            paramRoleID.DbType = DbType.Int32;
            paramRoleID.Value = roleID;
            myCommand.Parameters.Add(paramRoleID);

            try
            {
                myConnection.Open();
                // CloseConnection hands the open connection over to the reader; nothing in this
                // method closes it.
                _return = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (DbException e)
            {

                throw e;
            }
            return _return;
        }

        public DataTable GetSinglePortal_RolesDataTable(int roleID)
        {
            DataTable _return = new DataTable();
            // Load copies the reader's rows into a new DataTable. GetAllUsersByRoleIDDataTable,
            // GetAllPortal_RolesDataTable and GetUsersDataTable use the same wrapper pattern.
            _return.Load(GetSinglePortal_RolesSqlDataReader(roleID));
            return _return;
        }

        /// <summary>
        /// Passes the role id to Portal_GetAllUsersByRoleID and returns a reader; the ownership
        /// rule is the same as for the other reader methods.
        /// </summary>
        public DbDataReader GetAllUsersByRoleIDSqlDataReader(int roleID)
        {
            DbDataReader _return = null;
            DbConnection myConnection =
                CreateConnection();

            DbCommand myCommand = GetStoredProcCommand("Portal_GetAllUsersByRoleID");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter paramRoleID= myCommand.CreateParameter();
            paramRoleID.ParameterName = "@RoleID";
            paramRoleID.DbType = DbType.Int32;
            paramRoleID.Value = roleID;
            myCommand.Parameters.Add(paramRoleID);

            try
            {
                myConnection.Open();
                _return = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (DbException e)
            {

                throw e;
            }
            return _return;
        }

        public DataTable GetAllUsersByRoleIDDataTable(int roleID)
        {
            DataTable _return = new DataTable();
            _return.Load(GetAllUsersByRoleIDSqlDataReader(roleID));
            return _return;
        }

        /// <summary>
        /// Sends no parameters; the reader yields whatever the procedure selects.
        /// </summary>
        public DbDataReader GetAllPortal_RolesSqlDataReader()
        {
            DbDataReader _return = null;
            DbConnection myConnection =
                CreateConnection();

            DbCommand myCommand = GetStoredProcCommand("GetAllPortal_Roles");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            try
            {
                myConnection.Open();
                _return = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (DbException e)
            {

                throw e;
            }
            return _return;
        }

        public DataTable GetAllPortal_RolesDataTable()
        {
            DataTable _return = new DataTable();
            _return.Load(GetAllPortal_RolesSqlDataReader());
            return _return;
        }
        #endregion

        /// <summary>
        /// From here on, parameters are built with the base CreateParameter helper and SqlDbType,
        /// instead of the DbType-typed parameters used in the region above.
        /// </summary>
        public DbDataReader GetPortalRoles(int portalId)
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("Portal_GetPortalRoles");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterPortalID =
                CreateParameter(myCommand, "@PortalID", SqlDbType.Int, 4);
            parameterPortalID.Value = portalId;
            myCommand.Parameters.Add(parameterPortalID);

            myConnection.Open();
            DbDataReader result =
                myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        public DbDataReader Portal_GetSingleUsers_AktifSonTarihbyKISI(int kisiid)
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("Portal_GetSingleUsers_AktifSonTarihbyKISI");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterKISIID =
                CreateParameter(myCommand, "@KISIID", SqlDbType.Int, 4);
            parameterKISIID.Value = kisiid;
            myCommand.Parameters.Add(parameterKISIID);

            myConnection.Open();
            DbDataReader result =
                myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        public DbDataReader Portal_GetSingleUsers_AktifbyKISI(int kisiid)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("Portal_GetSingleUsers_AktifbyKISI");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterKISIID = CreateParameter(myCommand, "@KISIID", SqlDbType.Int, 4);
            parameterKISIID.Value = kisiid;
            myCommand.Parameters.Add(parameterKISIID);

            myConnection.Open();
            DbDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }


        public int GetRoleCount(int roleId)
        {
            DbConnection myConnection =
                CreateConnection();
            DbDataAdapter myCommand =
                GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("GetRoleCount");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterRoleId =
                CreateParameter(myCommand.SelectCommand, "@RoleID", SqlDbType.Int, 4);
            parameterRoleId.Value = roleId;
            myCommand.SelectCommand.Parameters.Add(parameterRoleId);

            DbParameter parameterCount =
                CreateParameter(myCommand.SelectCommand, "@Count", SqlDbType.Int, 4);
            parameterCount.Direction = ParameterDirection.Output;
            myCommand.SelectCommand.Parameters.Add(parameterCount);

            DataSet result = new DataSet();
            myCommand.Fill(result);

            return Convert.ToInt32(parameterCount.Value);
        }


        public int AddRole(int portalId, string roleName)
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("Portal_AddRole");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterPortalID =
                CreateParameter(myCommand, "@PortalID", SqlDbType.Int, 4);
            parameterPortalID.Value = portalId;
            myCommand.Parameters.Add(parameterPortalID);

            DbParameter parameterRoleName =
                CreateParameter(myCommand, "@RoleName", SqlDbType.NVarChar, 50);
            parameterRoleName.Value = roleName;
            myCommand.Parameters.Add(parameterRoleName);

            DbParameter parameterRoleId =
                CreateParameter(myCommand, "@RoleID", SqlDbType.Int, 4);
            parameterRoleId.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(parameterRoleId);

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

            // Reached only if ExecuteNonQuery succeeded. If it threw, the finally block closes the
            // connection and the exception propagates before this cast runs.
            return (int)parameterRoleId.Value;
        }

        /// <summary>
        /// Deletes the role by id and returns nothing; the connection handling is the same finally
        /// pattern as DeleteAnnouncement.
        /// </summary>
        public void DeleteRole(int roleId)
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("Portal_DeleteRole");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterRoleId =
                CreateParameter(myCommand, "@RoleID", SqlDbType.Int, 4);
            parameterRoleId.Value = roleId;
            myCommand.Parameters.Add(parameterRoleId);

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
        /// Links a user to a role. userId arrives as a string and is passed through
        /// Converter.ConvertFromString before being bound as UniqueIdentifier. The outer catch
        /// rethrows with a bare throw, so the original stack trace is kept.
        /// </summary>
        public void AddUserRole(int roleId, string userId)
        {

            try
            {
                DbConnection myConnection =
                    CreateConnection();
                DbCommand myCommand =
                    GetStoredProcCommand("Portal_AddUserRole");
                myCommand.Connection = myConnection;
                myCommand.CommandType = CommandType.StoredProcedure;

                DbParameter parameterRoleId =
                    CreateParameter(myCommand, "@RoleID", SqlDbType.Int, 4);
                parameterRoleId.Value = roleId;
                myCommand.Parameters.Add(parameterRoleId);

                DbParameter parameterUserId =
                    CreateParameter(myCommand, "@UserID", SqlDbType.UniqueIdentifier);
                parameterUserId.Value = Converter.ConvertFromString(userId);
                myCommand.Parameters.Add(parameterUserId);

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
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Removes a role link by role id and an integer user id bound as Int. AddUserRole instead
        /// binds its string userId as UniqueIdentifier, so callers must pass the id form each
        /// procedure expects.
        /// </summary>
        public void DeleteUserRole(int roleId, int userId)
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("Portal_DeleteUserRole");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterRoleId =
                CreateParameter(myCommand, "@RoleID", SqlDbType.Int, 4);
            parameterRoleId.Value = roleId;
            myCommand.Parameters.Add(parameterRoleId);

            DbParameter parameterUserId =
                CreateParameter(myCommand, "@UserID", SqlDbType.Int, 4);
            parameterUserId.Value = userId;
            myCommand.Parameters.Add(parameterUserId);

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
        /// Returns the procedure's user rows as a reader that owns its connection;
        /// GetUsersDataTable loads it into a table.
        /// </summary>
        public DbDataReader GetUsers()
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("Portal_GetUsers");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            myConnection.Open();
            DbDataReader result =
                myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        public DataTable GetUsersDataTable()
        {
            DataTable _return = new DataTable();
            _return.Load(GetUsers());

            return _return;
        }

        /// <summary>
        /// Sends no parameters; the reader and its connection belong to the caller once returned.
        /// </summary>
        public DbDataReader GetPortal_UserByIsActive()
        {
            DbConnection myConnection =
                CreateConnection();
            DbCommand myCommand =
                GetStoredProcCommand("GetPortal_UserByIsActive");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            myConnection.Open();
            DbDataReader result =
                myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        /// <summary>
        /// Saves one user-role row from a dictionary keyed by the FIELD_ names under the given
        /// transaction. It returns, as a string, the UserRoleID that the procedure leaves in the
        /// InputOutput parameter.
        /// </summary>
        public override string Save(IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // UserRoleID goes in and comes back out: the caller's value is converted from its
            // string form by GuidIDConverter, and after execution GetParameterValue reads the
            // value the procedure assigned. ToString is called on both Guid entries, so they must
            // be present and non-null.
            AddParameter(dbCommand, FIELD_USERROLEID, System.Data.DbType.Guid, System.Data.ParameterDirection.InputOutput, FIELD_USERROLEID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_USERROLEID].ToString()));
            AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            // RoleID must be a boxed int, because an unboxing cast rejects other numeric types
            // such as a boxed long. The IlceID entry may be null or a boxed int.
            AddInParameter(dbCommand, FIELD_ROLEID, System.Data.DbType.Int32, (int)parameterArray[FIELD_ROLEID]);
            AddInParameter(dbCommand, FIELD_ILCEID, System.Data.DbType.Int32, (System.Nullable<int>)parameterArray[FIELD_ILCEID]);

            try
            {
                ExecuteNonQuery(dbCommand, transaction);
                return GetParameterValue(dbCommand, FIELD_USERROLEID).ToString();
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }



        /// <summary>
        /// Variant of Save for PROCEDURE_SAVEFOROGRENCIYAKINLARI. It sends no IlceID and passes
        /// RoleID as the raw dictionary object, leaving its conversion to the base AddInParameter.
        /// </summary>
        public string SaveForOgrenciYakinlari(IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEFOROGRENCIYAKINLARI);

            AddParameter(dbCommand, FIELD_USERROLEID, System.Data.DbType.Guid, System.Data.ParameterDirection.InputOutput, FIELD_USERROLEID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_USERROLEID].ToString()));
            AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            AddInParameter(dbCommand, FIELD_ROLEID, System.Data.DbType.Int32, parameterArray[FIELD_ROLEID]);

            try
            {
                ExecuteNonQuery(dbCommand, transaction);
                return GetParameterValue(dbCommand, FIELD_USERROLEID).ToString();
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Overload that sends a whole XML document in one Xml-typed parameter named XMLData; the
        /// write runs in the caller's transaction.
        /// </summary>
        public void Save(string xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);

                AddInParameter(dbCommand, "XMLData", System.Data.DbType.Xml, xmlDoc);

                ExecuteNonQuery(dbCommand, transaction);
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Deletes the user-role link identified by the UserID and RoleID entries. The UserID entry
        /// must be non-null for the same ToString reason as in Save.
        /// </summary>
        public void Delete(IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE);

                AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
                AddInParameter(dbCommand, FIELD_ROLEID, System.Data.DbType.Int32, parameterArray[FIELD_ROLEID]);
                ExecuteNonQuery(dbCommand, transaction);
            }
            catch (System.Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Removes user-role rows for one user id string, converted by GuidIDConverter, inside the
        /// caller's transaction.
        /// </summary>
        public void DeleteByUserId(string userId, System.Data.Common.DbTransaction transaction)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_BYUSERID);
            AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(userId));
            ExecuteNonQuery(dbCommand, transaction);

        }

        /// <summary>
        /// Takes no transaction argument and returns the base ExecuteReader's IDataReader, which
        /// the caller is responsible for disposing.
        /// </summary>
        public System.Data.IDataReader FindByUserIdUseReader(string userId)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYUSERID);

            AddInParameter(dbCommand, FIELD_USERID, System.Data.DbType.Guid, GuidIDConverter(userId));

            return ExecuteReader(dbCommand);

        }

        #region Implementation Of Abstract

        /// <summary>
        /// These overrides expose the class constants through MaintainableDAL's abstract members;
        /// GetIDFieldName reports UserRoleID as the key field.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return FIELD_USERROLEID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        #endregion

    }
}
