using System;
using System.Data;

using BelteRio.GNL.Data;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// The database's version (GNL_Version). Written from its callers (login): only the members
    /// they use.
    /// </summary>
    public class VersionBLL
    {
        public static VersionDAL DAL = new VersionDAL();

        private string versionNumber = string.Empty;

        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        /// <summary>
        /// The latest version; its VersionNumber stays empty when the table has none.
        /// </summary>
        public VersionBLL GetLatestVersion()
        {
            VersionBLL version = new VersionBLL();
            DataRow row = DAL.GetLatestVersion();
            if (row != null)
                version.VersionNumber = row[DAL.FIELD_VERSION_NUMBER].ToString();
            return version;
        }
    }
}
