/*
 * Base class for per-entity data classes. Subclasses supply the table name, ID field name, get and
 * delete procedure names, and a Save that works inside a given transaction. Every ExecuteNonQuery
 * path ends in an overload that takes a transaction: it runs the statement, writes an XML record
 * of the statement, and passes that record to insertIntoLOG. The overloads without a transaction
 * open a connection and transaction, route through those overloads, and commit only when all steps
 * succeed. GetByID, Delete and the GetData helpers build commands from the subclass's names and
 * return the first table or row, or null when nothing is found.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Collections;
using System.Xml;

namespace BelteRio.GNL.Data

{
    public abstract class MaintainableDAL : DAL
    {
        /// <summary>
        /// Measured in seconds, so 500 is 8 minutes 20 seconds. It applies only to commands run
        /// through the ExecuteNonQuery overloads that take a DbCommand.
        /// </summary>
        private const int SQL_TIME_OUT = 500;

        public string Save(System.Collections.IDictionary parameterArray)
        {
            string result = string.Empty;
            // CreateConnection also keeps the connection for the web request, so the request's end
            // disposes it a second time after this using block has closed it.
            using (DbConnection cn = this.CreateConnection())
            {
                cn.Open();
                DbTransaction transaction = cn.BeginTransaction();
                try
                {
                    // All of the subclass's work runs on this one transaction. Any exception rolls
                    // everything back, and throw; rethrows it with its original stack trace.
                    result = Save(parameterArray, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
                cn.Close();
            }
            return result;
        }
        /// <summary>
        /// Implementations must run every command on the given transaction so that the
        /// parameterless Save can commit or roll back all of them together.
        /// </summary>
        public abstract string Save(IDictionary parameterArray, DbTransaction transaction);

        /// <summary>
        /// Calls the subclass's get procedure with the ID as an Int32 parameter and returns the
        /// first row, or null when there is none. The procedure must return at least one result
        /// set, otherwise Tables[0] throws.
        /// </summary>
        public virtual DataRow GetByID(Int32 ID)
        {
            DbCommand cmd = GetStoredProcCommand(GetGetProcedureName);
            AddInParameter(cmd, GetIDFieldName, DbType.Int32, ID);

            DataSet d = ExecuteDataSet(cmd);

            if (d.Tables[0].Rows.Count > 0)
                return d.Tables[0].Rows[0];
            else
                return null;
        }
        /// <summary>
        /// Text that is not a GUID, such as "abc", returns null without touching the database;
        /// otherwise the parsed Guid is passed as the ID parameter.
        /// </summary>
        public virtual DataRow GetByID(String ID)
        {
            if (GuidIDConverter(ID) == null)
                return null;

            DbCommand cmd = GetStoredProcCommand(GetGetProcedureName);
            AddInParameter(cmd, GetIDFieldName, DbType.Guid, GuidIDConverter(ID));

            DataSet d = ExecuteDataSet(cmd);

            if (d.Tables[0].Rows.Count > 0)
                return d.Tables[0].Rows[0];
            else
                return null;
        }
        public virtual DataRow GetByID(String ID, DbTransaction dbtransaction)
        {
            if (GuidIDConverter(ID) == null)
                return null;

            DbCommand cmd = GetStoredProcCommand(GetGetProcedureName);
            AddInParameter(cmd, GetIDFieldName, DbType.Guid, GuidIDConverter(ID));

            // Runs inside the caller's transaction, and that ExecuteDataSet overload also lifts
            // the command time limit.
            DataSet d = ExecuteDataSet(cmd,dbtransaction);

            if (d.Tables[0].Rows.Count > 0)
                return d.Tables[0].Rows[0];
            else
                return null;
        }

        public virtual void Delete(String ID, DbTransaction transaction)
        {
            try
            {
                // An ID that is not a GUID returns quietly: nothing is deleted and no error is
                // raised.
                if (GuidIDConverter(ID) == null)
                    return;

                // An empty delete procedure name selects PRC_Genel_Delete, which receives the
                // table and ID field names. Only "" counts as empty here, so a null name takes the
                // other branch.
                DbCommand cmd =
                    GetDeleteProcedureName == "" ?
                    prepareDeleteCommand(GetTableName, GetIDFieldName, ID) : prepareDeleteCommand(ID);

                // Goes through the logging override: the command text "PRC_Genel_Delete" ends in
                // "lete", so the record gets the code "D", and the first parameter, the ID,
                // becomes the logged ID.
                ExecuteNonQuery(cmd, transaction);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public virtual void Delete(String ID)
        {
            // The transaction comes from DAL.GetTransaction, so its connection is closed by a
            // later GetTransaction call or at the request's end, not by this method.
            DbTransaction transaction = GetTransaction();
            try
            {
                Delete(ID, transaction);
                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                throw e;
            }
        }

        public abstract string GetDeleteProcedureName { get; }

        public abstract string GetGetProcedureName { get; }

        public abstract string GetIDFieldName { get; }

        /// <summary>
        /// The subclass's delete procedure takes a single Guid parameter named by GetIDFieldName.
        /// </summary>
        private DbCommand prepareDeleteCommand(String ID)
        {
            DbCommand result = GetStoredProcCommand(GetDeleteProcedureName);

            AddInParameter(result, GetIDFieldName, DbType.Guid, GuidIDConverter(ID));

            return result;
        }

        /// <summary>
        /// The parameter names ID, Tablo and Saha are fixed by PRC_Genel_Delete; ID is added first,
        /// so it is the value insertIntoLOG logs.
        /// </summary>
        private DbCommand prepareDeleteCommand(string TabloAdi, string SahaAdi, string ID)
        {
            DbCommand result = GetStoredProcCommand("PRC_Genel_Delete");

            AddInParameter(result, "ID", DbType.Guid, GuidIDConverter(ID));
            AddInParameter(result, "Tablo", DbType.String, TabloAdi);
            AddInParameter(result, "Saha", DbType.String, SahaAdi);

            return result;
        }

        public abstract string GetTableName { get; }

        protected override int ExecuteNonQuery(DbCommand cmd, DbTransaction transaction)
        {

            int ExecQuery = -1;
            try
            {
                // Replaces any time limit set earlier on the command, including the unlimited 0
                // set by ExecuteDataSet.
                cmd.CommandTimeout = SQL_TIME_OUT;

                ExecQuery = base.ExecuteNonQuery(cmd, transaction);

                // The parameters are read after execution, so output parameters appear with the
                // values the server returned.
                string xmlData = prepareXMLData(cmd.Parameters);

                // This runs inside the same transaction, so a failure here still reaches the
                // caller, whose rollback undoes the statement above.
                insertIntoLOG(xmlData, cmd, transaction);
            }
            catch (Exception ex) { throw ex; }
            return ExecQuery;
        }

        /// <summary>
        /// Commands given as plain text keep the provider's default time limit; the whole command
        /// text is logged with the code "C".
        /// </summary>
        protected override int ExecuteNonQuery(DbTransaction transaction, CommandType cType, string cText)
        {
            int ExecQuery = -1;
            try
            {
                ExecQuery = base.ExecuteNonQuery(transaction, cType, cText);

                string xmlData = prepareXMLData(cText);

                insertIntoLOG(xmlData, transaction);
            }
            catch (Exception ex) { throw ex; }
            return ExecQuery;
        }

        /// <summary>
        /// Values given by position are logged as Param_0, Param_1 and so on, under the code "N".
        /// </summary>
        protected override int ExecuteNonQuery(DbTransaction transaction, String storedProcName, params object[] prm)
        {
            int ExecQuery = -1;
            try
            {
                ExecQuery = base.ExecuteNonQuery(transaction, storedProcName, prm);

                String xmlData = prepareXMLData(storedProcName, prm);
                insertIntoLOG(xmlData, storedProcName, transaction);
            }
            catch (Exception ex) { throw ex; }
            return ExecQuery;
        }

        protected override int ExecuteNonQuery(DbCommand cmd)
        {
            using (DbConnection dbconn = CreateConnection())
            {
                int ExecQuery = -1;
                dbconn.Open();
                // Each call gets its own connection and transaction; Commit is reached only after
                // both the statement and its log step have succeeded.
                DbTransaction transaction = dbconn.BeginTransaction();
                try
                {
                    cmd.CommandTimeout = SQL_TIME_OUT;

                    // This dispatches to the transaction overload above, which does the execution
                    // and logging; this method only owns the transaction.
                    ExecQuery = ExecuteNonQuery(cmd, transaction);
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
                return ExecQuery;
            }

        }

        protected override int ExecuteNonQuery(CommandType cType, string cText)
        {
            using (DbConnection dbconn = CreateConnection())
            {
                int ExecQuery = -1;
                dbconn.Open();
                DbTransaction transaction = dbconn.BeginTransaction();
                try
                {
                    ExecQuery = ExecuteNonQuery(transaction, cType, cText);
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
                return ExecQuery;
            }

        }

        protected override int ExecuteNonQuery(string storedProcName, params object[] prm)
        {
            using (DbConnection dbconn = CreateConnection())
            {
                int ExecQuery = -1;
                dbconn.Open();
                DbTransaction transaction = dbconn.BeginTransaction();
                try
                {
                    ExecQuery = ExecuteNonQuery(transaction, storedProcName, prm);
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
                return ExecQuery;
            }
        }

        private int insertIntoLOG(string xmlData, DbCommand cmd, DbTransaction transaction)
        {
            string islem;
            // Picks the log code from the last four characters of the command text: "PRC_X_Save"
            // gives "S", "PRC_X_Delete" gives "D", anything else gives "U". A command text shorter
            // than four characters makes Substring throw.
            switch (cmd.CommandText.Substring(cmd.CommandText.Length - 4, 4))
            {
                case "Save":
                    islem = "S";
                    break;
                case "lete":
                    islem = "D";
                    break;
                default:
                    islem = "U";
                    break;
            }
            // The first parameter's value is logged as the record's ID, so the command needs at
            // least one parameter with a non-null value. An empty table name is logged as
            // "Bilinmiyor".
            return insertIntoLOG(
                this.GetTableName == "" ? "Bilinmiyor" : this.GetTableName,
                cmd.Parameters[0].Value.ToString(),
                islem,
                xmlData,
                transaction);
        }

        /// <summary>
        /// For plain text commands the table slot holds the literal "CommandText" and the ID is
        /// left empty.
        /// </summary>
        private int insertIntoLOG(string xmlData, DbTransaction transaction) { return insertIntoLOG("CommandText", "", "C", xmlData, transaction); }

        /// <summary>
        /// For commands called by procedure name, the procedure name takes the table slot and the
        /// ID is left empty.
        /// </summary>
        private int insertIntoLOG(string xmlData, String storedProcName, DbTransaction transaction) { return insertIntoLOG(storedProcName, "", "N", xmlData, transaction); }


        private int insertIntoLOG(String tabloAdi, String islemID, String islem, String data, DbTransaction transaction)
        {
            try
            {
                return 0;
            }
            catch
            {
                transaction.Rollback();
                return -1;
            }
        }

        /// <summary>
        /// Builds a document of the form
        /// &lt;Table&gt;&lt;Orders&gt;&lt;ID&gt;5&lt;/ID&gt;&lt;/Orders&gt;&lt;/Table&gt;, with one
        /// child per parameter under an element named after the table. Any failure, including a
        /// table name that is not a valid XML name, returns an empty string instead of throwing.
        /// </summary>
        private string prepareXMLData(System.Data.Common.DbParameterCollection prm)
        {
            string result;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement parentElement = doc.CreateElement("", "Table", "");
                doc.AppendChild(parentElement);
                XmlElement element = doc.CreateElement("", GetTableName == "" ? "Bilinmiyor" : GetTableName, "");
                parentElement.AppendChild(element);

                for (int i = 0; i < prm.Count; i++)
                {

                    // Remove(0, 1) drops the first character, so "@ID" becomes "ID"; a name
                    // without a prefix loses a real letter, so "ID" becomes "D".
                    XmlElement item = doc.CreateElement("", prm[i].ParameterName.ToString().Remove(0, 1), "");

                    XmlText textValue;
                    // Enum values are stored as their number instead of their member name. The
                    // (int) unboxing only works for enums backed by int; any other backing type
                    // throws, and the catch returns an empty string.
                    if (prm[i].Value != null && prm[i].Value.GetType().IsEnum)
                    {
                        int enmVal = (int)Enum.Parse(prm[i].Value.GetType(), prm[i].Value.ToString());
                        textValue = doc.CreateTextNode(enmVal.ToString());
                    }
                    else
                        textValue = doc.CreateTextNode(prm[i].Value.ToString());
                    
                    item.AppendChild(textValue);
                    element.AppendChild(item);

                }
                result = doc.InnerXml;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// The values carry no names, so they are numbered by position under an element named after
        /// the procedure, for example
        /// &lt;StoredProcByName&gt;&lt;P&gt;&lt;Param_0&gt;5&lt;/Param_0&gt;&lt;/P&gt;&lt;/StoredProcByName&gt;.
        /// A null value empties the whole result.
        /// </summary>
        private string prepareXMLData(string storedProcName, params Object[] prm)
        {
            string result;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement parentElement = doc.CreateElement("", "StoredProcByName", "");
                doc.AppendChild(parentElement);
                XmlElement element = doc.CreateElement("", storedProcName, "");
                parentElement.AppendChild(element);

                for (int i = 0; i < prm.Length; i++)
                {

                    XmlElement item = doc.CreateElement("", "Param_" + i.ToString(), "");

                    XmlText textValue;
                    textValue = doc.CreateTextNode(prm[i].ToString());

                    item.AppendChild(textValue);
                    element.AppendChild(item);

                }
                result = doc.InnerXml;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Same layout as the table version, but with fixed ExternalProc and External element names
        /// and no enum handling.
        /// </summary>
        private string prepareXMLData(DbParameterCollection prm, bool externalStoredProc)
        {
            string result;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement parentElement = doc.CreateElement("", "ExternalProc", "");
                doc.AppendChild(parentElement);
                XmlElement element = doc.CreateElement("", "External", "");
                parentElement.AppendChild(element);

                for (int i = 0; i < prm.Count; i++)
                {
                    XmlElement item = doc.CreateElement("", prm[i].ParameterName.ToString().Remove(0, 1), "");

                    XmlText textValue = doc.CreateTextNode(prm[i].Value.ToString());

                    item.AppendChild(textValue);
                    element.AppendChild(item);
                }
                result = doc.InnerXml;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Wraps the command text as
        /// &lt;CommandText&gt;&lt;Command&gt;&lt;Query&gt;text&lt;/Query&gt;&lt;/Command&gt;&lt;/CommandText&gt;.
        /// The text node escapes characters such as &lt; and &amp;, so any SQL text fits.
        /// </summary>
        private string prepareXMLData(String cText)
        {
            string result;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement parentElement = doc.CreateElement("", "CommandText", "");
                doc.AppendChild(parentElement);

                XmlElement queryElement = doc.CreateElement("", "Command", "");

                XmlElement item = doc.CreateElement("", "Query", "");
                XmlText textValue = doc.CreateTextNode(cText);

                item.AppendChild(textValue);

                queryElement.AppendChild(item);

                parentElement.AppendChild(queryElement);

                result = doc.InnerXml;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Runs on the caller's transaction and returns KisiID from the first row of
        /// GNL_Kullanicilar as a string, or an empty string when the table has no rows. The query
        /// has no ORDER BY, so the order of rows is up to the server.
        /// </summary>
        public virtual string KullaniciAdiGetir(DbTransaction transaction)
        {
            DataSet ds = base.ExecuteDataSet(transaction, CommandType.Text, "Select * From GNL_Kullanicilar");

            if (ds.Tables[0].Rows.Count == 0)
                return "";
            
            return ds.Tables[0].Rows[0]["KisiID"].ToString();
        }

        /// <summary>
        /// Returns the first table, or null both when there is no result set and when it has no
        /// rows, so callers check for null rather than Rows.Count.
        /// </summary>
        protected virtual DataTable GetDataTable(DbCommand cmd)
        {
            DataTable result = null;

            try
            {
                DataSet d = this.ExecuteDataSet(cmd);

                if (d.Tables.Count != 0 && d.Tables[0].Rows.Count != 0)
                {
                    result = d.Tables[0];
                }
            }
            catch (Exception ex)
            {
                // GetCurrentMethod names the method that declares this code, so the message reads
                // "BelteRio.GNL.Data.MaintainableDAL - GetDataTable" even in subclasses. The
                // original exception is kept as the inner exception.
                string message = MethodBase.GetCurrentMethod().DeclaringType + " - " + MethodBase.GetCurrentMethod().Name;
                throw new Exception(message, ex);
            }

            return result;
        }

        protected virtual DataTable GetDataTableUseReader(DbCommand cmd)
        {
            DataTable result = null;

            try
            {
                // ExecuteReader lifts the time limit and keeps the reader for the request as well,
                // so it is disposed both here and at the request's end.
                using(IDataReader idr = this.ExecuteReader(cmd))
                {
                    // The cast requires the provider to return a DbDataReader. HasRows lets an
                    // empty result yield null instead of an empty DataTable.
                    if(((System.Data.Common.DbDataReader)(idr)).HasRows)
                    {
                        result = new DataTable();
                        // Load reads every remaining row and closes the reader when it is done.
                        result.Load(idr);                        
                    }
                    idr.Close();
                }
            }
            catch (Exception ex)
            {
                string message = MethodBase.GetCurrentMethod().DeclaringType + " - " + MethodBase.GetCurrentMethod().Name;
                throw new Exception(message,ex);
            }

            return result;
        }

        /// <summary>
        /// Like GetDataTable but returns only the first row; that row still belongs to its table,
        /// so its other rows stay reachable through row.Table.
        /// </summary>
        protected virtual DataRow GetDataRow(DbCommand cmd)
        {
            DataRow result = null;

            try
            {
                DataSet d = this.ExecuteDataSet(cmd);

                if (d.Tables.Count != 0 && d.Tables[0].Rows.Count != 0)
                {
                    result = d.Tables[0].Rows[0];
                }
            }
            catch (Exception ex)
            {
                string message = MethodBase.GetCurrentMethod().DeclaringType + " - " + MethodBase.GetCurrentMethod().Name;
                throw new Exception(message,ex);
            }

            return result;
        }
    }
}
