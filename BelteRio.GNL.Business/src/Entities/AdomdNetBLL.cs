using System;
using System.Data;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// MDX queries on the analysis cube (connection string TEYDEBASConn) through AdomdNetDAL.
    /// Written from its callers (KonuAnalizleriGenelIstatistikleri): only Execute.
    /// </summary>
    public class AdomdNetBLL
    {
        /// <summary>
        /// The result with every cell as text; an empty table when the cube cannot be reached. Each
        /// call has its own data object, since the data object keeps its connection open.
        /// </summary>
        public DataTable Execute(string mdxQuery)
        {
            return new AdomdNetDAL().Execute(mdxQuery);
        }
    }
}
