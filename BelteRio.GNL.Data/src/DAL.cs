/*
 * Gives data classes one entry point to a database built from the application's default Enterprise
 * Library configuration. Nearly every member is a protected virtual pass-through to that Database,
 * so subclasses can override single calls. On top of that it tracks lifetimes in two ways.
 * Connections and readers handed out during a web request are stored in HttpContext.Items and
 * disposed by CloseRequestConnections when the request ends. Connections behind transactions from
 * GetTransaction sit in a static list and are closed by a later GetTransaction call once their
 * transaction has finished. The DbCommand overloads of ExecuteDataSet and ExecuteReader also lift
 * the command time limit.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Web;


namespace BelteRio.GNL.Data
{
    [Serializable]
    public class DAL
    {
        /// <summary>
        /// Built once per instance and used by every forwarding member, so the configured default
        /// database decides the provider, the connection string and the parameter naming.
        /// </summary>
        private Database _DALDatabase;

        public Database DALDatabase { get { return this._DALDatabase; } }
        public DAL()
        {
            // With no name given, CreateDatabase resolves the default database from configuration,
            // so creating a DAL requires that configuration to be present.
            _DALDatabase = DatabaseFactory.CreateDatabase();            

        }

        /// <summary>
        /// Returns a boxed Guid or null and never throws: null, empty and unparsable text such as
        /// "abc" all give null. The object return type lets the result go straight into a parameter
        /// value.
        /// </summary>
        public object GuidIDConverter(string guid)
        {
            if (guid == null || guid == string.Empty)
                return null;

            try
            {
                return (Guid)new GuidConverter().ConvertFromString(guid);
            }
            catch
            {
                return null;
            }
            
        }

        /// <summary>
        /// Works on the value's ToString, so a Guid round-trips and DBNull.Value, whose ToString is
        /// an empty string, gives null just like null does.
        /// </summary>
        public object GuidIDConverter(object guid)
        {
            if (guid == null || guid.ToString() == string.Empty)
                return null;

            try
            {
                return (Guid)new GuidConverter().ConvertFromString(guid.ToString());
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Turns both DBNull.Value and null into null and passes every other value through
        /// unchanged, so callers can test column values with a plain null check.
        /// </summary>
        public object DbNulltoNull(object data)
        {
            try
            {
                if (data == DBNull.Value || data == null)
                    return null;
                else
                    return data;
            }
            catch { return null; }
            
        }

        /// <summary>
        /// The transactions handed out, with their connections: the next call closes (gives back to the
        /// pool) the connection of each that has been committed or rolled back, as it names none then.
        /// </summary>
        private static readonly List<KeyValuePair<DbTransaction, DbConnection>> transactions = new List<KeyValuePair<DbTransaction, DbConnection>>();

        /// <summary>
        /// The readers and connections handed out to a web request, which many callers never close:
        /// the request's end (Global.asax) closes them by <see cref="CloseRequestConnections"/>, giving
        /// their connections back to the pool. Outside a request nothing is kept.
        /// </summary>
        private static T KeepForRequest<T>(T item) where T : IDisposable
        {
            HttpContext context = HttpContext.Current;
            if (context != null)
            {
                // The key typeof(DAL) is shared by every DAL instance and subclass, so each
                // request gets one list that gathers all their connections and readers; the list
                // is created on first use.
                List<IDisposable> items = context.Items[typeof(DAL)] as List<IDisposable>;
                if (items == null)
                    context.Items[typeof(DAL)] = items = new List<IDisposable>();
                items.Add(item);
            }
            return item;
        }

        /// <summary>
        /// The context must not be null. Items are disposed in the order they were kept. This
        /// includes items the caller already disposed, so it relies on a repeated Dispose doing no
        /// harm.
        /// </summary>
        public static void CloseRequestConnections(HttpContext context)
        {
            List<IDisposable> items = context.Items[typeof(DAL)] as List<IDisposable>;
            if (items != null)
                items.ForEach(item => item.Dispose());
        }

        /// <summary>
        /// Opens a connection and leaves it open for the returned transaction. The caller owns the
        /// transaction and must commit or roll back; a later call closes its connection.
        /// </summary>
        public DbTransaction GetTransaction()
        {
            // The list is static and shared by all instances and request threads, hence the lock.
            // An entry whose transaction no longer reports a connection has ended, so its
            // connection is disposed and the entry is dropped; entries still in progress stay.
            lock (transactions)
                transactions.RemoveAll(item => { if (item.Key.Connection != null) return false; item.Value.Dispose(); return true; });
            // CreateConnection also keeps the connection for the request, so inside a web request
            // it is closed at the request's end even if the transaction is never finished.
            DbConnection con = this.CreateConnection();
            con.Open();
            DbTransaction transaction = con.BeginTransaction();
            // The lock is taken again rather than held across Open and BeginTransaction, so other
            // threads are not blocked during the round trip to the server.
            lock (transactions)
                transactions.Add(new KeyValuePair<DbTransaction, DbConnection>(transaction, con));
            return transaction;
        }

        /// <summary>
        /// The ExecuteNonQuery overloads forward unchanged and return the affected row count. The
        /// overloads without a transaction let the Database open and close a connection for that
        /// call; those with one run on the transaction's connection.
        /// </summary>
        protected virtual int ExecuteNonQuery(DbCommand command)
        {
            return _DALDatabase.ExecuteNonQuery(command);
        }
        protected virtual int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteNonQuery(commandType, commandText);
        }
        protected virtual int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            return _DALDatabase.ExecuteNonQuery(command, transaction);
        }
        protected virtual int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteNonQuery(storedProcedureName, parameterValues);
        }
        protected virtual int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteNonQuery(transaction, commandType, commandText);
        }
        protected virtual int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteNonQuery(transaction, storedProcedureName, parameterValues);
        }
        /// <summary>
        /// The connection is returned unopened and already kept for the request. GetTransaction,
        /// OpenConnection and the subclass's own transactions all obtain connections through here.
        /// </summary>
        protected virtual DbConnection CreateConnection()
        {
            return KeepForRequest(_DALDatabase.CreateConnection());
        }
        protected virtual DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return _DALDatabase.GetStoredProcCommand(storedProcedureName);
        }        
        /// <summary>
        /// Given values, the Database discovers the procedure's parameters and assigns the values
        /// by position, so their order must match the procedure's parameter list.
        /// </summary>
        protected virtual DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.GetStoredProcCommand(storedProcedureName, parameterValues);
        }
        protected virtual void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            _DALDatabase.AddParameter(command, name, dbType, direction, sourceColumn, sourceVersion, value);
        }
        protected virtual void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            _DALDatabase.AddParameter(command, name, dbType, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);
        }
        protected virtual void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            _DALDatabase.AddInParameter(command, name, dbType);
        }
        protected virtual void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            _DALDatabase.AddInParameter(command, name, dbType, value);
        }
        protected virtual void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            _DALDatabase.AddInParameter(command, name, dbType, sourceColumn, sourceVersion);
        }
        /// <summary>
        /// The SqlParameter only maps the SqlDbType to its DbType; the parameter itself is added
        /// through the database like the DbType overloads.
        /// </summary>
        protected virtual void AddInParameter(DbCommand command, string name, SqlDbType dbType, object value)
        {
            // SqlParameter is used only as a table to turn the SqlDbType into a DbType, for
            // example SqlDbType.NVarChar into DbType.String and SqlDbType.UniqueIdentifier into
            // DbType.Guid.
            System.Data.SqlClient.SqlParameter p = new System.Data.SqlClient.SqlParameter(name, dbType);
            p.Value = value;
            _DALDatabase.AddInParameter(command, name, p.DbType, value);

        }
        protected virtual void AddInParameter(DbCommand command, string name, SqlDbType dbType, bool isNullable, object value)
        {
            System.Data.SqlClient.SqlParameter p = new System.Data.SqlClient.SqlParameter(name, dbType);
            p.Value = value;
            p.IsNullable = isNullable;
            // Adds an input parameter with size, precision and scale 0 and no source column; only
            // the name, mapped DbType, nullability and value carry meaning.
            _DALDatabase.AddParameter(command, name, p.DbType, 0, ParameterDirection.Input, isNullable, 0, 0, String.Empty, DataRowVersion.Default, value);
        }
        /// <summary>
        /// For the classes written against SqlClient: a parameter of the command's own provider,
        /// typed from a SqlDbType (mapped to its DbType by SqlParameter), not yet added.
        /// </summary>
        protected virtual DbParameter CreateParameter(DbCommand command, string name, SqlDbType dbType, int size = 0)
        {
            DbParameter p = command.CreateParameter();
            // The name is run through the provider's naming rule so callers can pass a bare name
            // such as "ID".
            p.ParameterName = BuildParameterName(name);
            // The same SqlDbType-to-DbType mapping as in AddInParameter, for example SqlDbType.Int
            // becomes DbType.Int32.
            p.DbType = new System.Data.SqlClient.SqlParameter(name, dbType).DbType;
            p.Size = size;
            return p;
        }
        /// <summary>
        /// For variable-length types the size bounds what the output parameter can return, so a
        /// string output needs a size at least as long as the longest value expected.
        /// </summary>
        protected virtual void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            _DALDatabase.AddOutParameter(command, name, dbType, size);
        }
        /// <summary>
        /// The provider's rule for parameter names; for SQL Server this puts the "@" prefix on a
        /// bare name.
        /// </summary>
        protected virtual string BuildParameterName(string name)
        {
            return _DALDatabase.BuildParameterName(name);
        }
        /// <summary>
        /// Sets the name exactly as passed, so callers hand in a name that has already been built.
        /// A null value becomes DBNull.Value so that the provider sends SQL NULL.
        /// </summary>
        protected virtual void ConfigureParameter(DbParameter param, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            param.ParameterName = name;
            param.DbType = dbType;
            param.Size = size;
            param.Value = value ?? DBNull.Value;
            param.Direction = direction;
            param.IsNullable = nullable;
            param.Precision = precision;
            param.Scale = scale;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
        }
        /// <summary>
        /// The parameter comes from the configured provider's factory, so its type matches the
        /// commands this Database creates. It is not attached to any command.
        /// </summary>
        protected virtual DbParameter CreateParameter(string name)
        {
            DbParameter param = _DALDatabase.DbProviderFactory.CreateParameter();
            param.ParameterName = this.BuildParameterName(name);
            return param;
        }
        protected virtual DbParameter CreateParameter(string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter param = this.CreateParameter(name);
            // param.ParameterName is passed back in so the built, prefixed name survives
            // ConfigureParameter overwriting the name.
            this.ConfigureParameter(param, param.ParameterName, dbType, size, direction, nullable, precision, scale, sourceColumn, sourceVersion, value);
            return param;
        }
        /// <summary>
        /// Asks the server for the procedure's parameters and fills the command with them, which
        /// costs a round trip.
        /// </summary>
        protected virtual void DiscoverParameters(DbCommand command)
        {
            _DALDatabase.DiscoverParameters(command);
        }
        protected virtual DataSet ExecuteDataSet(DbCommand command)
        {
            // A CommandTimeout of 0 means wait without limit. Only the overloads that take a
            // DbCommand set it; the text and procedure-name overloads keep the provider's default.
            command.CommandTimeout = 0;
            return _DALDatabase.ExecuteDataSet(command);
        }
        protected virtual DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteDataSet(commandType, commandText);
        }
        protected virtual DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            command.CommandTimeout = 0;
            return _DALDatabase.ExecuteDataSet(command, transaction);
        }
        protected virtual DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteDataSet(storedProcedureName, parameterValues);
        }
        protected virtual DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteDataSet(transaction, commandType, commandText);
        }
        protected virtual DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteDataSet(transaction, storedProcedureName, parameterValues);
        }
        /// <summary>
        /// Each ExecuteReader overload without a transaction keeps its reader until the request
        /// ends, because the reader holds its connection open until it is closed.
        /// </summary>
        protected virtual IDataReader ExecuteReader(DbCommand command)
        {
            // No time limit. The caller disposes the returned reader to release the connection;
            // else the request's end does.
            command.CommandTimeout = 0;
            return KeepForRequest(_DALDatabase.ExecuteReader(command));
        }
        protected virtual IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            return KeepForRequest(_DALDatabase.ExecuteReader(commandType, commandText));
        }
        /// <summary>
        /// Readers on a transaction are not kept for the request, because their connection belongs
        /// to the transaction and GetTransaction's bookkeeping closes it.
        /// </summary>
        protected virtual IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            command.CommandTimeout = 0;
            return _DALDatabase.ExecuteReader(command, transaction);
        }
        protected virtual IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
        {
            return KeepForRequest(_DALDatabase.ExecuteReader(storedProcedureName, parameterValues));
        }
        protected virtual IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteReader(transaction, commandType, commandText);
        }
        protected virtual IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteReader(transaction, storedProcedureName, parameterValues);
        }
        /// <summary>
        /// Returns the first column of the first row, or null when the result has no rows.
        /// </summary>
        protected virtual object ExecuteScalar(DbCommand command)
        {
            return _DALDatabase.ExecuteScalar(command);
        }
        protected virtual object ExecuteScalar(CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteScalar(commandType, commandText);
        }
        protected virtual object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            return _DALDatabase.ExecuteScalar(command, transaction);
        }
        protected virtual object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteScalar(storedProcedureName, parameterValues);
        }
        protected virtual object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return _DALDatabase.ExecuteScalar(transaction, commandType, commandText);
        }
        protected virtual object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return _DALDatabase.ExecuteScalar(transaction, storedProcedureName, parameterValues);
        }
        protected virtual DbDataAdapter GetDataAdapter()
        {
            return _DALDatabase.GetDataAdapter();
        }
        protected virtual object GetInstrumentationEventProvider()
        {
            return _DALDatabase.GetInstrumentationEventProvider();
        }
        /// <summary>
        /// Reads a parameter's value after execution, which is how output and return parameters are
        /// collected.
        /// </summary>
        protected virtual object GetParameterValue(DbCommand command, string name)
        {
            return _DALDatabase.GetParameterValue(command, name);
        }
        protected virtual DbCommand GetSqlStringCommand(string query)
        {
            return _DALDatabase.GetSqlStringCommand(query);
        }
        /// <summary>
        /// Binds each parameter to the given source column, for use as an insert, update or delete
        /// command in UpdateDataSet.
        /// </summary>
        protected virtual DbCommand GetStoredProcCommandWithSourceColumns(string storedProcedureName, params string[] sourceColumns)
        {
            return _DALDatabase.GetStoredProcCommandWithSourceColumns(storedProcedureName, sourceColumns);
        }
        /// <summary>
        /// Fills an existing DataSet; with several table names, the result sets are mapped to those
        /// names in order.
        /// </summary>
        protected virtual void LoadDataSet(DbCommand command, DataSet dataSet, string tableName)
        {
            _DALDatabase.LoadDataSet(command, dataSet, tableName);
        }
        protected virtual void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames)
        {
            _DALDatabase.LoadDataSet(command, dataSet, tableNames);
        }
        protected virtual void LoadDataSet(CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            _DALDatabase.LoadDataSet(commandType, commandText, dataSet, tableNames);
        }
        protected virtual void LoadDataSet(DbCommand command, DataSet dataSet, string tableName, DbTransaction transaction)
        {
            _DALDatabase.LoadDataSet(command, dataSet, tableName, transaction);
        }
        protected virtual void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames, DbTransaction transaction)
        {
            _DALDatabase.LoadDataSet(command, dataSet, tableNames, transaction);
        }
        protected virtual void LoadDataSet(string storedProcedureName, DataSet dataSet, string[] tableNames, params object[] parameterValues)
        {
            _DALDatabase.LoadDataSet(storedProcedureName, dataSet, tableNames, parameterValues);
        }
        protected virtual void LoadDataSet(DbTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            _DALDatabase.LoadDataSet(transaction, commandType, commandText, dataSet, tableNames);
        }
        protected virtual void LoadDataSet(DbTransaction transaction, string storedProcedureName, DataSet dataSet, string[] tableNames, params object[] parameterValues)
        {
            _DALDatabase.LoadDataSet(transaction, storedProcedureName, dataSet, tableNames, parameterValues);
        }
        /// <summary>
        /// Returns an open connection. Inside a request it is closed at the request's end; outside
        /// one, the caller must dispose it.
        /// </summary>
        protected virtual DbConnection OpenConnection()
        {
            DbConnection con = this.CreateConnection();
            con.Open();
            return con;
        }
        /// <summary>
        /// Compares counts only, so 3 parameters against 2 values gives false no matter what the
        /// values are.
        /// </summary>
        protected virtual bool SameNumberOfParametersAndValues(DbCommand command, object[] values)
        {
            return command.Parameters.Count == values.Length;

        }
        protected virtual void SetUpRowUpdatedEvent(DbDataAdapter adapter)
        {
        }
        /// <summary>
        /// Runs the insert, update and delete commands for the table's changed rows inside the
        /// caller's transaction and returns the number of rows affected.
        /// </summary>
        protected virtual int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction)
        {
            return _DALDatabase.UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, transaction);
        }
        /// <summary>
        /// The UpdateBehavior decides whether the update stops at the first failing row, continues
        /// past it, or wraps every row in one transaction.
        /// </summary>
        protected virtual int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior)
        {
            return _DALDatabase.UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, updateBehavior);
        }
        /// <summary>
        /// A start index of 0 means positional values are matched to a command's parameters from
        /// the very first parameter on.
        /// </summary>
        protected virtual int UserParametersStartIndex()
        {
            return 0;
        }
    }
}
