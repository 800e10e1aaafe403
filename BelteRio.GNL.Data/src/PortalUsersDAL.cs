/*
 * Reads and writes Portal_Users user records and their roles through stored procedures. Most
 * methods follow one pattern: GetStoredProcCommand builds a command for a procedure name,
 * AddInParameter binds typed values named by the FIELD_ fields, and ExecuteDataSet or
 * ExecuteNonQuery runs it, sometimes inside a transaction the caller supplies. The other methods
 * create their own connection with CreateConnection and attach it to the command. They then either
 * close it in a finally block or return a reader opened with CommandBehavior.CloseConnection,
 * which the caller must close to release the connection. The four override properties report the
 * table, key column, get procedure and delete procedure names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Configuration;
using System.Data;
using BelteRio.GNL.Enumeration;
using System.Security.Cryptography;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// The FIELD_ names are readonly instance fields, so code needs an instance to read one;
    /// methods below do exactly that with new KisilerDAL() and new KurumDAL().
    /// </summary>
    public class PortalUsersDAL : MaintainableDAL
    {
        #region Fields

        #region Table

        /// <summary>
        /// Exposed only through the GetTableName override below.
        /// </summary>
        private const string TABLE_NAME = "Portal_Users";

        #endregion

        #region Procedure

        /// <summary>
        /// Each name is handed to GetStoredProcCommand. PROCEDURE_DELETE and PROCEDURE_GET appear
        /// only in the overrides. PROCEDURE_FIND_BY_KISIID is shared by both FindByKisiID overloads
        /// and FindByKisiIDForAllUsers, so renaming it changes all three.
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_Portal_Users_Delete";
        private const string PROCEDURE_FIND = "PRC_Portal_Users_FindByKurumID";
        private const string PROCEDURE_FIND_BY_KISIID = "PRC_Portal_Users_FindByKisiID";
        private const string PROCEDURE_GET = "PRC_Portal_Users_Get";
        private const string PROCEDURE_GET_BY_KURUMIDUSERNAME = "PRC_Portal_Users_GetByKurumIDUserName";
        private const string PROCEDURE_SAVE = "PRC_Portal_Users_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_Portal_Users_Save_Xml";
        private const string PROCEDURE_FIND_BYKURUMID_KULLANICITURID = "PRC_Portal_Users_FindByKurumIDKullaniciTurID";
        private const string PROCEDURE_FIND_BYKURUMID_ROLEID = "PRC_Portal_Users_FindByKurumIDRoleID";
        private const string PROCEDURE_FIND_FIRSTUSERCREATED_BYKURUMID_ROLEID = "PRC_Portal_Users_FindFirstUserCreatedByKurumIDRoleID";
        private const string PROCEDURE_FIND_BYTCKIMLIKNO_XML = "PRC_Portal_Users_FindByTcKimlikNo_Xml";
        private const string PROCEDURE_FIND_BYTCKIMLIKNO_UNSAVED_XML = "PRC_Portal_Users_FindByTcKimlikNoUnSaved_Xml";
        private const string PROCEDURE_FIND_BYTCKIMLIKNOPASSWORD = "PRC_Portal_Users_FindByTCKimlikNoPassword";
        /// <summary>
        /// Unlike its neighbours this name has no PRC_ prefix, and it must match the database
        /// procedure exactly as written.
        /// </summary>
        private const string PROCEDURE_USERLOGINTCKIMLIKNOFROMOKULSIS = "Portal_UserLoginTcKimlikNoFromOkulsis";
        private const string PROCEDURE_UPDATE_PASIF = "PRC_Portal_Users_UpdatePasif";

        #endregion

        #region Field

        /// <summary>
        /// In Save these strings serve twice: as the parameter names sent to PRC_Portal_Users_Save
        /// and as the keys looked up in the caller's dictionary. Changing one value therefore
        /// changes both the expected dictionary key and the procedure parameter.
        /// </summary>
        public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_KURUMID = "KurumID";
        public readonly string FIELD_KISIID = "KisiID";
        public readonly string FIELD_KULLANICITUR_ID = "KullaniciTurID";
        public readonly string FIELD_PASSWORD = "Password";
        public readonly string FIELD_USERNAME = "UserName";
        public readonly string FIELD_ISACTIVE = "IsActive";
        public readonly string FIELD_SORU = "Soru";
        public readonly string FIELD_CEVAP = "Cevap";
        public readonly string FIELD_KAYITTARIHI = "KayitTarihi";
        public readonly string FIELD_KULLANICITURUACIKLAMA = "KullaniciTurAciklama";
        public readonly string FIELD_ADI = "Adi";
        public readonly string FIELD_SOYADI = "Soyadi";
        /// <summary>
        /// Used as the role parameter name by the two KurumID-and-role lookups. GetRoles and
        /// GetRolesByUserId read a column spelled literally "RoleName", the same text as
        /// SP_FIELD_ROLENAME.
        /// </summary>
        public readonly string SP_FIELD_ROLEID = "RoleID";
        public readonly string SP_FIELD_ROLENAME = "RoleName";

        #endregion

        #endregion
        #region Override Properties

        /// <summary>
        /// The overrides only return the names above. FIELD_USERID doubles as the key column name
        /// and as the InputOutput parameter name in Save.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }
        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }
        public override string GetIDFieldName
        {
            get { return FIELD_USERID; }
        }
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Save işlemi yapılmak istendiğinde PRC_Save metodu çağırılır.
        /// Tablonun primary key fieldını otomatik bulur ve execute eder.
        /// </summary>
        /// <param name="parameterArray">Parametler listesi</param>
        /// <param name="transaction">DBTransaction</param>
        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            // UserID, KurumID, KisiID, Password and UserName must each be present and non-null in
            // parameterArray, because their values are ToString()-ed. A missing key on a
            // non-generic IDictionary yields null, and the call then throws NullReferenceException
            // before the procedure runs. The other five entries are passed on as objects without
            // that call.
            try
            {
                System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);
                // UserID is InputOutput: the dictionary value goes in, and after ExecuteNonQuery
                // the value the procedure leaves in the parameter is read back and returned as a
                // string. That read must come after execution to see the procedure's value.
                AddParameter(cmd, FIELD_USERID, DbType.Guid, ParameterDirection.InputOutput, FIELD_USERID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
                AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KURUMID].ToString()));
                AddInParameter(cmd, FIELD_KISIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KISIID].ToString()));
                // KullaniciTurID is bound as Int32 and IsActive as Boolean straight from the
                // dictionary, so the stored objects must convert to those types when the command
                // executes.
                AddInParameter(cmd, FIELD_KULLANICITUR_ID, DbType.Int32, parameterArray[FIELD_KULLANICITUR_ID]);
                AddInParameter(cmd, FIELD_PASSWORD, DbType.String, parameterArray[FIELD_PASSWORD].ToString());
                AddInParameter(cmd, FIELD_USERNAME, DbType.String, parameterArray[FIELD_USERNAME].ToString());
                AddInParameter(cmd, FIELD_ISACTIVE, DbType.Boolean, parameterArray[FIELD_ISACTIVE]);
                AddInParameter(cmd, FIELD_SORU, DbType.String, parameterArray[FIELD_SORU]);
                AddInParameter(cmd, FIELD_CEVAP, DbType.String, parameterArray[FIELD_CEVAP]);
                AddInParameter(cmd, FIELD_KAYITTARIHI, DbType.DateTime, parameterArray[FIELD_KAYITTARIHI]);
                // Runs on the caller's transaction, so committing or rolling back stays with the
                // caller.
                ExecuteNonQuery(cmd, transaction);
                return GetParameterValue(cmd, FIELD_USERID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// XML save işlemi yapılmak istendiğinde PRC_Save_Xml metodu çağırılır.
        /// </summary>
        /// <param name="xmlDoc">XML datası</param>
        /// <param name="transaction">DBTransaction</param>
        public void Save(string xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                // The whole document goes in one Xml-typed parameter named XMLData, the same name
                // the TcKimlikNo lookups use. How the document is applied is decided by
                // PRC_Portal_Users_Save_Xml.
                System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
                ExecuteNonQuery(cmd, transaction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// TcKimlikNo ile PortalUsers'da IsActive kolonunu false yapar
        /// </summary>
        /// <param name="TcKimlikNo">long</param>
        public void UpdatePasif(long TcKimlikNo)
        {
            // Keyed by TcKimlikNo rather than a UserID, and run outside any transaction; which
            // rows change is up to PRC_Portal_Users_UpdatePasif.
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_UPDATE_PASIF);
            // The parameter name comes from a freshly constructed KisilerDAL so it matches that
            // class's FIELD_TCKIMLIKNO spelling. FindByTcKimlikNoPassword and both TcKimlikNo
            // logins borrow the name the same way.
            AddInParameter(cmd, new KisilerDAL().FIELD_TCKIMLIKNO, DbType.Int64, TcKimlikNo);
            ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Gets the maintenance list.
        /// </summary>
        /// <returns>DataSet</returns>
        public System.Data.DataSet Find_ByKurumID(String KurumID)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            // KurumID arrives as a string and passes through GuidIDConverter before being bound as
            // a Guid, the same conversion used for every Guid-typed AddInParameter call here.
            AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, GuidIDConverter(KurumID));
            return ExecuteDataSet(cmd);
        }

        public DataRow FindByKisiID(String kisiId, System.Data.Common.DbTransaction dbTransaction)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BY_KISIID);
            AddInParameter(cmd, FIELD_KISIID, DbType.Guid, GuidIDConverter(kisiId));
            DataSet ds = ExecuteDataSet(cmd, dbTransaction);
            // Returns only the first row of the first result table, or null when that table is
            // empty, so callers must test for null. Indexing Tables[0] assumes the procedure
            // returns at least one result set.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Same lookup as the overload above, executed outside any transaction.
        /// </summary>
        public DataRow FindByKisiID(String kisiId)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BY_KISIID);
            AddInParameter(cmd, FIELD_KISIID, DbType.Guid, GuidIDConverter(kisiId));
            DataSet ds = ExecuteDataSet(cmd);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Shares the procedure with FindByKisiID but returns the whole DataSet, so every matching
        /// row is available instead of just the first.
        /// </summary>
        public DataSet FindByKisiIDForAllUsers(String kisiId)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BY_KISIID);
            AddInParameter(cmd, FIELD_KISIID, DbType.Guid, GuidIDConverter(kisiId));
            return ExecuteDataSet(cmd);

        }
        public System.Data.DataSet FindByTcKimlikNoPassword(Int64 tcKimlikNo, String password)
        {
            // The password is sent exactly as given, with no Encrypt call or other change. The
            // caller must pass it in whatever form the procedure compares against.
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNOPASSWORD);
            AddInParameter(cmd, new KisilerDAL().FIELD_TCKIMLIKNO, DbType.Int64, tcKimlikNo);
            AddInParameter(cmd, FIELD_PASSWORD, DbType.String, password);
            return ExecuteDataSet(cmd);
        }
        public System.Data.DataSet Find_ByKurumIDKullaniciTurID(String kurumID, KullaniciTuru kullaniciTuru)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYKURUMID_KULLANICITURID);
            AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumID));
            // Convert.ToInt32 passes the enum member's underlying number, so renumbering
            // KullaniciTuru members changes which users match.
            AddInParameter(cmd, FIELD_KULLANICITUR_ID, DbType.Int32, Convert.ToInt32(kullaniciTuru));
            return ExecuteDataSet(cmd);
        }
        /// <summary>
        /// Kuruma Ait Kullanicilari verilen Rol ID'sine göre Listeler
        /// </summary>
        /// <param name="kurumID">Kurum ID</param>
        /// <param name="roleID">Roller.*</param>
        /// <returns></returns>
        public System.Data.DataSet Find_ByKurumIDRoleID(String kurumID, BelteRio.GNL.Enumeration.Roller roleID)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYKURUMID_ROLEID);
            AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumID));
            // Same mapping for Roller: the procedure receives the member's numeric value under the
            // RoleID parameter name.
            AddInParameter(cmd, SP_FIELD_ROLEID, DbType.Int32, Convert.ToInt32(roleID));
            return ExecuteDataSet(cmd);
        }

        public System.Data.DataRow Find_FirstUserCreatedByKurumIDRoleID(String kurumID, BelteRio.GNL.Enumeration.Roller roleID)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_FIRSTUSERCREATED_BYKURUMID_ROLEID);
            AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumID));
            AddInParameter(cmd, SP_FIELD_ROLEID, DbType.Int32, Convert.ToInt32(roleID));
            // The procedure decides which user counts as first created. Here only row 0 of table 0
            // is kept, and null comes back when there is no row.
            DataSet ds = ExecuteDataSet(cmd);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Bu fonksiyon emaile uygun role bunlarını arraylist'de geri dönderiyor.
        /// </summary>
        /// <param name="email">CODE_User tablosundaki userName alanındaki kayd.</param>
        /// <returns></returns>
        public string[] GetRoles(string email)
        {
            // A connection is created for this call and attached to the command by hand, so roles
            // are streamed from a reader instead of being loaded through ExecuteDataSet.
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_GetRolesByUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter userName = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            userName.Value = email;
            cmd.Parameters.Add(userName);

            DbDataReader rdr = null;
            ArrayList alRoles = null;

            try
            {
                conn.Open();
                // CommandBehavior.CloseConnection ties the connection to the reader, so rdr.Close
                // in the finally block also closes the connection. If Open throws, rdr stays null
                // and the exception passes out with nothing to close.
                rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                alRoles = new ArrayList();
                while (rdr.Read())
                {
                    // Values are added as raw objects. An empty result gives an empty array, but a
                    // DBNull RoleName makes ToArray(typeof(string)) below throw
                    // InvalidCastException; GetRolesByUserId instead turns DBNull into "" through
                    // ToString.
                    alRoles.Add(rdr["RoleName"]);
                }


            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }

            // alRoles is non-null here: any exception before its assignment leaves the method
            // through the finally block and never reaches this line.
            return (string[])alRoles.ToArray(typeof(string));
        }

        /// <summary>
        /// Kullanıcı tanımlamak için savechanges procedürü çağırılıyor.
        /// </summary>
        /// <param name="kisiID">string</param>
        /// <param name="userName">string</param>
        /// <param name="password">string</param>
        /// <param name="isActive">bool</param>
        public string AddUser(string kisiID, string userName, string password, bool isActive, string ALRINIAKodu)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_AddUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@KisiID", SqlDbType.UniqueIdentifier);
            // The string KisiID is converted by Converter.ConvertFromString for the
            // UniqueIdentifier parameter, whereas the Find methods use GuidIDConverter for the
            // same kind of value.
            param1.Value = Converter.ConvertFromString(kisiID);
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@UserName", SqlDbType.NVarChar, 100);
            param2.Value = userName;
            cmd.Parameters.Add(param2);

            DbParameter param3 = CreateParameter(cmd, "@Password", SqlDbType.NVarChar, 50);
            param3.Value = password;
            cmd.Parameters.Add(param3);

            DbParameter param4 = CreateParameter(cmd, "@IsActive", SqlDbType.Bit);
            param4.Value = isActive;
            cmd.Parameters.Add(param4);

            // ALRINIAKodu is a string bound to a BigInt parameter, so the provider converts it
            // when the command executes. A value such as "12a" cannot be converted, execution
            // fails, and the catch below returns an empty string.
            DbParameter param6 = CreateParameter(cmd, "@ALRINIAKodu", SqlDbType.BigInt);
            param6.Value = ALRINIAKodu;
            cmd.Parameters.Add(param6);

            // Output-only parameter. Its value exists only after ExecuteNonQuery completes and is
            // read after the finally block.
            DbParameter paramOut = CreateParameter(cmd, "@UserID", SqlDbType.UniqueIdentifier);
            paramOut.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(paramOut);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return "";
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // On success this is the string form of the Guid the procedure wrote. If the procedure
            // writes nothing, DBNull's text is also an empty string, which looks the same as a
            // failure.
            return paramOut.Value.ToString();
        }

        /// <summary>
        /// Kullanıcı tanımlamak için savechanges procedürü çağırılıyor.
        /// </summary>
        /// <param name="kisiID">int</param>
        /// <param name="email">string</param>
        /// <param name="password">string</param>
        /// <param name="isAktive">bool</param>
        /// <param name="soru">string</param>
        /// <param name="cevap">string</param>
        /// <returns></returns>
        public int AddUserByAktive(string fullName, int kisiID, string email, string password, bool isAktive, string soru, string cevap)
        {

            // Unlike AddUser, this variant uses integer KisiID and UserID parameters and reports
            // failure as -1 instead of an empty string.
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_AddUserByAktive");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@Name", SqlDbType.NVarChar, 50);
            param1.Value = fullName;
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@KisiID", SqlDbType.Int);
            param2.Value = kisiID;
            cmd.Parameters.Add(param2);

            DbParameter param3 = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            param3.Value = email;
            cmd.Parameters.Add(param3);

            DbParameter param4 = CreateParameter(cmd, "@Password", SqlDbType.NVarChar, 50);
            param4.Value = password;
            cmd.Parameters.Add(param4);

            DbParameter param5 = CreateParameter(cmd, "@isAktive", SqlDbType.Bit);
            param5.Value = isAktive;
            cmd.Parameters.Add(param5);

            DbParameter param6 = CreateParameter(cmd, "@Soru", SqlDbType.NVarChar, 100);
            param6.Value = soru;
            cmd.Parameters.Add(param6);

            DbParameter param7 = CreateParameter(cmd, "@Cevap", SqlDbType.NVarChar, 100);
            param7.Value = cevap;
            cmd.Parameters.Add(param7);

            // @UserID is Int here but UniqueIdentifier in AddUser, so the two add methods return
            // IDs of different types.
            DbParameter param8 = CreateParameter(cmd, "@UserID", SqlDbType.Int);
            param8.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(param8);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch
            {
                // Any failure during open or execute returns -1 rather than throwing, so the
                // caller cannot tell which step failed.
                return -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }

            // The cast sits outside the try. If the procedure leaves @UserID as DBNull, the caller
            // gets an InvalidCastException rather than -1; Onayla guards this case and returns 0.
            return (int)param8.Value;
        }

        /// <summary>
        /// Kullanıcı girişini sağlar
        /// </summary>
        /// <param name="userName">string</param>
        /// <param name="password">string</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet Login(Int64 ALRINIAKodu, string userName, string password)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand("Portal_UserLogin2");
            // ALRINIAKodu is sent under the parameter name held by KurumDAL's FIELD_MEBKODU, read
            // from a new KurumDAL instance, not under a name defined in this class.
            AddInParameter(cmd, new KurumDAL().FIELD_MEBKODU, DbType.Int64, ALRINIAKodu);
            AddInParameter(cmd, FIELD_USERNAME, DbType.String, userName);
            AddInParameter(cmd, FIELD_PASSWORD, DbType.String, password);
            try
            {
                // The DataSet is returned whether or not the credentials match. The caller decides
                // success from its rows, and database errors propagate.
                return ExecuteDataSet(cmd);
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }
        /// <summary>
        /// Kullanıcı TC Kimlik Numarası ile giriş
        /// </summary>
        /// <param name="tcKimlikNo">string</param>
        /// <param name="tcKimlikNoPassword">string</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet Login(String tcKimlikNo, String tcKimlikNoPassword)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand("Portal_UserLoginTcKimlikNo");
            // Convert.ToInt64 runs before the try and before any database call. "12345" becomes
            // 12345 and a null string becomes 0. Non-digit text throws FormatException, and a
            // number beyond the Int64 range throws OverflowException.
            AddInParameter(cmd, new KisilerDAL().FIELD_TCKIMLIKNO, DbType.Int64, Convert.ToInt64(tcKimlikNo));
            AddInParameter(cmd, FIELD_PASSWORD, DbType.String, tcKimlikNoPassword);
            try
            {
                return ExecuteDataSet(cmd);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Kullanıcı TC Kimlik Numarası ile giriş
        /// </summary>
        /// <param name="tcKimlikNo">string</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet LoginFromOkulsis(String tcKimlikNo)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_USERLOGINTCKIMLIKNOFROMOKULSIS);
            // Same conversion rules as the TcKimlikNo login above, but no password parameter is
            // sent: only the number identifies the user.
            AddInParameter(cmd, new KisilerDAL().FIELD_TCKIMLIKNO, DbType.Int64, Convert.ToInt64(tcKimlikNo));
            try
            {
                return ExecuteDataSet(cmd);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }


        /// <summary>
        /// The reader is returned still open. Because it was opened with CloseConnection, the
        /// connection is released only when the caller closes or disposes the reader.
        /// </summary>
        public DbDataReader GetSinglePortalUserByKISIID(int id)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("GetPortal_UserByKISIID");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            // KISIID is an Int here, unlike the Guid KisiID used by FindByKisiID, so the two
            // methods take different identifiers.
            DbParameter param1 = CreateParameter(cmd, "@KISIID", SqlDbType.Int);
            param1.Value = id;
            cmd.Parameters.Add(param1);

            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Same open-reader contract as GetSinglePortalUserByKISIID, with LogID as a second Int
        /// filter.
        /// </summary>
        public DbDataReader GetLogPortal_UserByKisiIDLogIDSqlDataReader(int id, int LogID)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("GetLogPortal_UserByKISIIDLogID");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@KISIID", SqlDbType.Int);
            param1.Value = id;
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@LogID", SqlDbType.Int);
            param2.Value = LogID;
            cmd.Parameters.Add(param2);

            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void SifreDegistir(int kisiID, string oldPassword, string newPassword)
        {
        }

        /// <summary>
        /// Bu fonksiyon emaile uygun user döndürür.
        /// </summary>
        /// <param name="email">CODE_User tablosundaki userName alanındaki kayd.</param>
        /// <returns>DbDataReader</returns>
        public DbDataReader GetSingleUser(string email)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_GetSingleUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            // The email string is the lookup key. As above, the returned reader holds the
            // connection until the caller closes it.
            DbParameter param1 = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            param1.Value = email;
            cmd.Parameters.Add(param1);

            conn.Open();
            DbDataReader sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            return sdr;
        }


        /// <summary>
        /// Bu fonksiyon userID'ye uygun user döndürür.
        /// </summary>
        /// <param name="userID">Kullanıcı ID</param>
        /// <returns>DbDataReader</returns>
        public DbDataReader GetSingleUserByUserID(string userID)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_GetSingleUserByUserID");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@userID", SqlDbType.UniqueIdentifier);
            // The UserID string goes through Converter.ConvertFromString, while
            // GetMEMIlceIDByUserId and GetRolesByUserId convert a UserID with GuidIDConverter.
            param1.Value = Converter.ConvertFromString(userID);
            cmd.Parameters.Add(param1);

            conn.Open();
            DbDataReader sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            return sdr;
        }

        /// <summary>
        /// Bu fonksiyon emaile uygun role bunlarını döndürüyor.
        /// </summary>
        /// <param name="email">CODE_User tablosundaki userName alanındaki kayd.</param>
        /// <returns>DbDataReader</returns>
        public DbDataReader GetRolesByUser(string email)
        {
            // Uses the same procedure as GetRoles but hands back the open reader. The caller reads
            // RoleName itself and must close the reader to free the connection.
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_GetRolesByUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            param1.Value = email;
            cmd.Parameters.Add(param1);

            conn.Open();
            DbDataReader sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            return sdr;
        }

        /// <summary>
        /// Bu fonksiyon Usere ait bütün kayıtları siler.
        /// </summary>
        /// <param name="userId">userId</param>
        public void DeleteUser(int userId)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_DeleteUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            // UserID is an Int here, not the Guid used by Save and UpdateUser.
            DbParameter param1 = CreateParameter(cmd, "@UserID", SqlDbType.Int);
            param1.Value = userId;
            cmd.Parameters.Add(param1);

            // There is no catch, so errors reach the caller. The finally block closes the
            // connection only if it actually opened.
            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Bu procedür emaile date olan kayıdı aktif eder.
        /// </summary>
        /// <param name="email">CODE_User tablosundaki userName alanındaki kayd.</param>
        public int Onayla(string email, int kisiID)
        {

            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Onayla");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            param1.Value = email;
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@KISIID", SqlDbType.Int);
            param2.Value = kisiID;
            cmd.Parameters.Add(param2);

            // The procedure reports the activated user's ID through this output parameter,
            // readable only after execution.
            DbParameter paramOut = CreateParameter(cmd, "@UserID", SqlDbType.Int);
            paramOut.Direction = ParameterDirection.Output;
            cmd.Parameters.Add(paramOut);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            // A DBNull output means the procedure assigned no UserID, which the method reports as
            // 0. Any other value is cast to int and must therefore be an integer.
            if (paramOut.Value != DBNull.Value)
                return (int)paramOut.Value;
            else
                return 0;

        }

        public void SifreHatirlatmaSCDegistir(int kisiID, string soru, string cevap, string ip)
        {
        }

        public bool ActivateUser(string name, int id)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("ActivateUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            // The name argument is bound to @Email, and id to the Int @UserID.
            DbParameter param1 = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            param1.Value = name;
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@UserID", SqlDbType.Int, 4);
            param2.Value = id;
            cmd.Parameters.Add(param2);

            try
            {
                conn.Open();
                // Success comes from the affected-row count: any positive count gives true, while
                // 0, or the -1 ExecuteNonQuery reports when no row count is available, gives
                // false.
                if (cmd.ExecuteNonQuery() > 0)
                    return true;
                else
                    return false;
            }
            finally
            {
                // Close runs unconditionally. Closing a connection that never opened does not
                // throw, so a failed Open still surfaces its own exception.
                conn.Close();
            }
        }

        /// <summary>
        /// Bu fonksiyon kişi tablosundaki email kombinasyonu olanların şifrelerini ve email'lerini değiştirmek için kullanılır.
        /// </summary>
        /// <param name="userId">string</param>
        /// <param name="email">string</param>
        /// <param name="password">string</param>
        public void UpdateUser(string userId, string email, string password)
        {
            DbConnection conn = CreateConnection();
            DbCommand cmd = GetStoredProcCommand("Portal_UpdateUser");
            cmd.Connection = conn;
            cmd.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(cmd, "@UserID", SqlDbType.UniqueIdentifier);
            // The UserID string is converted by Converter.ConvertFromString for the
            // UniqueIdentifier parameter, matching GetSingleUserByUserID.
            param1.Value = Converter.ConvertFromString(userId);
            cmd.Parameters.Add(param1);

            DbParameter param2 = CreateParameter(cmd, "@Email", SqlDbType.NVarChar, 100);
            param2.Value = email;
            cmd.Parameters.Add(param2);

            DbParameter param3 = CreateParameter(cmd, "@Password", SqlDbType.NVarChar, 50);
            param3.Value = password;
            cmd.Parameters.Add(param3);

            try
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
            catch
            {
                // The bare throw passes the original exception on unchanged, after the finally
                // block has closed the connection.
                throw;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        public DataSet GetMEMIlceIDByUserId(string userID)
        {
            DbConnection conn = CreateConnection();
            // The connection is never opened explicitly: DbDataAdapter.Fill opens a closed
            // connection for the query and closes it again afterwards.
            DbDataAdapter da = GetDataAdapter();
            da.SelectCommand = GetStoredProcCommand("Portal_GetMEMIlceIDByUserId");
            da.SelectCommand.Connection = conn;
            da.SelectCommand.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(da.SelectCommand, "@UserID", SqlDbType.UniqueIdentifier);
            // GuidIDConverter converts the UserID string here, the same helper the Find methods
            // use for Guid values.
            param1.Value = GuidIDConverter(userID);
            da.SelectCommand.Parameters.Add(param1);

            DataSet ds = new DataSet();
            da.Fill(ds);

            return ds;
        }

        public string[] GetRolesByUserId(string userID)
        {
            DbConnection conn = CreateConnection();
            DbDataAdapter da = GetDataAdapter();
            da.SelectCommand = GetStoredProcCommand("Portal_GetRolesByUserId");
            da.SelectCommand.Connection = conn;
            da.SelectCommand.CommandType = CommandType.StoredProcedure;

            DbParameter param1 = CreateParameter(da.SelectCommand, "@UserID", SqlDbType.UniqueIdentifier);
            param1.Value = GuidIDConverter(userID);
            da.SelectCommand.Parameters.Add(param1);
            DataSet ds = new DataSet();
            da.Fill(ds);

            ArrayList alRoles = new ArrayList();

            // Roles are copied row by row from the first table. ToString turns a DBNull RoleName
            // into "", so nulls do not fail here as they do in GetRoles, and an empty table gives
            // an empty array.
            for (int index = 0; index < ds.Tables[0].Rows.Count; index++)
            {
                alRoles.Add(ds.Tables[0].Rows[index]["RoleName"].ToString());
            }

            return (string[])alRoles.ToArray(typeof(string));
        }

        public System.Data.DataRow Get_ByKurumIDUserName(String kurumID, String userName)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_GET_BY_KURUMIDUSERNAME);
            AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumID));
            // Trim removes surrounding whitespace, so "  admin " is looked up as "admin". A null
            // userName throws NullReferenceException before the query runs.
            AddInParameter(cmd, FIELD_USERNAME, DbType.String, userName.Trim());
            System.Data.DataSet ds = ExecuteDataSet(cmd);
            // First matching row, or null when the procedure returns none.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// KisiID ile userID'yi Cekiyoruz
        /// </summary>
        /// <param name="kisiID"></param>
        /// <returns></returns>
        public DbDataReader GetUserIDByKisiID(int kisiID)
        {
            DbDataReader identityReader = null;

            DbConnection conn = CreateConnection();

            DbCommand cmdToGetID = GetStoredProcCommand("getUserIDByKisiID");
            cmdToGetID.Connection = conn;

            cmdToGetID.CommandType = CommandType.StoredProcedure;

            // The parameter is built with the command's own CreateParameter and a generic
            // DbType.Int32, not with the SqlDbType-based CreateParameter helper used elsewhere.
            DbParameter parameter = cmdToGetID.CreateParameter();

            parameter.ParameterName = "@kisiID";

            parameter.DbType = DbType.Int32;

            parameter.Value = kisiID;

            cmdToGetID.Parameters.Add(parameter);

            try
            {
                conn.Open();
                // The reader is returned open. Closing it also closes the connection because of
                // CloseConnection, so the caller must close it.
                identityReader = cmdToGetID.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (DbException e)
            {
                // Only DbException is caught and thrown again; any other exception type passes
                // through on its own.
                throw e;
            }

            return identityReader;
        }

        /// <summary>
        /// Static and independent of the database: it turns a string into a hex MD5 digest.
        /// </summary>
        public static string Encrypt(string cleanString)
        {
            UnicodeEncoding UE = new UnicodeEncoding();
            // UnicodeEncoding with default settings gives UTF-16 little-endian bytes with no
            // byte-order mark, two bytes per character, so "abc" becomes 6 bytes. A digest of the
            // UTF-8 bytes of the same text differs, so only digests made the same way will match.
            // A null cleanString throws ArgumentNullException here.
            byte[] HashValue, MessageBytes = UE.GetBytes(cleanString);

            MD5 md5 = (MD5)CryptoConfig.CreateFromName("MD5");

            HashValue = md5.ComputeHash(MessageBytes);

            // The 16-byte digest becomes 16 upper-case hex pairs joined by hyphens: a 47-character
            // string of 32 hex digits and 15 hyphens.
            return BitConverter.ToString(HashValue);


        }

        //Nüfus Müdürlüğünden gelen TC Kimlik Numaralarının sorgulanmasını sağlar
        public DataSet FindByTcKimlikNo(String xmlDoc)
        {
            // The XML document is passed whole as the XMLData parameter, and the procedure's
            // matching rows come back as a DataSet.
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNO_XML);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(cmd);
        }
        /// <summary>
        /// Nüfus Müdürlüğünden gelen TC Kimlik Numaralarının sorgulanmasını sağlar
        /// </summary>
        /// <param name="xmlDoc">string</param>
        /// <param name="transaction">DbTransaction</param>
        /// <returns>DataSet</returns>
        public DataSet FindByTcKimlikNo(String xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNO_XML);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
            // Same query executed on the caller's transaction, so it runs within the caller's unit
            // of work.
            return ExecuteDataSet(cmd, transaction);
        }

        /// <summary>
        /// Sistemde olmayan Nüfus Müdürlüğünden gelen TC Kimlik Numaralarının sorgulanmasını sağlar
        /// </summary>
        /// <param name="xmlDoc">string</param>
        /// <returns>DataSet</returns>
        public DataSet FindByTcKimlikNoUnSaved(String xmlDoc)
        {
            // Mirrors FindByTcKimlikNo with the UnSaved procedure; which numbers count as not
            // saved is decided by that procedure.
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNO_UNSAVED_XML);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Sistemde Olmayan Nüfus Müdürlüğünden gelen TC Kimlik Numaralarının sorgulanmasını sağlar
        /// </summary>
        /// <param name="xmlDoc">string</param>
        /// <param name="transaction">DbTransaction</param>
        /// <returns>DataSet</returns>
        public DataSet FindByTcKimlikNoUnSaved(String xmlDoc, System.Data.Common.DbTransaction transaction)
        {
            System.Data.Common.DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNO_UNSAVED_XML);
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
            // Transaction-bound form of FindByTcKimlikNoUnSaved, sending the same single XMLData
            // parameter.
            return ExecuteDataSet(cmd, transaction);
        }


        #endregion

    }
}
