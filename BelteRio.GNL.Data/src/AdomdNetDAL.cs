/*
 * Runs MDX queries against Analysis Services and returns the results as a table whose columns all
 * hold strings. ActiveConnection reads the "TEYDEBASConn" connection string from configuration on
 * first use, opens it, and keeps it for later calls. Execute fills a raw table through an adapter,
 * then copies every cell as text into a new table.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.AnalysisServices.AdomdClient;
using System.Configuration;

namespace BelteRio.GNL.Data
{
    /// <summary>
    ///	ADOMDNetDAL DataAccessLayer namespace'i..
    /// </summary>	
    public class AdomdNetDAL
    {
        /// <summary>
        /// Cached open connection; stays null until the getter first opens it successfully.
        /// </summary>
        private AdomdConnection activeConnection = null;

        public AdomdConnection ActiveConnection
        {
            get
            {
                if (activeConnection == null)
                {
                    try
                    {
                        // Any failure in reading the configuration, constructing or opening is
                        // rethrown; activeConnection is reset to null so later calls try it again.
                        String connectionString = ConfigurationManager.ConnectionStrings["TEYDEBASConn"].ConnectionString;

                        activeConnection = new AdomdConnection(connectionString);
                        activeConnection.Open();
                    }
                    catch
                    {
                        activeConnection = null;
                        throw;
                    }
                }

                return activeConnection;
            }
        }

        public DataTable Execute(String mdxQuery)
        {
            DataTable _temp = new DataTable();
            DataTable _result = new DataTable();

            if (ActiveConnection == null)
                return _temp;

            try
            {
                AdomdCommand _cmd = ActiveConnection.CreateCommand();

                _cmd.CommandText = mdxQuery;

                using (AdomdDataAdapter _adp = new AdomdDataAdapter(_cmd))
                {
                    _adp.Fill(_result);

                    for (int i = 0; i < _result.Columns.Count; i++)
                    {
                        DataColumn _col = _result.Columns[i];
                        String _colName = _col.ColumnName;
                        // Every column is rebuilt as String whatever its source type, so a numeric
                        // measure like 12.5 arrives as "12.5".
                        DataColumn _dc = new DataColumn(_colName, System.Type.GetType("System.String"));

                        _temp.Columns.Add(_dc);
                    }

                    foreach (DataRow _row in _result.Rows)
                    {
                        DataRow _r = _temp.NewRow();

                        for (int i = 0; i < _result.Columns.Count; i++)
                        {
                            // Copies by position, which relies on _temp's columns having been
                            // added in the same order as _result's; a DBNull cell becomes an empty
                            // string.
                            _r[i] = _row[i].ToString();
                        }

                        _temp.Rows.Add(_r);
                    }

                    // Only the converted copy is returned, so the raw filled table is released
                    // here.
                    _result.Dispose();
                }
            }
            catch
            {
                throw;
            }

            return _temp;
        }

    }
}
