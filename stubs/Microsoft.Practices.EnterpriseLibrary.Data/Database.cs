// Working replacement of Enterprise Library's Database (the data block is served by no registry):
// only the members that the data parts call, doing the work through MySqlConnector on MariaDB.
// - Parameter names go without a leading '@' (MariaDB procedure parameters have none).
// - DbType.Guid travels as a CHAR(36) string (Guid keys are CHAR(36) in the schema).
// - Positional values (the "params object[]" overloads) are matched to the procedure's parameters
//   as declared in information_schema.PARAMETERS, read once per procedure.
// - Without a transaction each call opens and closes its own connection; with one, the command runs
//   on the transaction's connection.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public enum UpdateBehavior
    {
        Standard,
        Continue,
        Transactional
    }

    public class Database
    {
        private static readonly ConcurrentDictionary<string, KeyValuePair<string, ParameterDirection>[]> procedureParameters =
            new ConcurrentDictionary<string, KeyValuePair<string, ParameterDirection>[]>(StringComparer.OrdinalIgnoreCase);

        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public string ConnectionString { get { return connectionString; } }

        public DbProviderFactory DbProviderFactory { get { return MySqlConnectorFactory.Instance; } }

        #region Connections, commands and parameters
        public virtual DbConnection CreateConnection()
        {
            return new MySqlConnection(connectionString);
        }

        public virtual DbDataAdapter GetDataAdapter()
        {
            return new MySqlDataAdapter();
        }

        /// <summary>No instrumentation runs here, so there is no event provider.</summary>
        public virtual object GetInstrumentationEventProvider()
        {
            return null;
        }

        public virtual DbCommand GetSqlStringCommand(string query)
        {
            return new MySqlCommand(query) { CommandType = CommandType.Text };
        }

        public virtual DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            // MariaDB names are at most 64 characters: a longer name stands in db/ by its first 64.
            if (storedProcedureName.Length > 64)
                storedProcedureName = storedProcedureName.Substring(0, 64);
            return new MySqlCommand(storedProcedureName) { CommandType = CommandType.StoredProcedure };
        }

        public virtual DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            DbCommand command = GetStoredProcCommand(storedProcedureName);
            DiscoverParameters(command);
            if (command.Parameters.Count != parameterValues.Length)
                throw new InvalidOperationException("The number of parameters does not match number of values for stored procedure " + storedProcedureName + ".");
            // Values fill the discovered parameters from index 0, because no return value
            // parameter is discovered here. Enterprise Library's SqlDatabase differs:
            // SqlCommandBuilder.DeriveParameters puts @RETURN_VALUE first, and the values start at
            // index 1.
            for (int i = 0; i < parameterValues.Length; i++)
                command.Parameters[i].Value = ToDbValue(parameterValues[i]);
            return command;
        }

        public virtual DbCommand GetStoredProcCommandWithSourceColumns(string storedProcedureName, params string[] sourceColumns)
        {
            DbCommand command = GetStoredProcCommand(storedProcedureName);
            DiscoverParameters(command);
            for (int i = 0; i < sourceColumns.Length && i < command.Parameters.Count; i++)
            {
                command.Parameters[i].SourceColumn = sourceColumns[i];
                command.Parameters[i].SourceVersion = DataRowVersion.Current;
            }
            return command;
        }

        /// <summary>Adds the procedure's declared parameters (no values) to the command.</summary>
        public virtual void DiscoverParameters(DbCommand command)
        {
            KeyValuePair<string, ParameterDirection>[] declared = procedureParameters.GetOrAdd(
                connectionString + "|" + command.CommandText.Trim(), key => ReadProcedureParameters(command.CommandText.Trim()));
            foreach (KeyValuePair<string, ParameterDirection> item in declared)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = item.Key;
                parameter.Direction = item.Value;
                command.Parameters.Add(parameter);
            }
        }

        private KeyValuePair<string, ParameterDirection>[] ReadProcedureParameters(string storedProcedureName)
        {
            List<KeyValuePair<string, ParameterDirection>> result = new List<KeyValuePair<string, ParameterDirection>>();
            DbCommand command = GetSqlStringCommand(
                "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
                "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION");
            AddInParameter(command, "name", DbType.String, storedProcedureName);
            using (IDataReader reader = ExecuteReader(command))
            {
                while (reader.Read())
                {
                    string mode = reader.GetString(1);
                    result.Add(new KeyValuePair<string, ParameterDirection>(reader.GetString(0),
                        mode == "IN" ? ParameterDirection.Input : mode == "OUT" ? ParameterDirection.Output : ParameterDirection.InputOutput));
                }
            }
            return result.ToArray();
        }

        public virtual string BuildParameterName(string name)
        {
            // Enterprise Library's Database returns the name as given, and SqlDatabase prefixes
            // '@'. Here a leading '@' is stripped instead, so "@id" gives "id", and
            // GetParameterValue(command, "@id") finds a parameter added as "@id".
            return name.StartsWith("@") ? name.Substring(1) : name;
        }

        public virtual void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, bool nullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = BuildParameterName(name);
            // A Guid goes as its CHAR(36) string.
            parameter.DbType = dbType == DbType.Guid ? DbType.AnsiStringFixedLength : dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.IsNullable = nullable;
            parameter.Precision = precision;
            parameter.Scale = scale;
            parameter.SourceColumn = sourceColumn;
            parameter.SourceVersion = sourceVersion;
            parameter.Value = ToDbValue(value);
            command.Parameters.Add(parameter);
        }

        public virtual void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            AddParameter(command, name, dbType, 0, direction, false, 0, 0, sourceColumn, sourceVersion, value);
        }

        public virtual void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, String.Empty, DataRowVersion.Default, null);
        }

        public virtual void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, String.Empty, DataRowVersion.Default, value);
        }

        public virtual void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, true, 0, 0, sourceColumn, sourceVersion, null);
        }

        public virtual void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, true, 0, 0, String.Empty, DataRowVersion.Default, DBNull.Value);
        }

        public virtual object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[BuildParameterName(name)].Value;
        }

        private static object ToDbValue(object value)
        {
            return value == null ? DBNull.Value : value is Guid ? value.ToString() : value;
        }
        #endregion

        #region Running commands
        /// <summary>Runs the command on the transaction's connection, or on a connection of its own.</summary>
        private T Run<T>(DbCommand command, DbTransaction transaction, Func<DbCommand, T> work)
        {
            // A procedure parameter the code leaves out takes its default on SQL Server: NULL here.
            if (command.CommandType == CommandType.StoredProcedure)
                foreach (KeyValuePair<string, ParameterDirection> item in procedureParameters.GetOrAdd(
                    connectionString + "|" + command.CommandText.Trim(), key => ReadProcedureParameters(command.CommandText.Trim())))
                    if (item.Value == ParameterDirection.Input && !command.Parameters.Contains(item.Key))
                        AddInParameter(command, item.Key, DbType.String, null);
            if (transaction != null)
            {
                command.Connection = transaction.Connection;
                command.Transaction = transaction;
                return work(command);
            }
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return work(command);
            }
        }

        private DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
        {
            return new MySqlCommand(commandText) { CommandType = commandType };
        }

        public virtual int ExecuteNonQuery(DbCommand command)
        {
            return Run(command, null, c => c.ExecuteNonQuery());
        }

        public virtual int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            return Run(command, transaction, c => c.ExecuteNonQuery());
        }

        public virtual int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(CreateCommandByCommandType(commandType, commandText));
        }

        public virtual int ExecuteNonQuery(string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteNonQuery(GetStoredProcCommand(storedProcedureName, parameterValues));
        }

        public virtual int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return ExecuteNonQuery(CreateCommandByCommandType(commandType, commandText), transaction);
        }

        public virtual int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteNonQuery(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
        }

        public virtual object ExecuteScalar(DbCommand command)
        {
            return Run(command, null, c => c.ExecuteScalar());
        }

        public virtual object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            return Run(command, transaction, c => c.ExecuteScalar());
        }

        public virtual object ExecuteScalar(CommandType commandType, string commandText)
        {
            return ExecuteScalar(CreateCommandByCommandType(commandType, commandText));
        }

        public virtual object ExecuteScalar(string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteScalar(GetStoredProcCommand(storedProcedureName, parameterValues));
        }

        public virtual object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return ExecuteScalar(CreateCommandByCommandType(commandType, commandText), transaction);
        }

        public virtual object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteScalar(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
        }

        /// <summary>Without a transaction the reader owns its connection: closing the reader closes it.</summary>
        public virtual IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            try
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public virtual IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            return Run(command, transaction, c => c.ExecuteReader());
        }

        public virtual IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            return ExecuteReader(CreateCommandByCommandType(commandType, commandText));
        }

        public virtual IDataReader ExecuteReader(string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteReader(GetStoredProcCommand(storedProcedureName, parameterValues));
        }

        public virtual IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return ExecuteReader(CreateCommandByCommandType(commandType, commandText), transaction);
        }

        public virtual IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteReader(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
        }
        #endregion

        #region DataSets
        public virtual DataSet ExecuteDataSet(DbCommand command)
        {
            return ExecuteDataSet(command, null);
        }

        public virtual DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            DataSet dataSet = new DataSet();
            LoadDataSet(command, dataSet, new string[] { "Table" }, transaction);
            return dataSet;
        }

        public virtual DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            return ExecuteDataSet(CreateCommandByCommandType(commandType, commandText));
        }

        public virtual DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues));
        }

        public virtual DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return ExecuteDataSet(CreateCommandByCommandType(commandType, commandText), transaction);
        }

        public virtual DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params object[] parameterValues)
        {
            return ExecuteDataSet(GetStoredProcCommand(storedProcedureName, parameterValues), transaction);
        }

        /// <summary>The command's result sets fill the named tables in order ("Table", "Table1", ... mapped).</summary>
        public virtual void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames, DbTransaction transaction)
        {
            Run(command, transaction, c =>
            {
                using (DbDataAdapter adapter = GetDataAdapter())
                {
                    adapter.SelectCommand = c;
                    // An empty tableNames array adds no mapping, so the rows land in a table named
                    // "Table". Enterprise Library's LoadDataSet throws on an empty array or an
                    // empty name.
                    for (int i = 0; i < tableNames.Length; i++)
                        adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                    return adapter.Fill(dataSet);
                }
            });
        }

        public virtual void LoadDataSet(DbCommand command, DataSet dataSet, string tableName)
        {
            LoadDataSet(command, dataSet, new string[] { tableName }, null);
        }

        public virtual void LoadDataSet(DbCommand command, DataSet dataSet, string[] tableNames)
        {
            LoadDataSet(command, dataSet, tableNames, null);
        }

        public virtual void LoadDataSet(DbCommand command, DataSet dataSet, string tableName, DbTransaction transaction)
        {
            LoadDataSet(command, dataSet, new string[] { tableName }, transaction);
        }

        public virtual void LoadDataSet(CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            LoadDataSet(CreateCommandByCommandType(commandType, commandText), dataSet, tableNames, null);
        }

        public virtual void LoadDataSet(string storedProcedureName, DataSet dataSet, string[] tableNames, params object[] parameterValues)
        {
            LoadDataSet(GetStoredProcCommand(storedProcedureName, parameterValues), dataSet, tableNames, null);
        }

        public virtual void LoadDataSet(DbTransaction transaction, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames)
        {
            LoadDataSet(CreateCommandByCommandType(commandType, commandText), dataSet, tableNames, transaction);
        }

        public virtual void LoadDataSet(DbTransaction transaction, string storedProcedureName, DataSet dataSet, string[] tableNames, params object[] parameterValues)
        {
            LoadDataSet(GetStoredProcCommand(storedProcedureName, parameterValues), dataSet, tableNames, transaction);
        }

        public virtual int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction)
        {
            return UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, transaction, false);
        }

        /// <summary>Standard stops at the first failed row, Continue goes on past failed rows,
        /// Transactional writes all rows or none.</summary>
        public virtual int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, UpdateBehavior updateBehavior)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                // Enterprise Library begins a transaction only for Transactional, but here every
                // behavior runs in one. For Standard and Continue it is committed even after a
                // failure, so the rows written before the failure stay, just as they would without
                // a transaction.
                DbTransaction transaction = connection.BeginTransaction();
                try
                {
                    int rows = UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, transaction, updateBehavior == UpdateBehavior.Continue);
                    transaction.Commit();
                    return rows;
                }
                catch
                {
                    // Only Transactional undoes the rows written before the failure.
                    if (updateBehavior == UpdateBehavior.Transactional) transaction.Rollback(); else transaction.Commit();
                    throw;
                }
            }
        }

        private int UpdateDataSet(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, DbTransaction transaction, bool continueOnError)
        {
            foreach (DbCommand command in new DbCommand[] { insertCommand, updateCommand, deleteCommand })
            {
                if (command == null) continue;
                command.Connection = transaction.Connection;
                command.Transaction = transaction;
            }
            using (DbDataAdapter adapter = GetDataAdapter())
            {
                adapter.InsertCommand = insertCommand;
                adapter.UpdateCommand = updateCommand;
                adapter.DeleteCommand = deleteCommand;
                adapter.ContinueUpdateOnError = continueOnError;
                return adapter.Update(dataSet.Tables[tableName]);
            }
        }
        #endregion
    }
}
